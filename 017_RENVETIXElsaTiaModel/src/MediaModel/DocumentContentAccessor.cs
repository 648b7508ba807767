using System;
using System.IO;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// A DocumentContentAccessor provides access to a media content provided by a <see cref="IReadContentProvider"/>.
    /// <para>Besides provinding methods
    /// to read or write from streams or files, this accessor also provides context information for the use of
    /// logging and environment services.</para>
    /// </summary>
    public class DocumentContentAccessor : IDocumentContentAccessor
    {
        #region Private Fields

        /// <summary>
        /// The accessor instance from which this DocumentContentAccessor instance is created.
        /// </summary>
        private readonly IContentReadAccess SourceAccessor;

        #endregion //Private Fields

        #region Constructor, Destructor 

        /// <summary>
        /// Constructor of class, used for setting object status.
        /// </summary>
        /// <param name="sourceAccessor">Must be non-null</param>
        /// <param name="appSessionId"></param>
        /// <param name="projectSessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="mediumId"></param>
        public DocumentContentAccessor(IContentReadAccess sourceAccessor, Guid appSessionId,
                                       Guid projectSessionId, Guid projectId, Guid mediumId)
        {
            // The source is checked before any field is set. A null source would otherwise only
            // fail later, on the first read call.
            Contract.RequiresNotNull(sourceAccessor, nameof(sourceAccessor));
            SourceAccessor   = sourceAccessor;
            ApplicationSessionId = appSessionId;
            ProjectSessionId     = projectSessionId;
            ProjectId            = projectId;
            MediumId             = mediumId;
        }

        #endregion //Constructor, Destructor

        #region Public Properties

        /// <summary>
        /// The source's provider decides whether file access is preferable to streaming. Callers
        /// can use this to choose between ReadAccessFile and ReadAccessStream.
        /// </summary>
        public bool PreferFile => SourceAccessor.IsWithReadableFileBetterThanWithContentReadStreamDo();

        /// <summary>
        /// Provides a readable file of the content.
        /// </summary>
        /// <param name="action">Must be non-null</param>
        public void ReadAccessFile(Action<FileInfo> action)
        {
            // The provider supplies the FileInfo and runs the action inside its own call.
            SourceAccessor.WithReadableFileDo(action);
        }

        /// <summary>
        /// Opens a stream on the content to be read.
        /// </summary>
        /// <param name="action">Must be non-null</param>
        public void ReadAccessStream(Action<Stream> action)
        {
            SourceAccessor.WithContentReadStreamDo(action);
        }

        /// <summary>
        /// These ids are fixed at construction and serve as context for logging and environment
        /// services. Tag is the only settable member.
        /// </summary>
        public Guid ApplicationSessionId { get; }
        public Guid ProjectSessionId     { get; }

        public Guid ProjectId { get; }

        public Guid MediumId { get; }

        public object Tag { get; set; }

        #endregion //Public Properties

    }
}
