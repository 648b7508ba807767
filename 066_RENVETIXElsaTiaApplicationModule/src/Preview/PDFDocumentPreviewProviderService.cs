/*
 * Registers three PDF preview providers for each request (a whole-document provider, a
 * text-location provider and a graphic-location provider) and reports Normal merit whatever the
 * parameters.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Preview;

class PDFDocumentPreviewProviderService : DocumentPreviewProviderService
{
    private readonly ProjectUiSession Session;

    public PDFDocumentPreviewProviderService(ProjectUiSession session)
    {
        Session = session;
    }

    protected override void InternalExecute(Parameters parameters)
    {
        parameters.AddProvider(new PDFDocumentPreviewProvider(Session, parameters.PreviewPreference));
        // The flag is true only for InternalPreviewOnly, and every other preference passes false.
        parameters.AddProvider(new PDFTextLocationPreviewProvider(parameters.PreviewPreference == PreviewPreference.InternalPreviewOnly));
        parameters.AddProvider(new PDFGraphicLocationPreviewProvider());
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return ServiceMerit.Normal;
    }
}
