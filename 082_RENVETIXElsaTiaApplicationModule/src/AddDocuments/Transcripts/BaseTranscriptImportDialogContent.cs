/*
 * Base for transcript import dialog content. It subscribes to a button view model's two events,
 * and the first one to fire records an ImportResult and accepts the dialog.
 */
using RENVETIX.ElsaTia.UI.Controls;
using System.Windows.Controls;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
	public class BaseTranscriptImportDialogContent : DialogContentUserControl
	{
		
		protected BaseTranscriptImportButtonViewModel ButtonViewModel;

		protected TranscribeViewModel ViewModel;
		public ImportResult ImportResult { get; protected set; }

		public TranscriptImportConfiguration Configuration { get; private set; }

		public BaseTranscriptImportDialogContent(TranscriptImportConfiguration configuration)
		{
			Configuration = configuration;
		}

		/// <summary>
		/// RegisterButtonEvents must run before either handler or DeRegisterEvents can work,
		/// because both rely on ButtonViewModel.
		/// </summary>
		public virtual void RegisterButtonEvents(BaseTranscriptImportButtonViewModel buttonViewModel)
		{
			ButtonViewModel = buttonViewModel;
			buttonViewModel.OnImportAsText += ButtonViewModel_OnImportAsText;
			buttonViewModel.OnChooseMultimediaFile += ButtonViewModel_OnChooseMultimediaFile;
		}


		private void ButtonViewModel_OnImportAsText()
		{
			if (ButtonViewModel != null)
			{
				// Unsubscribing before accepting stops a second click from firing the handlers
				// again after the dialog has closed.
				DeRegisterEvents();
			}
			ImportResult = ImportResult.ImportIndividual;

			AcceptDialog();
		}

		private void ButtonViewModel_OnChooseMultimediaFile()
		{
			if (ButtonViewModel != null)
			{
				DeRegisterEvents();
			}
			ImportResult = ImportResult.ChooseFile;

			AcceptDialog();
		}
		
		/// <summary>
		/// Throws if ButtonViewModel was never set, so call this only after RegisterButtonEvents.
		/// </summary>
		protected void DeRegisterEvents()
		{
			ButtonViewModel.OnImportAsText -= ButtonViewModel_OnImportAsText;
			ButtonViewModel.OnChooseMultimediaFile -= ButtonViewModel_OnChooseMultimediaFile;
		}

	}
}
