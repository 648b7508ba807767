/*
 * Code-behind for a dialog content that imports a transcript together with multimedia.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    /// <summary>
    /// Interaction logic for TranscriptAndMultimediaImport.xaml
    /// </summary>
    public partial class TranscriptAndMultimediaImport : BaseTranscriptImportDialogContent
    {
        public TranscriptAndMultimediaImport(TranscriptImportConfiguration configuration) : base(configuration)
        {
            // The view model must exist before InitializeComponent so the XAML bindings resolve
            // against it.
            ViewModel = new TranscribeViewModel(configuration);
            DataContext = ViewModel;
            InitializeComponent();
        }
    }
}
