using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    /// <summary>
    /// Interaction logic for TranscriptImport.xaml
    /// </summary>
    public partial class TranscriptImport : BaseTranscriptImportDialogContent
    {
        public TranscriptImport(TranscriptImportConfiguration configuration) : base(configuration)
        {
            ViewModel = new TranscribeViewModel(configuration);
            DataContext = ViewModel;
            InitializeComponent();
            // The width is set after InitializeComponent, once the dialog content exists.
            SetDialogWidth();
        }

        // Since the application offers languages for users that are not supported by Speechmatics,
        // we change the width of the dialog so that all languages fit within a single line in the combo box.
        private void SetDialogWidth()
        {
            // Spanish, French and Portuguese get 550; every other code, including unknown ones,
            // falls back to 500.
            switch (RegistryHelper.EffectiveDisplayLanguageCode)
            {
                case "de":
                    DialogWidth = 500;
                    break;
                case "en":
                    DialogWidth = 500;
                    break;
                case "es":
                    DialogWidth = 550;
                    break;
                case "fr":
                    DialogWidth = 550;
                    break;
                case "pt":
                    DialogWidth = 550;
                    break;
                case "zh":
                    DialogWidth = 500;
                    break;
                default:
                    DialogWidth = 500;
                    break;
            }
        }
    }
}
