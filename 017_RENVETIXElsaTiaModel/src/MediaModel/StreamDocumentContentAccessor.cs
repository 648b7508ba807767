using System;
using System.IO;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// A StreamDocumentContentAccessor provides access to a document content that is not (yet) read from a
    /// content provider but held in a stream, or produced on demand by a stream method.
    /// <para>Like <see cref="DocumentContentAccessor"/>, it also provides context information for the use of
    /// logging and environment services.</para>
    /// </summary>
    public class StreamDocumentContentAccessor : IDocumentContentAccessor
    {
        #region Private Fields

        /// <summary>
        /// Hands a readable stream of the content to the given action.
        /// </summary>
        private readonly Action<Action<Stream>> StreamMethod;

        #endregion //Private Fields

        #region Constructor, Destructor

        /// <summary>
        /// The content is produced by the stream method each time it is read.
        /// </summary>
        /// <param name="streamMethod">Must be non-null; calls the action it is given with a readable stream of the content</param>
        /// <param name="appSessionId"></param>
        /// <param name="projectSessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="mediumId"></param>
        public StreamDocumentContentAccessor(Action<Action<Stream>> streamMethod, Guid appSessionId,
                                             Guid projectSessionId, Guid projectId, Guid mediumId)
        {
            Contract.RequiresNotNull(streamMethod, nameof(streamMethod));
            StreamMethod         = streamMethod;
            ApplicationSessionId = appSessionId;
            ProjectSessionId     = projectSessionId;
            ProjectId            = projectId;
            MediumId             = mediumId;
        }

        /// <summary>
        /// The content is read from the given stream, from its current position; the stream stays
        /// open and is owned by the caller.
        /// </summary>
        /// <param name="stream">Must be non-null and readable</param>
        /// <param name="appSessionId"></param>
        /// <param name="projectSessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="mediumId"></param>
        public StreamDocumentContentAccessor(Stream stream, Guid appSessionId,
                                             Guid projectSessionId, Guid projectId, Guid mediumId)
            : this(CreateStreamMethod(stream), appSessionId, projectSessionId, projectId, mediumId)
        {
        }

        private static Action<Action<Stream>> CreateStreamMethod(Stream stream)
        {
            Contract.RequiresNotNull(stream, nameof(stream));
            return action => action(stream);
        }

        #endregion //Constructor, Destructor

        #region Public Properties

        /// <summary>
        /// The content is held as a stream, so streaming is always preferable to a file.
        /// </summary>
        public bool PreferFile => false;

        /// <summary>
        /// Writes the content to a temporary file, which is deleted after the action returns.
        /// </summary>
        /// <param name="action">Must be non-null</param>
        public void ReadAccessFile(Action<FileInfo> action)
        {
            Contract.RequiresNotNull(action, nameof(action));

            var file = new FileInfo(Path.GetTempFileName());
            try
            {
                using (var target = file.OpenWrite())
                {
                    StreamMethod(source => source.CopyTo(target));
                }
                file.Refresh();
                action(file);
            }
            finally
            {
                file.Delete();
            }
        }

        /// <summary>
        /// Hands a stream on the content to the action.
        /// </summary>
        /// <param name="action">Must be non-null</param>
        public void ReadAccessStream(Action<Stream> action)
        {
            Contract.RequiresNotNull(action, nameof(action));
            StreamMethod(action);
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
