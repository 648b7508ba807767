using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels
{
  /// <summary>
  /// Transcript import for the text document viewer: follows the document shown by the host.
  /// </summary>
  public class TextHostExtensionViewModel : DocumentViewerHostExtensionViewModel
  {
    public TextHostExtensionViewModel()
    {
    }

    public TextHostExtensionViewModel( DocumentViewerHost host, ITranscriptImportUiServiceProvider uiServiceProvider )
      : base( host, uiServiceProvider )
    {
      PrepareImportCommand();
    }

    public TextHostExtensionViewModel( DocumentViewerHost host, ITranscriptImportUiServiceProvider uiServiceProvider, TranscriptNavigator navigator )
      : base( host, uiServiceProvider, navigator )
    {
      PrepareImportCommand();
    }
  }
}
