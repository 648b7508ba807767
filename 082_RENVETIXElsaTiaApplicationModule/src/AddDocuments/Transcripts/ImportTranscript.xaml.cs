/*
 * Code-behind for the transcript import dialog. The constructor creates an
 * ImportTranscriptViewModel and makes it the DataContext. It then keeps the multimedia combo box
 * and the view model's selected document in step both ways. The view model reaches back to the
 * dialog through IImportTranscriptInteactionProvider to enable the accept button and to activate
 * the dialog. The last window position is stored in one static application setting shared by every
 * instance.
 */
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using RENVETIX.ElsaTia.Common;
using System.ComponentModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments.Transcripts
{
	/// <summary>
	/// Interaction logic for ImportTranscript.xaml
	/// </summary>
	public partial class ImportTranscript : DialogContentUserControl, IRemembersLastWindowPositionInApplication, IImportTranscriptInteactionProvider
	{
		private ImportTranscriptViewModel TranscriptViewModel;

		private static readonly ApplicationSetting<SimpleValueDictionary> ImportTranscriptViewModelLastWindowPositionInApplication 
			= new ApplicationSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(
				Guid.Parse("{3B685BA8-75BE-4782-A940-5DEC962EADAB}".NlsNeutral())));

		/// <summary>
		/// Leaves TranscriptViewModel null, so members that use it need the other constructor.
		/// </summary>
		public ImportTranscript()
		{
			InitializeComponent();
		}

		public ImportTranscript(UI.ProjectUiSession session, IUiService service, bool showMultimediaOptions)
		{
			// The view model is created and set as DataContext before InitializeComponent, so
			// bindings resolve against it on load.
			TranscriptViewModel = new ImportTranscriptViewModel(session, service, this, showMultimediaOptions);
			TranscriptViewModel.PropertyChanged += ViewModel_PropertyChanged;
			DataContext = TranscriptViewModel;
			InitializeComponent();

		}

		public override void EnableDisableButtons()
		{
			// Focuses the button and starts with the accept button disabled until the view model
			// enables it.
			TranscriptViewModel.IsButtonFocused = true;
			EnableDisableAcceptButton(false);
		}

		void IImportTranscriptInteactionProvider.EnableDisableCreateButton(bool enableDisable)
		{
			EnableDisableAcceptButton(enableDisable);
		}

		void IImportTranscriptInteactionProvider.SetFocus()
		{
			ActivateDialog();
		}

		public override void ButtonPresssed(MessageResult result)
		{
			// Passes true only for OK, so any other result tells the view model the dialog was not
			// confirmed.
			TranscriptViewModel.UpdateConfiguration(result == MessageResult.OK);
		}



		private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var multimediaDocument = cmbMultimedia.SelectedItem as MultimediaDocumentExt;
			TranscriptViewModel.Select(multimediaDocument);
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ImportTranscriptViewModel.SelectedMultimediaDocumentExt))
			{
				var viewModel = sender as ImportTranscriptViewModel;
				if (viewModel != null)
				{
					// This guard breaks the loop in which setting SelectedItem raises
					// SelectionChanged, which calls Select, which raises PropertyChanged again.
					if (cmbMultimedia.SelectedItem == viewModel.SelectedMultimediaDocumentExt)
					{
						return;
					}
					cmbMultimedia.SelectedItem = viewModel.SelectedMultimediaDocumentExt;

				}
			}
		}

		
		#region IRemembersLastWindowPositionInApplication Members

		ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting
		{
			get { return ImportTranscriptViewModelLastWindowPositionInApplication; }
		}

		#endregion

		private void Dialog_Loaded(object sender, RoutedEventArgs e)
		{
			TranscriptFileSelectButton.Focus();
			// Focus alone may not give keyboard focus, so Keyboard.Focus is also called.
			Keyboard.Focus(TranscriptFileSelectButton);
		}
	}


}
