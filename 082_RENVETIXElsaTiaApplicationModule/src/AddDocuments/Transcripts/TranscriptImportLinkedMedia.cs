/*
 * Code-behind for a transcript import dialog content that links the transcript to media, binding
 * to a TranscribeViewModel built from the shared configuration.
 */
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    /// <summary>
    /// Interaction logic for TranscriptImportLinkedMedia.xaml
    /// </summary>
    public partial class TranscriptImportLinkedMedia : BaseTranscriptImportDialogContent
    {
        public TranscriptImportLinkedMedia(TranscriptImportConfiguration configuration) : base(configuration)
        {
            ViewModel = new TranscribeViewModel(configuration);
            DataContext = ViewModel;
            InitializeComponent();
        }
    }
}
