/*
 * Registers the missing-content viewer as the way to open a document whose medium exists but whose
 * content is not available. It offers Normal merit only in that case, and it builds a
 * MissingContentDocumentBusinessLogic and a MissingContentDocumentViewer for the host, with no
 * overlay.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Internals;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Services
{
    public class OpenMissingContentDocumentService : OpenDocumentService
    {
        public override bool IsBrokenDocumentService => true;

        protected override string MulticoreJitProfile => null; //emtpy => do not profile

        public OpenMissingContentDocumentService(ProjectUiSession session) : base(session)
        {
        }

        /// <summary>
        /// A source without a medium, or one that the base class reports as available, is rejected,
        /// so this service competes only for documents that cannot be shown normally.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (parameters.Source.Medium == null)
            {
                return ServiceMerit.Uncapable;
            }
            if (DocumentIsAvailable(parameters))
            {
                return ServiceMerit.Uncapable;
            }
            return ServiceMerit.Normal;
        }

        protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, OpenDocumentService.Parameters parameters)
        {
            return new MissingContentDocumentBusinessLogic(host);
        }

        protected override IDocumentViewer CreateDocumentViewer(OpenDocumentService.Parameters parameters)
        {
            return new MissingContentDocumentViewer();
        }

        /// <summary>
        /// Returning null means the placeholder viewer gets no document overlay.
        /// </summary>
        protected override DocumentOverlay CreateDocumentOverlay(Parameters parameters)
        {
            return null; 
        }
    }
}
