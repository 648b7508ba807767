/*
 * Backs the memos manager window: it builds a MemosManagerViewModel and passes itself in as the
 * interaction service, so the view model's requests for dialogs, save paths, list refreshes and
 * group creation come back through the explicit interface members here. The static settings
 * identify the stored window position and the layouts of the item and group lists. Both
 * export-path prompts share the remembered memo-export folder, read it first and save the chosen
 * folder only when it differs. The session constructor also registers the memo report title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using DevExpress.Mvvm;
using RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Services.TextEditing;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Memos
{
    public partial class MemosManager : Manager, IMemosManagerViewModelInteractionService, IManagerViewModelInteractionService, IRemembersLastWindowPosition, IItemWithHelp
    {
        /// <summary>
        /// Stored per user and project, and handed to the window-position logic only through
        /// IRemembersLastWindowPosition.Setting.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{3721C429-716B-41CB-8672-86ABFFC586A9}".NlsNeutral()))); // do not localize this line!

        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{8CB7F071-FE14-45C4-AA61-70B3ACE6FE98}".NlsNeutral()))); // do not localize this line!
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{E6F90188-9E3A-4669-8996-064B2933FD9C}".NlsNeutral()))); // do not localize this line!

        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{BAC944A2-E7CC-4157-83F6-F2FCBDE7FD25}".NlsNeutral()))); // do not localize this line!

        public static readonly Dictionary<string, string[]> ItemsListColumnMigrations = new Dictionary<string, string[]>
        {
            { "2", new[] { "QuotationsCount" } }
        };

        public static readonly ProjectSetting<SimpleValueDictionary> GroupsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{1C4289E1-E44B-4A9A-9965-2607E609396A}".NlsNeutral()))); // do not localize this line!

        public MemosManager()
        {
            // Builds the XAML components without handing a session to the base class.
            InitializeComponent();
        }

        public MemosManager(ProjectUiSession session) : base(session)
        {
            InitializeComponent();
            // The indexer assignment replaces any earlier title under the same report key, so
            // building several managers leaves one entry.
            ReportTexts.ReportTitle[ReportType.MemosReport.ToString()] = UiStrings.Global__Memo_Report.UiString();
        }

        protected override IManagerViewModel CreateViewModel()
        {
            // Passing this instance is what routes the view model's UI requests to the explicit
            // interface implementations below.
            return new MemosManagerViewModel(Session, this);
        }

        #region Implementation of IMemosManagerViewModelInteractionService

        void IMemosManagerViewModelInteractionService.AddDocuments(IReadOnlyCollection<Memo> memosToBeAdded)
        {
            Helper.AddDocuments(Session, UiService, memosToBeAdded);
        }

        void IMemosManagerViewModelInteractionService.EditTextMedium(Memo memo)
        {
            EditMemoService.Execute(Session, new EditMemoService.Parameters() { Memo = memo, OpenMode = EditTextService.OpenMode.Edit });
        }

        void IMemosManagerViewModelInteractionService.OpenMemoEditor(Memo memo)
        {
            // Differs from EditTextMedium only in setting OpenInEditMode, so the memo opens ready
            // for editing.
            EditMemoService.Execute(Session, new EditMemoService.Parameters() { Memo = memo, OpenMode = EditTextService.OpenMode.Edit, OpenInEditMode = true });
        }

        Memo IMemosManagerViewModelInteractionService.CreateMemo(CreateMemoDialogClient client)
        {
            return MemoHelpers.CreateMemo(UiService, client);
        }

        void IMemosManagerViewModelInteractionService.SetMemoType(IReadOnlyCollection<Memo> memos)
        {
            // The dialog result is not read here, so applying the chosen type to the memos is left
            // to SetMemoTypeDialog, which receives the memos directly.
            var configuration = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OKCancel,
                OKButtonContent = UiStrings.Global__Set_Type.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            };

            var title = UiStrings.Global__Set_Memo_Type.UiString();
            var text = UiStrings.MemosManager__Select_a_category_for_your_memo〳ParenOpen〵s〳ParenClose〵〳Period〵.UiString();

            var buttonsViewModel = new ButtonsViewModel(configuration);
            var dialog = AtlasDialog.ModalDialog(new SetMemoTypeDialog(Session, UiService, memos), title, text,
                buttonsViewModel);

            UiService.ShowDialog(dialog);
        }

        bool IMemosManagerViewModelInteractionService.AskForExportMemoContentSavePath(Memo memo, out string fileName)
        {
            // An out parameter must be assigned on every path, including the early return for a
            // memo without a medium.
            fileName = string.Empty;

            // With no medium there is no content to export, so the method returns false without
            // showing a dialog.
            if (memo.Medium == null)
            {
                return false;
            }

            var exportFileExtension = "docx".NlsNeutral();

            var lastSelectedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_MEMOEXPORT);

            // The filter becomes "(*.docx)|*.docx", and the dialog opens in the last memo-export
            // folder with a name suggested from the memo.
            var setting = new SaveFilenNameParameters
            {
                DesiredFileName = ExportDocumentHelper.GetExportFileName(memo),
                DefaultExtension = exportFileExtension,
                FileTypeFilter = string.Format("(*.{0})|*.{0}".NlsNeutral(), exportFileExtension),
                DefaultDirectory = lastSelectedFolder
            };

            var file = UiService.AskForSaveFileName(setting);

            if (!string.IsNullOrWhiteSpace(file))
            {
                // Adds the extension when it is missing, so "C:\Out\Notes" becomes
                // "C:\Out\Notes.docx" and "C:\Out\Notes.docx" stays unchanged.
                fileName = file.EndsWith(string.Format(".{0}".NlsNeutral(), exportFileExtension)) ?
                                                                file :
                                                                file + string.Format(".{0}".NlsNeutral(), exportFileExtension);

                // The folder comes from the path the dialog returned. It is saved only when it
                // differs from the stored one, ignoring case, so "c:\out" does not overwrite a
                // stored "C:\Out".
                var foldername = Path.GetDirectoryName(file);
                if (!lastSelectedFolder.Equals(foldername, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_MEMOEXPORT, foldername);
                }

                return true;
            }

            return false;
        }

        bool IMemosManagerViewModelInteractionService.AskForExportMemosContentSavePath(out string folder)
        {
            folder = string.Empty;

            // Uses the same domain as the single-memo prompt, so both prompts start in, and
            // update, one remembered folder.
            var lastSelectedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_MEMOEXPORT);

            var setting = new ChooseDirectoryParameter
            {
                DefaultDirectory = lastSelectedFolder,
                DialogTitle = UiStrings.Global__Select_a_folder.UiString()
            };

            var directory = UiService.AskForDirectoryName(setting);

            // An empty result means the user cancelled. The method then returns false and leaves
            // folder empty.
            if (!string.IsNullOrEmpty(directory))
            {
                folder = directory;

                if (!lastSelectedFolder.Equals(directory, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_MEMOEXPORT, directory);
                }

                return true;
            }

            return false;
        }

        void IMemosManagerViewModelInteractionService.RefreshList()
        {
            // Nothing is refreshed when the list is not created yet or its source is not a
            // HierarchicalListCollectionView.
            var collectionView = ItemsList?.ItemsSource as HierarchicalListCollectionView;
            collectionView?.Refresh();
        }

        /// <summary>
        /// Evaluates to null while no list exists.
        /// </summary>
        string IMemosManagerViewModelInteractionService.ActiveSortPropertyName => ItemsList?.ActiveSortPropertyName;

        void IMemosManagerViewModelInteractionService.ReportMemoExportFailures(int numberOfMemosExported, List<string> exportFailures)
        {
             var content = new ExportFailureDialogContent(exportFailures);

            var buttons = new ButtonsViewModel(new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OK,
                OKButtonContent = UiStrings.Global__Close.UiString()
            });

            string title = UiStrings.Global__Export.UiString();
            // With zero exported, only the generic failure message is shown. For example, 3
            // exported and 2 failures fill the template with 3 and 2, while the dialog content
            // lists the failure strings.
            var message = numberOfMemosExported == 0
                ? UiStrings.Global__Export_Failed.UiString()
                : string.Format(UiStrings.TEMP___0__memos_exported___1__memos_not_exported_.UiString(), numberOfMemosExported, exportFailures.Count);

            var dialog = AtlasDialog.ModalDialog(content, title, message, buttons);

            UiService.ShowDialog(dialog);
        }

        /// <summary>
        /// The base class takes these message templates, with a {0} placeholder, when one or more
        /// memo groups cannot be deleted.
        /// </summary>
        protected override UiString NotDeletedGroupReason => global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Memo_Group_〳0〵_cannot_be_deleted_as_it_is.UiString();

        protected override UiString NotDeletedGroupsReason =>
            UiStrings.MemosManager__Memo_Groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in.UiString();

        #endregion

        #region Implementation of IManagerViewModelInteractionService

        Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities)
        {
            // The type arguments make the new group a MemoGroup over Memo entities.
            return CreateGroup<MemoGroup, Memo>(entities);
        }

        Group IManagerViewModelInteractionService.CreateSmartGroup(IEnumerable<Entity> entities, DefaultQueryOperator defaultOperator)
        {
            return CreateSmartGroup<MemoGroup>(entities, defaultOperator);
        }

        public override IReadOnlyCollection<Entity> GetAllItemsSorted()
        {
            // Takes every list item in display order and then narrows it with the global filter,
            // unlike the selected-items method, which returns the selection without that filter.
            var allSortedEntities = ItemsList.GetAllItems<IEntityViewModel>(sorted: true)
                .Select(viewModel => viewModel.Entity)
                .ToArray();

            return GetGlobalFilteredEntities(allSortedEntities).ToArray();
        }

        public override IReadOnlyCollection<Entity> GetSelectedItemsSorted()
        {
            return ItemsList.GetSelectedItems<IEntityViewModel>(sorted: true)
                .Select(viewModel => viewModel.Entity)
                .ToArray();
        }

        public override IReadOnlyCollection<Entity> GetFilteredItemsSorted()
        {
            var service = ItemsList;

            // Returns an empty array when the list is not available yet.
            if (service == null)
            {
                return Array.Empty<Entity>();
            }

            // Relies on the list's own filtering and sort order and does not apply the global
            // filter again.
            var allFilteredEntities = service.GetFilteredItems<IEntityViewModel>(sorted: true).
                Select(viewModel => viewModel.Entity)
                .ToArray();

            return allFilteredEntities;
        }

        #endregion

        #region Implementation of IRemembersLastWindowPosition

        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        #endregion

        #region Implementation of IItemWithHelp

        string IItemWithHelp.GetHelpTopic()
        {
            // Every memos manager window maps to the same fixed help topic.
            return HelpIdHelper.MemoManagerId;
        }

        #endregion

        /// <summary>
        /// These constant keys group the telemetry for feature use and duration under the memos
        /// manager.
        /// </summary>
        protected override string FeatureTelemetryKey => "Feature.Manager.Memos";

        protected override string DurationTelemetryKey => "Duration.Manager.Memos";
    }
}
