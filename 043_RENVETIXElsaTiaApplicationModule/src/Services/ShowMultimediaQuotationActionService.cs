using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services
{
    /// <summary>
    /// Opens or activates the quotation's audio or video document, moves to the quotation, then
    /// plays it.
    /// </summary>
    internal class ShowMultimediaQuotationActionService : DefaultQuotationActionService
    {
        public ShowMultimediaQuotationActionService(ProjectUiSession session) : base(session)
        {}

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // A null anywhere from quotation to medium makes the service decline instead of
            // throwing.
            var medium = parameters.Quotation?.Layer?.Source?.Medium;
            if (medium == null)
                return ServiceMerit.Uncapable;
            if (medium.MediaType != MediaContentType.Audio && medium.MediaType != MediaContentType.Video)
                return ServiceMerit.Uncapable;

            return ServiceMerit.Normal;
        }

        protected override void InternalExecute(Parameters parameters)
        {
            var q = parameters.Quotation;
            Contract.RequiresNotNull(q, "Quotation");
            // Layer could be null if the background refresh did not update it already
            var layer = q.Layer;
            if (layer == null)
                return;
            // A source that is not a Document is ignored without error.
            var document = layer.Source as Document;
            if (document == null)
                return;

            // Only shows document when it is multimedia
            var dho    = OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters()
            {
                Source     = document,
                UiService  = parameters.UiService,
                OpenMode   = OpenDocumentService.OpenMode.ActivateDocumentIfOpen
            });

            // Result is null when no viewer was opened or activated. The quotation is then neither
            // shown nor played.
            var dvh = dho.Result;
            if (dvh == null)
                return;

            // Show quotation will switch tabs or scroll depending on the mode we are in
            dvh.ShowQuotation(q);

            // Play the quotation only if we are in multimedia mode
            if (dvh.DocumentBusinessLogic is MultimediaDocumentBusinessLogic mbl)
                mbl.PlayQuotation(q);
        }
    }
}
