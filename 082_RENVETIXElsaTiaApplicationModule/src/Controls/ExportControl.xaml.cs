using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;
using RENVETIX.ElsaTia.Model.BusinessModel.TransferBundle;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Controls
{
    /// <summary>
    /// The backstage's export page: exports the project as a project bundle (through
    /// <see cref="CreateTransferBundleProjectAction"/>, leaving out the multimedia content of the
    /// documents the user deselects) or as a REFI-QDA exchange file (QDPX, through
    /// <see cref="CreateQDAProjectExchangeBundleAction"/>).
    /// </summary>
    public partial class ExportControl : BackstageControl, IItemWithHelp
    {
        private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The bundle format of this computer; its handler keeps the documents to leave out.
        /// </summary>
        private ProjectBundleInfo BundleInfo;

        public ExportControl()
        {
            InitializeComponent();
            LargeMultimediaFilesText.Text = UiStrings.ExportControl__Your_project_contains_large_multimedia_files〳Period〵_In_order_to;
            QdpxDescriptionText.Text = UiStrings.ExportControl__Export_a_bundle_in_QDA〳Hyphen〵XML_standard_for_exchanging_processed;
        }

        /// <summary>
        /// The QDPX tab has its own help topic; otherwise the project bundle's.
        /// </summary>
        public string GetHelpTopic()
        {
            return Formats.SelectedItem == QdpxTab ? HelpIdHelper.ExportQPDXId : HelpIdHelper.ExportTransferBundleId;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == SessionProperty && Session != null)
            {
                LoadExcludableDocuments();
            }
        }

        /// <summary>
        /// Lists the documents whose multimedia content may be left out, all selected (exported).
        /// </summary>
        private void LoadExcludableDocuments()
        {
            BundleInfo = CreateProjectArchiveAction.GetDefaultProjectBundleInfo(Session.ApplicationSession);
            var documents = BundleInfo.ExcludedContentHandler.GetExcludableDocuments(Session.Project);
            ExcludableDocuments.ItemsSource = documents;
            ExcludableDocuments.SelectAll();
            ReduceBundleSize.Visibility = documents.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
            ExcludableDocuments.Visibility = ReduceBundleSize.Visibility;
            SetNumberOfExcludedDocuments();
        }

        private void ExcludableDocuments_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SetNumberOfExcludedDocuments();
        }

        private void SetNumberOfExcludedDocuments()
        {
            int excludable = ExcludableDocuments.Items.Count;
            int excluded = excludable - ExcludableDocuments.SelectedItems.Count;
            if (excluded == 0)
            {
                ExcludedDocumentsText.Text = UiStrings.ExportControl__All_documents_are_exported;
            }
            else if (excluded == 1)
            {
                ExcludedDocumentsText.Text = UiStrings.ExportControl__One_document_will_be_excluded_from_the_export;
            }
            else if (excluded == excludable)
            {
                ExcludedDocumentsText.Text = UiStrings.ExportControl__All_documents_will_be_excluded_from_the_export;
            }
            else
            {
                ExcludedDocumentsText.Text = string.Format(UiStrings.ExportControl__〳0〵_documents_will_be_excluded_from_the_export, excluded);
            }
        }

        /// <summary>
        /// The licence must allow the export. The bundle leaves out the deselected documents'
        /// content; errors of the rule check (e.g. an invalid path) are shown and nothing is written.
        /// </summary>
        private void ExportTransferBundle_Click(object sender, RoutedEventArgs e)
        {
            var validationResult = Session.ApplicationSession.License.ValidateTransferBundleExport(Session.Project);
            if (!validationResult.Succeeded)
            {
                UiService.Warn(validationResult.GetExplanation(), UiStrings.ExportControl__Cannot_Export_Project_Bundle_without_a_Valid_License.UiString());
                return;
            }

            string fileName = SelectFilename(TransferBundleNamingRule.SaveFileDialogTitle, TransferBundleNamingRule.SaveFileDialogFilterEntry, TransferBundleNamingRule.ExportFileExtension);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            BundleInfo.ExcludedContentHandler.ClearExcludedDocuments();
            BundleInfo.ExcludedContentHandler.ExcludeDocuments(ExcludableDocuments.Items.Cast<Document>().Except(ExcludableDocuments.SelectedItems.Cast<Document>()));
            var action = new CreateTransferBundleProjectAction(Session, fileName, BundleInfo);
            Execute(action, action.Execute, UiStrings.ExportControl__Project_Export.UiString(), UiStrings.ExportControl__Project_Export_Failed.UiString(),
                () => UiService.Notify(UiStrings.ExportControl__Project_export_finished〳Period〵.UiString()));
        }

        /// <summary>
        /// What the exchange format cannot hold is reported as warnings after a successful export.
        /// </summary>
        private void ExportQdpx_Click(object sender, RoutedEventArgs e)
        {
            var action = new CreateQDAProjectExchangeBundleAction(Session);
            // The part's own dialog entries (ExportControl__SelectQDAFilename__fileDialog_…) have no
            // designer text, only a code key; the filter is made as the project bundle's is.
            string filter = string.Format("{0} (*{1})|*{1}".NlsNeutral(), UiStrings.ExportControl__QDPX_Project_Bundle, action.ArchiveFileExtension);
            string fileName = SelectFilename(UiStrings.ExportControl__Export_QDPX_Project, filter, action.ArchiveFileExtension);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            action.BundlePath = fileName;
            Execute(action, action.Execute, UiStrings.ExportControl__Export_QDPX_Project.UiString(), UiStrings.ExportControl__QDA_export_failed.UiString(), () =>
            {
                if (action.ExecuteWarnings.Length == 0)
                {
                    UiService.Notify(UiStrings.ExportControl__Project_export_finished〳Period〵.UiString());
                    return;
                }
                string warnings = string.Join(Environment.NewLine, action.ExecuteWarnings.Select(w => (string)w.DefaultErrorText));
                UiService.Inform((UiStrings.ExportControl__The_project_was_exported_successfully〳Period〵_Due_to_the_limitations + Environment.NewLine + warnings).UiString(),
                    UiStrings.ExportControl__Project_Export_Completed.UiString());
            });
        }

        /// <summary>
        /// Asks for the file to write; null when the user cancels.
        /// </summary>
        private string SelectFilename(string title, string filter, string extension)
        {
            return UiService.AskForSaveFileName(new SaveFilenNameParameters
            {
                DialogTitle = title,
                FileTypeFilter = filter,
                FilterIndex = 1,
                DefaultExtension = extension,
                EntityName = Session.Project.Name,
                DefaultDirectory = Dialogs.LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationUiSession, Dialogs.LastUsedFolderUtility.DOMAIN_PROJECTIMPORTEXPORT, true),
                PathTooLongErrorMessage = UiStrings.ExportControl__The_choosen_path_is_invalid〳Period〵_Please_try_a_shorter.UiString()
            });
        }

        /// <summary>
        /// Checks the action's rules (e.g. a valid path, the documents' content) and shows their
        /// errors, or closes the backstage and runs the export as a cancelable work unit; a run
        /// that the action reports failed shows its errors too.
        /// </summary>
        private void Execute(BusinessAction action, Func<WorkUnit, bool> execute, UiString caption, UiString failedCaption, Action onExported)
        {
            if (!action.IsValid())
            {
                ShowErrors(action, failedCaption);
                return;
            }

            CloseBackstage(this, Session);

            bool exported = false;
            UiService.ExecuteWork(true, caption, caption, UiStrings.ExportControl__Collecting_Data_〳EnDash〵_Please_Wait〳Ellipsis〵.UiString(),
                (worker, workUnit) =>
                {
                    if (exported)
                    {
                        onExported();
                    }
                    else
                    {
                        ShowErrors(action, failedCaption);
                    }
                },
                worker => UiService.Notify(UiStrings.ExportControl__Project_Export_Cancelled.UiString()),
                (worker, exception) =>
                {
                    Log.Error(exception);
                    UiService.Error(UiStrings.ExportControl__Project_Export_Failed.UiString(), failedCaption);
                },
                workUnit =>
                {
                    exported = execute(workUnit);
                    return WorkUnit.WorkOutcome.Completed;
                });
        }

        private void ShowErrors(BusinessAction action, UiString caption)
        {
            UiService.Error(string.Join(Environment.NewLine, action.GetValidationErrors().Select(error => (string)error.DefaultErrorText)).UiString(), caption);
        }

        private IUiService UiService => Session.MainWindow.UiService;

        /// <summary>
        /// Closes the backstage that holds the page (found in the logical, else the visual tree),
        /// so that the work's progress or window shows; without one the main window is brought forward.
        /// </summary>
        internal static void CloseBackstage(DependencyObject page, ProjectUiSession session)
        {
            DependencyObject ancestor = page;
            while (ancestor != null && !(ancestor is Fluent.Backstage))
            {
                ancestor = LogicalTreeHelper.GetParent(ancestor) ?? VisualTreeHelper.GetParent(ancestor);
            }
            if (ancestor is Fluent.Backstage backstage)
            {
                backstage.IsOpen = false;
            }
            else
            {
                session.MainWindow.EnsureVisible();
            }
        }
    }
}
