using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI.Documents.Preview;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Preview;

/// <summary>
/// Graphics document preview service.
/// </summary>
internal class GraphicsDocumentPreviewProviderService: DocumentPreviewProviderService
{
    /// <summary>
    /// Passes the caller's preview preference through so the Graphics provider is built to match it
    /// before joining the shared provider list.
    /// </summary>
    protected override void InternalExecute(Parameters parameters) {
        // Add the Graphics provider to the list.
        parameters.AddProvider(GraphicsDocumentPreviewControl.GetDocumentPreviewProvider(parameters.PreviewPreference));
    }

    /// <summary>
    /// Merit is fixed at Normal, so every request gets the same priority regardless of parameters.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters) {
        return ServiceMerit.Normal;
    }
}
