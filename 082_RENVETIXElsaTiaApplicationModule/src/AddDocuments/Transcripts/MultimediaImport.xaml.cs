using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using System;
using NLog;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
	/// <summary>
	/// Multimedia Import dialog. This is used when a multimedia document does not have a transcript attached.
	/// </summary>
	public partial class MultimediaImport : BaseTranscriptImportDialogContent
	{
		/// <summary>
		/// Constructor with parameters.
		/// </summary>
		/// <param name="configuration"></param>
		public MultimediaImport(TranscriptImportConfiguration configuration) : base(configuration)
		{
			// The view model is created and set as DataContext before InitializeComponent, so
			// bindings resolve against it as soon as the XAML is loaded.
			ViewModel = new TranscribeViewModel(configuration);
			// Set the DataContext to TranscribeViewModel
			this.DataContext = ViewModel;


            InitializeComponent();
			SetDialogWidth();
		}


		/// <summary>
		/// Widths are per display language. Any other code, including a missing one, falls back to
		/// the English width of 600.
		/// </summary>
		private void SetDialogWidth()
		{
			string languageCode = RegistryHelper.EffectiveDisplayLanguageCode;
			switch (languageCode)
			{
				case "de":
					DialogWidth = 650;
					break;
				case "en":
					DialogWidth = 600;
					break;
				case "es":
					DialogWidth = 700;
					break;
				case "fr":
					DialogWidth = 700;
					break;
				case "pt":
					DialogWidth = 650;
					break;
				case "zh":
					DialogWidth = 500;
					break;
				default:
					DialogWidth = 600;
					break;
			}
		}


		/// <summary>
		/// Here you can add event for a custom button
		/// </summary>
		/// <param name="buttonViewModel"></param>
		public override void RegisterButtonEvents(BaseTranscriptImportButtonViewModel buttonViewModel)
		{
			base.RegisterButtonEvents(buttonViewModel);
			ButtonViewModel = buttonViewModel;

			// Only the multimedia button view model raises the transcription event. Other button
			// view models get just the base registration.
			if (ButtonViewModel is MultimediaImportButtonViewModel multimediaViewModel)
			{
				multimediaViewModel.OnAiTranscribeMultimediaFile += ButtonViewModel_OnAiTranscribeMultimediaFile;
			}
		}


		#region Actions

		private void ButtonViewModel_OnAiTranscribeMultimediaFile()
		{
			// Handlers are detached before the dialog is accepted, so a second click cannot raise
			// the event again after the result is set.
			DeRegisterEvents();
			if (ButtonViewModel is MultimediaImportButtonViewModel multimediaViewModel)
			{
				multimediaViewModel.OnAiTranscribeMultimediaFile -= ButtonViewModel_OnAiTranscribeMultimediaFile;
			}

			// The result must be set before AcceptDialog, which closes the dialog with whatever
			// result it holds.
			ImportResult = ImportResult.ConvertSpeechToText;
			AcceptDialog();
		}

		#endregion // Actions
	}


	/// <summary>
	/// Defines a specific ViewModel for a standard button
	/// </summary>
	public class MultimediaImportButtonViewModel : BaseTranscriptImportButtonViewModel
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public MultimediaImportButtonViewModel(TranscriptImportConfiguration configuration): base(configuration)
		{
			AiTranscribeCommand = new GenericCommand(ClickOnButton_CanExecute, AiTranscribeCommand_Execute);
		}


		#region Commands

		/// <summary>
		/// Property for the AI transcribe command
		/// </summary>
		public GenericCommand AiTranscribeCommand { get; set; }

		private void AiTranscribeCommand_Execute()
		{
			// If nothing has subscribed, the command does nothing.
			OnAiTranscribeMultimediaFile?.Invoke();
		}

		#endregion // Commands

		#region Need to Overwrite EventHandler

		/// <summary>
		/// The delegate of the event.
		/// </summary>
		public delegate void AiTranscribeMultimediaFileDelegate();

		/// <summary>
		/// The event that will be subscribed.
		/// </summary>
		public event AiTranscribeMultimediaFileDelegate OnAiTranscribeMultimediaFile;

		#endregion // Need to Overwrite EventHandler
	}
}
