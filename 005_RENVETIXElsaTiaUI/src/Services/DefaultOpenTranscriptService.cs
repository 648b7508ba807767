/*
 * Declares an abstract service that opens a transcript document, with or without its audio or
 * video document, and yields a DocumentViewerHost. Callers go through the static Execute, which
 * passes the Parameters to the session's ExecuteService with this type as the service. The merit
 * check decides from the documents' media types whether the request is a kind this service
 * handles.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI.Documents;

using static RENVETIX.ElsaTia.Common.Contract;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using RENVETIX.ElsaTia.UI.I18N.I18N;

namespace RENVETIX.ElsaTia.UI.Services
{
    public abstract class DefaultOpenTranscriptService
                        : ServiceBase<DefaultOpenTranscriptService.Parameters, DocumentViewerHost>
    {
        public struct Parameters
        {
            public Document MultimediaDocument { get; }

            public Document Transcript { get; }

            public IBasicUiService UiService;

            /// <summary>
            /// Only the two documents are taken here; UiService starts as null, and callers can
            /// assign it afterwards because it is a plain public field.
            /// </summary>
            public Parameters(Document multimedia, Document transcript)
            {
                MultimediaDocument = multimedia;
                Transcript = transcript;
                UiService = null;
            }
        }

        public static ServiceResult<DefaultOpenTranscriptService, DocumentViewerHost> Execute(
            ProjectUiSession session,
            Parameters parameters)
        {
            // The session is checked before use because the call on the next line goes through it.
            RequiresNotNull(session, nameof(session));
            return session.ExecuteService<DefaultOpenTranscriptService, Parameters, DocumentViewerHost>(parameters);
        }

        public ProjectUiSession Session { get; }

        public DefaultOpenTranscriptService(ProjectUiSession session)
        {
            RequiresNotNull(session, nameof(session));
            Session = session;
        }

        #region Overrides of ServiceImplementation<Parameters,DocumentViewerHost>

        /// <summary>
        /// Nothing is checked here, so null documents reach InternalQueryMerit, where they simply
        /// leave the merit at Uncapable.
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            // none required
        }

        /// <summary>
        /// Either condition alone raises the merit to Normal, and neither can lower it. For
        /// example, a NativeVideo multimedia document with a null transcript gives Normal, and so
        /// does a null multimedia document with a Transcript-typed transcript; a document of any
        /// other media type gives Uncapable.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            var merit = ServiceMerit.Uncapable;

            if (parameters.MultimediaDocument != null)
            {
                switch (parameters.MultimediaDocument.Medium.MediaType)
                {
                    case MediaContentType.NativeAudio:
                    case MediaContentType.NativeVideo:
                        merit = ServiceMerit.Normal;
                        break;
                }
            }
            // The `is { }` pattern is a non-null test, so the media type is read only when a
            // transcript is present.
            if (parameters.Transcript is { } && parameters.Transcript.Medium.MediaType == MediaContentType.Transcript)
            {
                merit = ServiceMerit.Normal;
            }

            return merit;
        }

        #endregion
    }
}
