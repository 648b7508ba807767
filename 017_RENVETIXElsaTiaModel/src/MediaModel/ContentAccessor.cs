/*
 * Content accessors pair a MediaContentHandle with the provider that serves its content. The base
 * class reads location type, hash, size and compression straight from the handle. The read and
 * writable variants differ only in the provider interface their constructors accept and the access
 * interface they implement. The local-library variants can also carry a LocalContentHandle; when
 * none is given, the first read of it asks the provider for contents with the same identifier and
 * copies the handle from a matching local-library accessor. A separate exception type reports
 * content import failures.
 */
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    #region ContentAccessorBase

    public abstract class ContentAccessorBase : IContentAccessorBase
    {
        #region construction and destruction

        /// <summary>
        /// Both arguments are checked before assignment, so an accessor never starts out with a
        /// null handle or provider.
        /// </summary>
        protected ContentAccessorBase(MediaContentHandle handle, IReadContentProvider contentProvider)
        {
            Contract.RequiresNotNull(handle, nameof(handle));
            Contract.RequiresNotNull(contentProvider, nameof(contentProvider));
         
            ContentProvider = contentProvider;
            Handle          = handle;
        }

        #endregion

        #region public Instance Properties

        /// <summary>
        /// Stored as the base provider interface although the constructor requires a read provider;
        /// the protected setter lets subclasses replace it later.
        /// </summary>
        public IContentProviderBase ContentProvider { get; protected set; }

        public MediaContentHandle Handle { get; }

        #endregion

        #region Implementation of IContentAccessorBase

        public MediaContentLocationType LocationType => Handle.LocationType;

        public byte[] ContentHash => Handle.ContentHash;

        public long ContentsSize => Handle.ContentsSize;

        public bool Compressed => Handle.Compressed;

        #endregion

        public override string ToString()
        {
            // Gives the concrete type name, a space and the provider's diagnostic text for this
            // accessor; if a subclass has set the provider to null, the text after the space is
            // empty.
            return GetType().FullName + " ".NlsNeutral() + ContentProvider?.GetDiagnosticString(this);
        }
    }

    #endregion

    #region ReadContentAccessor

    public class ReadContentAccessor : ContentAccessorBase, IContentReadAccess
    {
        public ReadContentAccessor(MediaContentHandle handle, IReadContentProvider contentProvider) : base(handle, contentProvider)
        {
        }
    }

    #endregion

    #region ContentAccessor

    public class ContentAccessor : ReadContentAccessor, IContentAccess
    {
        /// <summary>
        /// IContentProvider is accepted where the base constructor needs an IReadContentProvider,
        /// so a writable provider also serves reads.
        /// </summary>
        public ContentAccessor(MediaContentHandle handle, IContentProvider provider) : base(handle, provider)
        {
        }
    }

    #endregion

    #region LocalLibraryReadContentAccessor

    public class LocalLibraryReadContentAccessor : ContentAccessorBase, ILocalLibraryContentReadAccess
    {
        #region public Instance Properties

        public LocalContentHandle LocalHandle
        {
            get
            {
                // The lookup runs only while no handle is stored and no earlier lookup has
                // happened; a handle passed to the constructor skips it entirely.
                if (_LocalHandle == null && !LocalHandleVerified)
                {
                    // Only the first match for the handle's identifier counts: if that match is a
                    // local-library accessor its handle is copied, and any other accessor type
                    // leaves the value null.
                    if (ContentProvider.FindAllContents(Handle.GetContentIdentifier()).FirstOrDefault() is LocalLibraryReadContentAccessor access)
                        _LocalHandle = access.LocalHandle;

                    // The flag is set even when nothing was found, so a miss is remembered and the
                    // provider is not queried again by this instance.
                    LocalHandleVerified = true;
                }

                return _LocalHandle;
            }
            private set => _LocalHandle = value;
        }

        #endregion

        #region construction and destruction

        public LocalLibraryReadContentAccessor(LocalContentHandle localHandle, MediaContentHandle handle, IReadContentProvider contentProvider)
            : base(handle, contentProvider)
        {
            // Passing null here leaves the verified flag false, which makes the first read of
            // LocalHandle run the provider lookup.
            LocalHandle = localHandle;
        }

        public LocalLibraryReadContentAccessor(MediaContentHandle handle, IReadContentProvider contentProvider)
            : this(null, handle, contentProvider)
        {
        }

        #endregion

        #region Instance Fields

        private bool LocalHandleVerified;
        private LocalContentHandle _LocalHandle;

        #endregion
    }

    #endregion

    #region LocalLibraryContentAccessor

    public class LocalLibraryContentAccessor : LocalLibraryReadContentAccessor, ILocalLibraryContentAccess
    {
        #region construction and destruction

        public LocalLibraryContentAccessor(LocalContentHandle localHandle, MediaContentHandle handle, IContentProvider contentProvider)
            : base(localHandle, handle, contentProvider)
        {
        }

        /// <summary>
        /// Without a local handle, the inherited lazy lookup supplies one on first access.
        /// </summary>
        public LocalLibraryContentAccessor(MediaContentHandle handle, IContentProvider contentProvider)
            : this(null, handle, contentProvider)
        {
        }

        #endregion
    }

    #endregion

    #region ContentImportException

    /// <summary>
    /// Carries an optional message and inner exception for failures during content import.
    /// </summary>
    public class ContentImportException : System.Exception
    {
        #region construction and destruction

        public ContentImportException()
        {
        }

        public ContentImportException(string message) : base(message)
        {
        }

        public ContentImportException(string message, System.Exception inner) : base(message, inner)
        {
        }

        #endregion
    }

    #endregion
}
