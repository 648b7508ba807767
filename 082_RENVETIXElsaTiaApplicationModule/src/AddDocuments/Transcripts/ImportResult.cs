/*
 * Outcomes of an import dialog: cancel, pick a file, or one of three import paths.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    public enum ImportResult
    {
        Cancel,
        ChooseFile,
        ImportIndividual,
        ImportTranscript,
        ConvertSpeechToText
    }
}
