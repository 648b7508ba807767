/*
 * Contributes text preview providers: the full-size preference adds the plain-text control and the
 * limited-size preference adds the highlighting control, while any other preference adds nothing.
 */
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Preview
{
  internal class TextDocumentPreviewProviderService : DocumentPreviewProviderService
  {
    protected override void InternalExecute(Parameters parameters) {
      switch (parameters.PreviewPreference) {

        case PreviewPreference.FullSize:
          parameters.AddProvider(PlainTextDocumentPreviewControl.GetDocumentPreviewProvider());
          break;

        case PreviewPreference.LimitedSize:
          parameters.AddProvider(PlainTextLimitedSizeDocumentPreviewControl.GetDocumentPreviewProvider());
          break;
      }
    }

    protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit(Parameters parameters) {
      // Merit is Normal for every request, regardless of the parameters.
      return RENVETIX.ElsaTia.Common.Services.ServiceMerit.Normal;
    }
  }
}
