/*
 * A button view model that adds nothing to the base class; it only forwards the configuration.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    public class TranscriptImportButtonViewModel : BaseTranscriptImportButtonViewModel
    {
        public TranscriptImportButtonViewModel(TranscriptImportConfiguration configuration) : base(configuration)
        {
        }
    }
}
