using RENVETIX.ElsaTia.ApplicationModules.Common;
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
    /// <summary>
    /// Multimedia import codespeaker
    /// </summary>
    public partial class MultimediaImportCodeSpeaker : BaseTranscriptImportDialogContent
    {
        /// <summary>  
        /// Constructor with parameters.
        /// </summary>
        /// <param name="configuration"></param>
        public MultimediaImportCodeSpeaker(TranscriptImportConfiguration configuration) : base(configuration)
        {
            // The DataContext is assigned before InitializeComponent, so the XAML bindings see the
            // view model from the start.
            ViewModel = new TranscribeViewModel(configuration);
            // Set the DataContext to TranscribeViewModel
            this.DataContext = ViewModel;

            InitializeComponent();
        }
    }
}
