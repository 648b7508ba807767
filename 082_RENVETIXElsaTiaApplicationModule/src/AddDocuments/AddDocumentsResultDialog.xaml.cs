/*
 * Shows the documents that failed or raised warnings while being added, and lets the user export
 * that list to a .docx report. The constructor merges both groups into the ListItems dependency
 * property and makes the control its own DataContext for the XAML bindings. The export button
 * reaches ExportPressed only after RegisterCustomEvents has subscribed it on the dialog's button
 * model. ExportPressed asks for a target path and remembers the chosen folder. It then writes the
 * report through DocumentResultSource and opens the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments
{
	/// <summary>
	/// Interaction logic for AddDocumentsResultDialog.xaml
	/// </summary>
	public partial class AddDocumentsResultDialog : DialogContentUserControl,IRemembersLastWindowPositionInApplication
	{

		/// <summary>
		/// Static, so all instances of this dialog share one stored window position, which the
		/// explicit Setting property hands out.
		/// </summary>
		private static readonly ApplicationSetting<SimpleValueDictionary> LastWindowPosition = 
			new ApplicationSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition("{852680B6-468F-4B22-9CEF-D8336E95ABBF}".NlsNeutral().ToGuid()));

		private string Title;
		private string SubTitle;
		private ApplicationSession AppSession;

		public IUiService UiService { get; private set; }

		/// <summary>
		/// Leaves ListItems null and DataContext unset; only the parameterised constructor fills
		/// them.
		/// </summary>
		public AddDocumentsResultDialog()
		{
			InitializeComponent();
		}

		public AddDocumentsResultDialog(
			IUiService service,
			string title,
			string subTitle,
			IEnumerable<SingleDocumentWorkItem> failed,
			IEnumerable<SingleDocumentWorkItem> warning, 
			ApplicationSession session
			)
		{
			UiService = service;
			AppSession = session;
			Title = title;
			SubTitle = subTitle;
			// Failed items are added before warnings, so they appear first; DataContext is set
			// before InitializeComponent so bindings resolve against this instance.
			ListItems = new List<SingleDocumentWorkItem>();
			ListItems.AddRange(failed);
			ListItems.AddRange(warning);
			DataContext = this;
			InitializeComponent();
		}
	
		public override void RegisterCustomEvents(IDialogButtonsClick buttonModel)
		{
			// Only the export-aware button model gets the handler; any other model is left
			// untouched, and DeRegisterCustomEvents mirrors this check.
			if (buttonModel is AddDocumentsResultDialogButtonsViewModel model)
			{
				model.ExportButtonPressed += ExportPressed;
			}
		}

		public override void DeRegisterCustomEvents(IDialogButtonsClick buttonModel)
		{
			if (buttonModel is AddDocumentsResultDialogButtonsViewModel model)
			{
				model.ExportButtonPressed -= ExportPressed;
			}
		}


		public static readonly DependencyProperty ListItemsProperty =
		DependencyProperty.Register("ListItems", typeof(List<SingleDocumentWorkItem>), typeof(AddDocumentsResultDialog), new PropertyMetadata(null));

		public List<SingleDocumentWorkItem> ListItems
		{
			get { return (List<SingleDocumentWorkItem>)GetValue(ListItemsProperty); }
			set { SetValue(ListItemsProperty, value); }
		}




		private void ExportPressed()
		{
			var targetDirectory = LastUsedFolderUtility.GetLastUsedFolderByDomain(AppSession,
				LastUsedFolderUtility.DOMAIN_ERRORREPORTS);
			var destinationFilePath = UiService.AskForSaveFileName(new SaveFilenNameParameters()
			{
				DefaultDirectory = targetDirectory,
				EntityName = "Adding Documents".NlsNeutral(),
				DefaultExtension = "docx".NlsNeutral()
			});
			if (string.IsNullOrEmpty(destinationFilePath))
			{
				return;
			}

			var destinationDirectory = Path.GetDirectoryName(destinationFilePath);
			// The comparison ignores case, so the folder is saved again only when the user picked
			// a different one.
			if (!targetDirectory.Equals(destinationDirectory, StringComparison.InvariantCultureIgnoreCase))
				LastUsedFolderUtility.SaveLastUsedFolderByDomain(AppSession, LastUsedFolderUtility.DOMAIN_ERRORREPORTS, destinationDirectory);
			try
			{				
				// A delete failure such as a locked file lands in the catch below, the same as a
				// failed write.
				if (File.Exists(destinationFilePath))
					File.Delete(destinationFilePath);

				
				RichTextDocumentDestination.ConvertSourceToWordFile(new DocumentResultSource(ListItems,Title, SubTitle), destinationFilePath);
			}
			catch (Exception e)
			{
				var failedText = UiStrings.Global__Export_Failed.UiString();
				var exceptionInfo = new ExceptionInformation
				{
					DesiredFileOrDirectoryName = destinationFilePath,
					IsForFile = true,
					DialogTitle = failedText,	
					AccessType = AccessType.Write,
				};
				// If the IO handler dealt with the exception, no generic error is shown; either
				// way the method returns, so no file is opened.
				if (UiService.HandleIOExceptions(e, exceptionInfo))
					return;

				UiService.Error(UiStrings.TEMP__An_error_occurred_while_exporting_the_document.UiString(), failedText);
				return;
			}
			OpenWord(destinationFilePath);
		}

		private void OpenWord(string docxFilePath)
		{
			// Quoting the path keeps a path with spaces together as one argument.
			StartExternalApplication.OpenFileOrUrl(
				string.Format("\"{0}\"".NlsNeutral(), docxFilePath), true);
		}

		#region IRemembersLastWindowPosition implementation

		ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting
		{
			get
			{
				return LastWindowPosition;
			}
		}

		#endregion
	}
}
