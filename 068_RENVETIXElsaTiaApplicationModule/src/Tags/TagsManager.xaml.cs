/*
 * Serves as the code manager window and as the interaction service for its view model. It builds a
 * TagsManagerViewModel that holds this window, and the view model then calls back through the
 * interface members. Those members prompt with dialogs, open analysis tools on the main window's
 * active region, export files and read items from ItemsList. The session constructor links the
 * list back to the view model's ShowEntities, and the ribbon gets keyboard shortcuts for the view
 * model's delete, rename and comment commands. Window position, list layouts and open options live
 * in settings, each keyed by its own fixed Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Fluent;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings;
using RENVETIX.ElsaTia.ApplicationModules.Common.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.Views;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using AtlasDialog = RENVETIX.ElsaTia.UI.Controls.AtlasDialog;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    /// <summary>
    /// Interaction logic for TagsManager.xaml
    /// </summary>
    public partial class TagsManager : Manager, ITagsManagerViewModelInteractionService, IRemembersLastWindowPosition, IItemWithHelp
    {
        /// <summary>
        /// Per-user, per-project store for the window position, handed out through
        /// IRemembersLastWindowPosition.Setting below.
        /// </summary>
        private static readonly UserProjectSetting<SimpleValueDictionary> LastWindowPosition = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{3B0B799B-C412-4340-A4FB-9F7772AE629B}".NlsNeutral())));

        /// <summary>
        /// Public per-user, per-project dictionary for the items list details view layout, keyed by
        /// its own Guid.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> ItemsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{1D62679B-EE67-4DB0-94DC-40FFC676D94C}".NlsNeutral())));

        /// <summary>
        /// Same kind of setting as the items list layout, but for the groups list, under a separate
        /// Guid so the two layouts are kept apart.
        /// </summary>
        public static readonly ProjectSetting<SimpleValueDictionary> GroupsListDetailsViewSettings = new UserProjectSetting<SimpleValueDictionary>(new SimpleValueDictionarySettingDefinition(new Guid("{7F84D7BF-0EAE-41BF-B8AB-C450BF6907FA}".NlsNeutral())));

        /// <summary>
        /// Application-level integer setting, unlike the per-project dictionaries above.
        /// </summary>
        public static readonly ApplicationSetting<int> OpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{4B8BAF1E-AE6C-4F28-84BA-BDBDD365AF2D}".NlsNeutral())));

        /// <summary>
        /// A second application-level integer setting with its own Guid, next to OpenOptionSetting.
        /// </summary>
        public static readonly ApplicationSetting<int> AutoOpenOptionSetting = new ApplicationSetting<int>(new IntegerSettingDefinition(new Guid("{27543361-B451-4FF9-9910-3964012D5316}".NlsNeutral())));

        /// <summary>
        /// Builds only the XAML content; without a session, no report title is set and no
        /// ShowEntities callback is registered.
        /// </summary>
        public TagsManager()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the session before the XAML content is built.
        /// </summary>
        public TagsManager(ProjectUiSession session)
            : base(session)
        {
            // ItemsList exists only after InitializeComponent, so the callback below must be set
            // after this call.
            InitializeComponent();

            // adjust some texts
            ReportTexts.ReportTitle[ReportType.Code.ToString()] = UiStrings.Global__Code_Report.UiString();

            // register callback
            ItemsList.ShowEntities = ViewModel is TagsManagerViewModel tagsViewModel ? new Action<IReadOnlyList<Entity>, IReadOnlyList<Entity>>(tagsViewModel.ShowEntities) : null;
        }

        // creates new view model

        protected override IManagerViewModel CreateViewModel()
        {
            // Passes this window as the view model's interaction service, since the class
            // implements ITagsManagerViewModelInteractionService.
            return new TagsManagerViewModel(Session, this);
        }

        protected override void OnRibbonCreated(Ribbon ribbon)
        {
            // Base ribbon setup runs first, then the manager's own shortcuts are added to it.
            base.OnRibbonCreated(ribbon);

            // Shortcuts are added only when the view model is a TagsManagerViewModel, because the
            // commands come from that type.
            if (ViewModel is TagsManagerViewModel viewModel)
            {
                // Delete and F2 fire with no modifier keys held.
                ribbon.InputBindings.Add(new KeyBinding(viewModel.DeleteGroupsOrItemsCommand, Key.Delete, ModifierKeys.None));
                ribbon.InputBindings.Add(new KeyBinding(viewModel.RenameGroupsOrItemsCommand, Key.F2, ModifierKeys.None));
                // The comment editor needs Ctrl and Alt together with M.
                ribbon.InputBindings.Add(new KeyBinding(viewModel.EditCommentGroupsOrItemsCommand, Key.M, ModifierKeys.Control | ModifierKeys.Alt));
            }
        }

        #region ITagsManagerViewModelInteractionService Members

        /// <summary>
        /// Message the base class uses when a single group cannot be deleted.
        /// </summary>
        protected override UiString NotDeletedGroupReason
        {
            get { return UiStrings.Global__Code_group_〳0〵_cannot_be_deleted_as_it_is.UiString(); }
        }

        /// <summary>
        /// Plural message for when several groups cannot be deleted.
        /// </summary>
        protected override UiString NotDeletedGroupsReason
        {
            get { return UiStrings.TagsManager__Code_groups〳Newline〵〳0〵cannot_be_deleted_as_they_are_used_in.UiString(); }
        }

        /// <inheritdoc />
        public override void ShowSelectedItem(Entity entity)
        {
            // A null entity is ignored; otherwise it is mapped to the list's tag model through the
            // view model.
            if (entity != null)
            {
                if (ViewModel is TagsManagerViewModel managerViewModel)
                {
                    var tagModel = managerViewModel.GetTagModel(entity);

                    // An entity with no model in the list leaves the scroll position unchanged.
                    if (tagModel != null)
                    {
                        ItemsList.ScrollIntoView(tagModel);
                    }
                }
            }
        }


        public object GetResource(string key)
        {
            // TryFindResource searches this element's resources and those above it, and returns
            // null when the key is not found.
            return TryFindResource(key);
        }

        DocumentCodeDistributionBarChart ITagsManagerViewModelInteractionService.GetDiagram()
        {
            // Diagram may hold the chart directly or wrapped in a Border; any other content gives
            // null.
            if (Diagram == null)
                return null;

            if (Diagram is DocumentCodeDistributionBarChart chart)
                return chart;

            if (Diagram is System.Windows.Controls.Border d)
                return d.Child as DocumentCodeDistributionBarChart;

            return null;
        }

        void ITagsManagerViewModelInteractionService.OpenRetrivalTool(List<Tag> tags, List<TagGroup> groups, List<Folder> folders, RetrievalCategory category)
        {
            // Without an active region in the main window's primary content, the retrieval tool is
            // not opened.
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            if (region != null)
            {
                RetrievalToolService.Execute(Session, tags, groups, folders, region, category, UiService);
            }
        }

        /// <summary>
        /// Any TagGroup among the entities selects TagGroup scope; otherwise, including an empty
        /// sequence, Tag scope is used. For example, one Tag plus one TagGroup gives TagGroup.
        /// </summary>
        private ScopeClassification DetermineScopeClassification(IEnumerable<Entity> entities)
        {
            var tagGroups = entities.OfType<TagGroup>();
            var scopeClassification = tagGroups.Any() ? ScopeClassification.TagGroup : ScopeClassification.Tag;
            return scopeClassification;
        }

        /// <summary>
        /// Refreshes the view, but does not update the viewmodels.
        /// </summary>
        void ITagsManagerViewModelInteractionService.RefreshList()
        {
            (ItemsList.ItemsSource as HierarchicalListCollectionView)?.Refresh();
        }

        /// <inheritdoc />
        string ITagsManagerViewModelInteractionService.ActiveSortPropertyName => ItemsList?.ActiveSortPropertyName;

        Group IManagerViewModelInteractionService.CreateGroup(IEnumerable<Entity> entities)
        {
            // The type arguments make the shared helper build a TagGroup holding Tag members.
            return this.CreateGroup<TagGroup, Tag>(entities);
        }

        Group IManagerViewModelInteractionService.CreateSmartGroup(IEnumerable<Entity> entities, DefaultQueryOperator defaultOperator)
        {
            // Builds a smart TagGroup from the entities, combined with the given default query
            // operator.
            return this.CreateSmartGroup<TagGroup>(entities, defaultOperator);
        }

        string[] ITagsManagerViewModelInteractionService.PromptEnterCodes(IValidationService validationService, Tag parentTag)
        {
            // With no parent tag, the plain code prompt is shown; with one, the add-codes prompt
            // is used instead and receives int.MaxValue as its final argument.
            if (parentTag == null)
            {
                return CreateFreeCodesDialog.PromptCodes(UiService, validationService, parentTag);
            }

            return CreateFreeCodesDialog.PromptAddCodes(UiService, validationService, parentTag, int.MaxValue);
        }

        string[] ITagsManagerViewModelInteractionService.PromptEnterFolders(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
            // Folder names are prompted under the given parent tag, which is passed by name.
            return CreateFreeCodesDialog.PromptFolders(UiService, validationService, parentTag: parentTag);
        }


        string[] ITagsManagerViewModelInteractionService.PromptEnterSingleFolder(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
            // Same validation service as the folder prompt, but the dialog asks for a single
            // folder.
            return CreateFreeCodesDialog.PromptEnterSingleFolder(UiService, validationService, parentTag);
        }


        void ITagsManagerViewModelInteractionService.SplitCode(Tag tag)
        {
            // Both code operations hand the tag to a service together with the session and UI
            // service.
            SplitCodeService.Execute(Session, tag, UiService);
        }

        void ITagsManagerViewModelInteractionService.ConvertToCodeCategory(Tag tag)
        {
            ConvertCodeToCodeCategoryService.Execute(Session, tag, UiService);
        }


        MergeParameters ITagsManagerViewModelInteractionService.PromtMergeTarget(List<Tag> tags)
        {
            // A null result from the dialog is passed on as null.
            var mergeParameters = SelectMergeCodeTargetDialog.ConfigureCodeMerge(tags, UiService);

            if (mergeParameters == null)
            {
                return null;
            }
            return mergeParameters;
        }

        void ITagsManagerViewModelInteractionService.OpenWordCruncher(IEnumerable<Entity> entities)
        {
            // The entities are passed under Tag scope whatever their types; group selections use
            // the TagGroup overload below.
            var session = Session;
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            // As with the other tools, nothing opens without an active region.
            if (region != null)
            {
                var scope = ScopeClassification.Tag;
                OpenWordCruncherService.OpenWordCruncher(session, region, scope, entities.ToList());
            }
        }

        void ITagsManagerViewModelInteractionService.OpenWordCruncher(IEnumerable<TagGroup> tagGroups)
        {
            var session = Session;
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            if (region != null)
            {
                // The groups are copied into a List<Entity> because the service takes entities.
                var groups = new List<Entity>(tagGroups);
                var scope = ScopeClassification.TagGroup;
                OpenWordCruncherService.OpenWordCruncher(session, region, scope, groups);
            }
        }

        void ITagsManagerViewModelInteractionService.OpenAISummary(IEnumerable<Tag> tags, List<Folder> folders)
        {
            // Tags go with the given folders; the tag group and document arguments are null.
            OpenAIToolService<AISummaryStrategy>.Execute(Session, tags: tags.ToList(), tagGroups: null, documents: null, documentGroups: null, folders: folders, selectMode: AISourceMode.Analyze);
        }

        void ITagsManagerViewModelInteractionService.OpenAISummary(IEnumerable<TagGroup> tagGroups)
        {
            // Groups are passed with an empty folder list rather than null, and no tags.
            OpenAIToolService<AISummaryStrategy>.Execute(Session, tags: null, tagGroups: tagGroups.ToList(), documents: null, documentGroups: null, folders: new List<Folder>(), selectMode: AISourceMode.Analyze);
        }

        void ITagsManagerViewModelInteractionService.OpenConcept(IEnumerable<Entity> entities)
        {
            // Unlike OpenWordCruncher, the scope here depends on whether the entities include a
            // TagGroup.
            var session = Session;
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            if (region != null)
            {
                ConceptService.Execute(session, entities.ToList(), DetermineScopeClassification(entities), region);
            }
        }

        void ITagsManagerViewModelInteractionService.OpenOpinionMining(IEnumerable<Entity> entities)
        {
            var session = Session;
            var region = Session.MainWindow.PrimaryContent.ActiveRegion;

            // Same region check and scope rule as OpenConcept.
            if (region != null)
            {
                OpinionMiningService.Execute(session, entities.ToList(), DetermineScopeClassification(entities), region);
            }
        }

        ImportCodesParameter ITagsManagerViewModelInteractionService.QueryForImportFile()
        {
            // Modal dialog with OK/Cancel buttons whose OK button is labelled Import.
            var buttonsConfiguration = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OkCancel,
                OKButtonContent = UiStrings.Global__Import.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            };

            var buttonsViewModel = new ButtonsViewModel(buttonsConfiguration);

            var dialogTitle = UiStrings.CodebookHelper__Codebook_Import.UiString();
            var message = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Import_a_codebook_from_an_Excel_spreadsheet_Period_.UiString();
            var importCodesDialog = new ImportCodesDialog(Session, UiService);
            var atlasDialog = AtlasDialog.ModalDialog(importCodesDialog, dialogTitle, message, buttonsViewModel);

            // The dialog's entries are read only after ShowDialog returns.
            var dialogResult = UiService.ShowDialog(atlasDialog);

            // A result with no value gives a parameter with false as its first argument, an empty
            // file name, false and MergeStrategy.Standard.
            if (!dialogResult.HasValue)
            {
                return new ImportCodesParameter(false, string.Empty, false, MergeStrategy.Standard);
            }

            // Otherwise the chosen file name, the first-line setting and the merge strategy are
            // returned.
            return new ImportCodesParameter(true, importCodesDialog.CodesImportFilename, importCodesDialog.IgnoreFirstLine, importCodesDialog.MergeStrategy);
        }

        ExportCodesParameter ITagsManagerViewModelInteractionService.QueryForExportFile()
        {
            // Built the same way as the import dialog, but the OK button reads Export.
            var buttonsConfiguration = new ButtonsConfiguration
            {
                IsModal = true,
                ButtonsType = MessageButtons.OkCancel,
                OKButtonContent = UiStrings.Global__Export.UiString(),
                CancelButtonContent = UiStrings.Global__Cancel.UiString()
            };

            var buttonsViewModel = new ButtonsViewModel(buttonsConfiguration);

            var dialogTitle = UiStrings.Global__Codebook_Export.UiString();
            var message = global::RENVETIX.ElsaTia.I18N.UiStrings.Global__Export_codes_to_an_Excel_spreadsheet_Period_.UiString();
            var exportCodesDialog = new CodeListExportDialog(Session, UiService);
            var atlasDialog = AtlasDialog.ModalDialog(exportCodesDialog, dialogTitle, message, buttonsViewModel);

            var dialogResult = UiService.ShowDialog(atlasDialog);

            if (!dialogResult.HasValue)
            {
                // A result with no value gives a parameter with false as its first argument, an
                // empty file name and both flags false.
                return new ExportCodesParameter(false, string.Empty, false, false);
            }

            // Returns the chosen file name plus the header and open-in-Excel choices.
            return new ExportCodesParameter(true, exportCodesDialog.CodesExportFilename, exportCodesDialog.WriteHeader, exportCodesDialog.OpenInExcel);
        }

        string ITagsManagerViewModelInteractionService.QueryImageExportFile(string filename)
        {
            // The save dialog starts in the last folder used for reporting.
            var lastUsedReportFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, false);

            var defaultParameters = new SaveFilenNameParameters()
            {
               DesiredFileName = filename,
               DefaultExtension = "png".NlsNeutral(),
               FileTypeFilter = UiStrings.Global__PNG_〳ParenOpen〵〳Asterisk〵〳Period〵png〳ParenClose〵_〳Asterisk〵〳Period〵png.UiString(),
               DialogTitle = UiStrings.Global__Export_Codes_as_Image.UiString(),
               DefaultDirectory = lastUsedReportFolder
            };

            // The returned path may be null or empty; either is passed back to the caller as is.
            var result = this.UiService.AskForSaveFileName(defaultParameters);

            //Update last used folder
            if (!string.IsNullOrEmpty(result))
            {
                // The stored folder is updated only when the chosen directory differs, ignoring
                // case. For example, a stored C:\Reports and a chosen c:\reports\codes.png match,
                // so nothing is written.
                string folder = System.IO.Path.GetDirectoryName(result);

                if (!lastUsedReportFolder.Equals(folder, StringComparison.InvariantCultureIgnoreCase))
                {
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_REPORTING, folder);
                }
            }

            return result;
        }


        DpiScale ITagsManagerViewModelInteractionService.GetScale()
        {
            var source = PresentationSource.FromVisual(this);
            // The scale comes from VisualTreeHelper.GetDpi for this window.
            var dpi = VisualTreeHelper.GetDpi(this);

            return dpi;
        }

        void ITagsManagerViewModelInteractionService.ImportCodebook()
        {
            // Only an XmlException from the import is shown as an error dialog; other exceptions
            // propagate to the caller.
            try
            {
                CodebookHelper.ImportCodebook(Session, UiService);
            }
            catch (System.Xml.XmlException)
            {
                var message = UiStrings.Global__The_selected_codebook_file_cannot_be_loaded_because_its.UiString();
                UiService.Error(message, UiStrings.Global__Failed_to_load_codebook_file.UiString());
            }
        }

        void ITagsManagerViewModelInteractionService.OpenRedundantCodingsAnalyzer()
        {
            // The redundant codings analyzer gets only the session and UI service.
            RedundantCodingsTool.Open(Session, UiService);
        }


        void ITagsManagerViewModelInteractionService.ExportCodebook(IEnumerable<Tag> availableCodes)
        {
            // Only the given codes are passed to the codebook export.
            CodebookHelper.ExportCodebook(Session, UiService, availableCodes);
        }

        Tag ITagsManagerViewModelInteractionService.CreateSmartTag(CreateSmartCodeDialogClient client)
        {
            // Null is returned when the dialog result is not true, including a null result, or
            // when the client fails validation.
            if (CreateDialog.Create(UiService, client) != true || !client.IsValid)
            {
                return null;
            }

            // The client is executed only after validation, and its Tag is returned
            // afterwards, so it must be set by Execute.
            client.Execute(UiService);

            return client.Tag;
        }

        void ITagsManagerViewModelInteractionService.EditSmartTag(Tag tag)
        {
            // The editor gets the tag as its smart code, along with a fixed icon path.
            var parameters = new DefaultOpenSmartCodeEditorService.Parameters
            {
                SmartCode = tag,
                IconPath = "UI/Commands/Codes/EditSmartCode".NlsNeutral()
            };

            DefaultOpenSmartCodeEditorService.Execute(Session, parameters);
        }

        #endregion

        /// <summary>
        /// Returns the static window-position setting declared at the top of the class.
        /// </summary>
        ProjectSetting<SimpleValueDictionary> IRemembersLastWindowPosition.Setting => LastWindowPosition;

        string IItemWithHelp.GetHelpTopic()
        {
            // Help requests for this window resolve to the code manager topic.
            return HelpIdHelper.CodeManagerId;
        }

        /// <summary>
        /// Feature and duration telemetry for this manager are recorded under these keys.
        /// </summary>
        protected override string FeatureTelemetryKey => "Feature.Manager.Codes";
        protected override string DurationTelemetryKey => "Duration.Manager.Codes";

        public override IEnumerable<Entity> GetAllItems()
        {
            // Entities are read in unsorted list order and then passed through the base class's
            // global filter, without being copied into a collection.
            var entities = ItemsList.GetAllItems<IEntityViewModel>(sorted: false)
                .Select(viewModel => viewModel.Entity);
            return GetGlobalFilteredEntities(entities);
        }

        public override IReadOnlyCollection<Entity> GetAllItemsSorted()
        {
            // Same as GetAllItems but in sorted order, and copied to an array after filtering.
            var entities = ItemsList.GetAllItems<IEntityViewModel>(sorted: true)
                .Select(viewModel => viewModel.Entity);
            return GetGlobalFilteredEntities(entities).ToArray();
        }

        public override int SelectedItemsCount()
        {
            // A null selection counts as zero.
            return (ItemsList.GetSelectedItems<IEntityViewModel>()?.Count() ?? 0);
        }

        public IEnumerable<Entity> GetSelectedItems()
        {
            // Returns an array snapshot of the selected entities in unsorted order, with no null
            // check on the selection.
            return ItemsList.GetSelectedItems<IEntityViewModel>().Select(viewModel => viewModel.Entity).ToArray();
        }

        public override IReadOnlyCollection<Entity> GetSelectedItemsSorted()
        {
            // Sorted counterpart of GetSelectedItems.
            return
                ItemsList.GetSelectedItems<IEntityViewModel>(sorted: true)
                    .Select(viewModel => viewModel.Entity)
                    .ToArray();
        }

        public override int FilteredItemsCount()
        {
            // Counts every filtered view model, a null result counting as zero; GetFilteredItems
            // below can return fewer because it skips some hierarchical items.
            return (ItemsList.GetFilteredItems<IEntityViewModel>()?.Count() ?? 0);
        }

        /// <summary>
        /// Collects the entities of the filtered view models, keeping hierarchical ones only in
        /// certain visibility states.
        /// </summary>
        public IEnumerable<Entity> GetFilteredItems()
        {
            var viewModels = ItemsList.GetFilteredItems<IEntityViewModel>();
            var entities = new List<Entity>();
            foreach (var vm in viewModels)
            {
                if (vm is IHierarchicalItem hierarchicalVm)
                {
                    // Hierarchical items with Root or Hidden visibility are kept, and those with
                    // any other visibility are skipped.
                    if (hierarchicalVm.Visibility == HierarchicalItemVisibility.Root ||
                        hierarchicalVm.Visibility == HierarchicalItemVisibility.Hidden)
                    {
                        entities.Add(vm.Entity);
                    }
                }
                else
                {
                    // View models that are not hierarchical are always included.
                    entities.Add(vm.Entity);
                }
            }

            return entities;
        }

        public override IReadOnlyCollection<Entity> GetFilteredItemsSorted()
        {
            // With no list yet, an empty array is returned instead of failing.
            if (ItemsList == null) return Array.Empty<Entity>();
            
            // Unlike GetFilteredItems, all filtered view models are kept here, in sorted order,
            // whatever their visibility.
            var itemsViewModel = ItemsList.GetFilteredItems<IEntityViewModel>(sorted: true);

            return itemsViewModel.Select(tagViewModel => tagViewModel.Entity).ToArray();
        }

        // handles double clicks on entities in diagrams so that all quotations are shown

        private void DocumentCodeDistributionBarChart_EntityDoubleClicked(object sender, RoutedEventArgs e)
        {
            // Only double clicks that carry EntityDoubleClickedEventArgs for a Tag are handled;
            // any other entity is ignored.
            if (e is DocumentCodeDistributionBarChart.EntityDoubleClickedEventArgs eventArgs)
            {
                if (eventArgs.Entity is Tag tag)
                {
                    // Null quotations become an empty array, so no reader opens for them.
                    var locationContexts = eventArgs.Quotations?.Select(t => new LocationContext(t)).ToArray() ?? Array.Empty<LocationContext>();
                    if (locationContexts.Length > 0)
                    {
                        // include code name to caption

                        var caption = string.Format(UiStrings.Global__〳0〵_Quotations_for_Code_〳1〵, locationContexts.Length, tag.Name);

                        // For example, three quotations on a code named X give a caption built
                        // from 3 and X, and the reader opens as a floating window.
                        var parameters = new OpenQuotationReaderService.Parameters(locationContexts) { Caption = caption.UiString(), Floating = true, UiService = UiService };

                        OpenQuotationReaderService.Execute(Session, parameters);
                    }
                }
            }
        }
    }
}
