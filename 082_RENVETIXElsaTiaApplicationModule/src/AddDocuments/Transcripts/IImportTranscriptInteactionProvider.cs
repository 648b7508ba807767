/*
 * Callbacks an import-transcript dialog uses to set focus and enable or disable its create button.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    public interface IImportTranscriptInteactionProvider
    {
        void SetFocus();
        void EnableDisableCreateButton(bool enableDisable);
    }
}
