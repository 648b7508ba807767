/*
 * Button view model for the transcript import dialog, which turns button clicks into events that
 * the dialog content subscribes to.
 */
using RENVETIX.ElsaTia.UI.Controls;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
	public class BaseTranscriptImportButtonViewModel : ButtonsViewModelBase
	{
		public TranscriptImportConfiguration Configuration { get; set; }
		public delegate void OnImportAsTextDelegate();
		public delegate void OnChooseMultimediaFileDelegate();
		public event OnImportAsTextDelegate OnImportAsText;
		public event OnChooseMultimediaFileDelegate OnChooseMultimediaFile;
		public BaseTranscriptImportButtonViewModel(TranscriptImportConfiguration configuration)
		{
			Configuration = configuration;
			// All three commands share the base class's can-execute check.
			CancelButtonCommand = new UI.GenericCommand(ClickOnButton_CanExecute, CancelButton_Execute);
			ImportButtonCommand = new UI.GenericCommand(ClickOnButton_CanExecute, ImportButton_Execute);
			PickFileButtonCommand = new UI.GenericCommand(ClickOnButton_CanExecute, PickFileButton_Execute);
		}
		#region Click


		public UI.GenericCommand ImportButtonCommand { get; set; }
		/// <summary>
		/// If no handler is subscribed, the null-conditional call makes the click do nothing.
		/// </summary>
		void ImportButton_Execute()
		{
			OnImportAsText?.Invoke();
		}

		public UI.GenericCommand PickFileButtonCommand { get; set; }
		void PickFileButton_Execute()
		{
			OnChooseMultimediaFile?.Invoke();
		}
		#endregion

	}
}
