/*
 * Base type for a problem found with one medium's content while validating a transfer bundle. It
 * keeps the bundle's media accessor and content identifier; subclasses set the replacement read
 * accessor and the PreferLinked flag when the problem is solved. By default IsAccepted mirrors
 * IsSolved, so Accept marks the issue solved unless a subclass overrides this.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
    public abstract class TransferBundleContentValidatonIssue
    {
        #region Public members

        #region Public properties

        public MediaAccessor OriginalBundleMediaAccessor { get; }

        public IContentReadAccess ReplacementReadAccessor { get; protected set; }

        /// <summary>
        /// Null when the accessor or its medium is null; ContentLabel falls back to this value.
        /// </summary>
        public string Name => OriginalBundleMediaAccessor?.Medium?.Name;

        public virtual string ContentLabel => Name;

        public ContentIdentifier ContentIdentifier { get; }

        public bool IsSolved { get; set; }

        public virtual bool IsAccepted
        {
            get => IsSolved;
            set => IsSolved = value;
        }

        #endregion Public properties
        #region Methods

        public virtual void Accept() {
            IsAccepted = true;
        }

        #endregion Methods
        #endregion Public members

        #region Internal members

        public bool PreferLinked { get; protected set; }

        #region Constructor
        protected TransferBundleContentValidatonIssue(MediaAccessor originalBundleMediaAccessor, ContentIdentifier contentIdentifier)
        {
            OriginalBundleMediaAccessor = originalBundleMediaAccessor;
            ContentIdentifier = contentIdentifier;
        }

        #endregion Constructor
        #region Internal methods

        /// <summary>
        /// Reports the PreferLinked flag, which subclasses set when the issue is solved or
        /// accepted.
        /// </summary>
        internal bool ContentShouldAssignedLinked()
        {
            return PreferLinked;
        }

        #endregion

        #endregion Internal members
    }
}
