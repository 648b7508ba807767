/*
 * Adapts a UI.IUiService to ITranscriptImportUiServiceProvider; every GetIUiService call returns
 * the service given at construction.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Views
{
  public class UserInterfaceServiceProvider : ITranscriptImportUiServiceProvider
  {
    private readonly UI.IUiService UiService;

    public UserInterfaceServiceProvider( UI.IUiService service )
    {
      UiService = service;
    }

    public UI.IUiService GetIUiService()
    {
      return UiService;
    }
  }
}
