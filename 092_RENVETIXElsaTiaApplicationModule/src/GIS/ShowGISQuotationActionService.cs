/*
 * Lets a quotation on a geographical medium be shown in its GIS document. InternalQueryMerit
 * claims the quotation only when the source medium of its layer is geographical. InternalExecute
 * opens and activates the source document, moves its GIS viewer to the quotation's location and
 * selects that quotation. A missing layer, document, host or GIS viewer ends the call quietly;
 * only a missing quotation fails the contract check.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    public class ShowGISQuotationActionService : DefaultQuotationActionService
    {
        // - Lifetime ------------------------------------------------------------------------------
        public ShowGISQuotationActionService(ProjectUiSession session)
            : base(session) { }

        // - DefaultQuotationActionService Members -------------------------------------------------
        protected override void InternalExecute(Parameters parameters)
        {
            Quotation quotation = parameters.Quotation;
            Contract.RequiresNotNull(quotation, "Quotation");

            Layer layer = quotation.Layer;
            if (layer == null)
            {
                return;
            }

            // Only a layer whose source is a document can be opened.
            if (!(layer.Source is Document document))
            {
                return;
            }

            var openDocService = OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters
            {
                Source = document,
                UiService = parameters.UiService,
                OpenMode = OpenDocumentService.OpenMode.Activate
            });

            // Without a host there is no viewer to move.
            DocumentViewerHost viewerHost = openDocService.Result;
            if (viewerHost == null)
            {
                return;
            }

            // Viewers other than the GIS viewer are left alone.
            if (!(viewerHost.DocumentViewer is GMapDocumentViewer viewer))
            {
                return;
            }

            viewer.ShowGISLocation(quotation.Location);

            // Existing group selections are cleared before the quotation is selected, so earlier
            // selected groups don't stay selected beside it.
            viewerHost.AnnotationManager.SelectedAnnotationGroups.Clear();
            viewerHost.ShowLocation(quotation.Location);
            viewerHost.AnnotationManager.SelectQuotation(quotation);
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // A null anywhere along quotation, layer, source or medium makes the service unable to
            // handle the quotation.
            var mediaResource = parameters.Quotation?.Layer?.Source?.Medium;
            if (mediaResource == null)
            {
                return ServiceMerit.Uncapable;
            }

            if (mediaResource.MediaType != MediaContentType.Geographical)
            {
                return ServiceMerit.Uncapable;
            }

            return ServiceMerit.Normal;
        }
    }
}
