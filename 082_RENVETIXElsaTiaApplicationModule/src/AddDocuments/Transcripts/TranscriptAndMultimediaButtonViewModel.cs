using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
	/// <summary>
	/// Defines a specific ViewModel for a standard button
	/// </summary>
	public class TranscriptAndMultimediaButtonViewModel : BaseTranscriptImportButtonViewModel
    {
        /// <summary>
		/// Constructor
		/// </summary>
        public TranscriptAndMultimediaButtonViewModel(TranscriptImportConfiguration configuration) : base(configuration)
        {
            // Set up specific custom command
            ImportTranscriptCommand = new GenericCommand(ClickOnButton_CanExecute, ImportTranscript_Execute);
        }


        #region Commands

        /// <summary>
		/// Property for the import transcript command
		/// </summary>
		public GenericCommand ImportTranscriptCommand { get; set; }

        /// <summary>
        /// If nothing has subscribed, the command does nothing.
        /// </summary>
        private void ImportTranscript_Execute()
        {
            OnImportTranscript?.Invoke();
        }

        #endregion // Commands

        #region Need to Overwrite EventHandler

        /// <summary>
        /// The delegate of the event.
        /// </summary>
        public delegate void ImportTranscriptDelegate();

        /// <summary>
        /// The event that will be subscribed.
        /// </summary>
        public event ImportTranscriptDelegate OnImportTranscript;

        #endregion // Need to Overwrite EventHandler
    }
}
