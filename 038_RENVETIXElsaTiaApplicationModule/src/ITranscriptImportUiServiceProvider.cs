namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport
{
  /// <summary>
  /// Hands the transcript import view models the UI service of the view that shows them.
  /// </summary>
  public interface ITranscriptImportUiServiceProvider
  {
    /// <summary>
    /// The UI service to run work and dialogs with; may be null while the view has none.
    /// </summary>
    UI.IUiService GetIUiService();
  }
}
