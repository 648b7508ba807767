/*
 * A transcription language, holding a language code and its display name; both are settable after
 * construction.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    public class TranscriptionLanguage
    {
        public TranscriptionLanguage(string languageCode, string languageName)
        {
            LanguageCode = languageCode;
            LanguageName = languageName;
        }

        public string LanguageCode { get; set; }

        public string LanguageName { get; set; }
    }
}
