/*
 * Default action for a quotation: opens the document its layer belongs to and shows the quotation
 * there. It bids fallback merit when the quotation has a layer, a source and a medium, and is
 * incapable otherwise. Unless the caller allows it, the viewer's focus-taking is switched off
 * while the quotation is shown, and the viewer's own setting is restored afterwards.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Services
{
  internal class ShowQuotationActionService : DefaultQuotationActionService
  {
    public ShowQuotationActionService(ProjectUiSession session) : base(session) { }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      if (parameters.Quotation?.Layer?.Source?.Medium == null)
      {
        return ServiceMerit.Uncapable;
      }

      return ServiceMerit.Fallback;
    }

    protected override void InternalExecute(Parameters parameters)
    {
      var quotation = parameters.Quotation;
      Layer layer = quotation.Layer;

      // Returns quietly on a missing layer or source; the merit check already demands both.
      if (layer == null)
      {
        return;
      }

      Source source = layer.Source;
      if (source == null)
      {
        return;
      }

      var result = OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters
      {
        Source = source,
        UiService = parameters.UiService,
        OpenMode = OpenDocumentService.OpenMode.OpenNewOrReturnExisting,
        ProhibitDocumentViewerFromTakingFocus = !parameters.AllowDocumentViewerToTakeFocus //The opened document should get focus, if not told otherwise
      });

      var documentViewer = result.Result;
      // The viewer's own setting is saved here and restored in finally, so the override only
      // covers MakeActive and ShowQuotation, even if either one throws.
      bool currentFocus = documentViewer.AllowDocumentViewerToTakeFocus;

      try
      {
        if (!parameters.AllowDocumentViewerToTakeFocus)
          documentViewer.AllowDocumentViewerToTakeFocus = false; //It is important that the quotation cannot take focus --> top right editor remains empty          

        documentViewer.PrimaryItem?.MakeActive();
        documentViewer.ShowQuotation(quotation);
      }
      finally
      {
        documentViewer.AllowDocumentViewerToTakeFocus = currentFocus;
      }
    }
  }
}
