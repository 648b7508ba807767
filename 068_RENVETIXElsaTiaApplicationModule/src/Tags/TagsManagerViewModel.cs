/*
 * Part of the view model that manages a project's tags, which the interface calls codes, together
 * with their folders and tag groups. The constructor turns on the list, preview and diagram modes.
 * It then builds every command, takes the grounding filter ceiling from the project, fills the
 * color palette, starts in cloud mode and creates the quotation reader. Tag rows come from a
 * folder-aware collection fed by a folder cache, and groups come from a plain model collection.
 * Most commands carry the selection or collection property their availability depends on, and
 * several compound commands pair an item-selection handler with a group-selection handler.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{
    /// <summary>
    /// Viewmodel for the model 'Tag'.
    /// </summary>
    public partial class TagsManagerViewModel : ManagerViewModel<Tag, TagGroup, TagsManagerTagViewModel, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel>
    {
        private string CodeImportFileNme = string.Empty;
        private string CodeExportFileNme = string.Empty;
        /// <summary>
        /// Created on the first call to CreateItemsCollectionViewModel and reused on later calls,
        /// so every tag row view model comes from one factory that binds it to this manager.
        /// </summary>
        private ManagerModelViewModelFactory<Tag, TagsManagerTagViewModel> TagModelViewModelFactory;

        /// <summary>
        /// Replaced by a new cache, filled for tag folders and hooked to FoldersChanged, each time
        /// CreateItemsCollectionViewModel runs.
        /// </summary>
        private Common.Lists.ViewModel.FolderViewModelCache _folderCache;

        protected override Model.Settings.UserProjectSetting<int> DetailsSettings => DetailsSetting;

        protected override DetailsState DefaultDetailsState => DetailsState.Large;

        private ManagerModelViewModelFactory<TagGroup, Common.Lists.ViewModel.TagGroupViewModel> TagGroupModelViewModelFactory;
        private QuotationReader.ViewModels.QuotationReaderViewModel _QuotationList = null;
        private System.Windows.Threading.DispatcherOperation CurrentOperation;
        /// <summary>
        /// A HashSet, so the same notifying item is held at most once however often it is added.
        /// </summary>
        private readonly HashSet<System.ComponentModel.INotifyPropertyChanged> _sortSubscribedItems = new HashSet<System.ComponentModel.INotifyPropertyChanged>();

        public TagsManagerViewModel(ProjectUiSession session, ITagsManagerViewModelInteractionService interactionService) : base(session, interactionService)
        {
            // Must be set before InitializeQuotationReader runs at the end of the constructor,
            // because that method reads InteractionService.UiService.
            InteractionService = interactionService;
            // The chained assignment sets all four list-mode availability flags to true in one
            // statement.
            IsListModeTreemapAvailable = IsListModeHierarchyAvailable = IsListModeCloudAvailable = IsListModeBarChartAvailable = true;
            IsPreviewAvailable = IsDiagramAvailable = true;
            IsPreviewEmpty = true;

            CreateCommands();

            // The filter's upper bound starts at the highest grounding count any tag in the
            // project has.
            FilteredMaxGrounding = Session.Project.MaxTagGroundingCount;

            PopulateAvailableColors();
            // Cloud is the list mode shown when the manager first opens.
            SetListMode(ListMode.Cloud);
            InitializeQuotationReader();
        }

        /// <summary>
        /// The reader is created only when the interaction service's UiService is an IUiService.
        /// Otherwise QuotationList is not assigned here.
        /// </summary>
        private void InitializeQuotationReader()
        {
            var quotationReaderSettingsMapper = new QuotationReader.ViewModels.QuotationReaderSettingsMapper(Properties.Settings.Default);
            
            if (InteractionService.UiService is IUiService uiService)
            {
                QuotationList = new QuotationReader.ViewModels.QuotationReaderViewModel(Session, uiService, quotationReaderSettingsMapper, true, true);
            }
        }
        /// <summary>
        /// Shown when nothing is selected; the text is the localized UI string.
        /// </summary>
        protected override void SetNoContentText() => NoContentText = UiStrings.TagsManagerViewModel__Select_a_code_or_folder_to_show_its_comment.UiString();

        public ITagsManagerViewModelInteractionService InteractionService { get; }

        public override ListMode GroupsListMode => ListMode.List;

        /// <summary>
        /// The ribbon additions are built by TagsManagerRibbonExtensionService from the session and
        /// this manager.
        /// </summary>
        protected override ManagerRibbonExtensionResult GetRibbonExtensions()
        {
            return TagsManagerRibbonExtensionService.Execute(Session, this);
        }

        /// <summary>
        /// The separator is shown when at least one of split, convert-to-category or merge is
        /// allowed. If all three are false, it is hidden.
        /// </summary>
        public bool ShowTagSeperator => AllowCodeSplit || AllowConvertToCodeCategory || AllowMergingCodes;

        /// <summary>
        /// Builds the tag list. The folder cache is rebuilt on every call, but the row factory is
        /// created only once. The folder lambda is passed instead of a value, so the collection
        /// reads FolderViewModels afresh each time it asks.
        /// </summary>
        protected override UI.ViewModels.CollectionViewModelBase<TagsManagerTagViewModel> CreateItemsCollectionViewModel()
        {
            _folderCache = new Common.Lists.ViewModel.FolderViewModelCache(Session);
            _folderCache.Populate(EntityType.Tag);
            _folderCache.FoldersChanged += FolderCache_FoldersChanged;

            if (TagModelViewModelFactory == null)
                TagModelViewModelFactory = new ManagerModelViewModelFactory<Tag, TagsManagerTagViewModel>(tag => new TagsManagerTagViewModel(this, tag));

            return new Common.Lists.ViewModel.FolderAwareCollectionViewModel<Tag, TagsManagerTagViewModel>(
                TagModelViewModelFactory,
                this,
                this.ExpressionPath(source => source.Session.Project.Tags),
                () => FolderViewModels,
                true,
                1,
                3);
        }

        /// <summary>
        /// Builds the group list from the project's TagGroups. As with tags, the group view model
        /// factory is created once and reused.
        /// </summary>
        protected override UI.ViewModels.CollectionViewModelBase<Common.Lists.ViewModel.TagGroupViewModel> CreateGroupsCollectionViewModel()
        {
            if (TagGroupModelViewModelFactory == null)
                TagGroupModelViewModelFactory = new ManagerModelViewModelFactory<TagGroup, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel>(group => new ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel(group));

            return new ModelCollectionViewModel<TagGroup, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel>(
                TagGroupModelViewModelFactory,
                this,
                this.ExpressionPath(source => source.Session.Project.TagGroups),
                true);
        }

        /// <summary>
        /// The base class calls this to decide whether a row belongs to a group.
        /// </summary>
        protected internal override Func<object, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel, bool> ItemInGroupPredicate => IsItemInGroup;

        /// <summary>
        /// Whether the code of a row is a member of the code group.
        /// </summary>
        private bool IsItemInGroup(object item, ApplicationModules.Common.Lists.ViewModel.TagGroupViewModel groupViewModel)
        {
            // Accepts either a row view model or a bare Tag. Any other object, or null, gives a
            // null tag. For example, a string item yields null here and the method returns false.
            var tag = (item as TagsManagerTagViewModel)?.Model ?? item as Tag;
            // The && short-circuits, so the per-group cache is consulted only when a tag was
            // found.
            return tag != null && GetItemInGroupPredicateCache(groupViewModel).Contains(tag);
        }

        private bool ChangeSelectedItems = true;

        public override bool IsTagManager => true;

        private List<Tag> _AllTagsSorted;

        private CompoundCommand _SetGlobalGroupsOrItemsFilterCommand;

        private GenericCommand _ClearGlobalGroupsOrItemsFilterCommand;

        /// <summary>
        /// Builds a new list on every read, so changes a caller makes to it do not touch the
        /// selection. Example: three selected TagViewModel rows, one of which has a null Tag, give
        /// a list of two tags.
        /// </summary>
        public System.Collections.Generic.List<Tag> SelectedTags
        {
            get
            {
                return SelectedItems
                        .OfType<Common.Lists.ViewModel.TagViewModel>()
                        .Select(vm => vm.Tag)
                        .Where(tag => tag != null)
                        .ToList();
            }
        }

        /// <summary>
        /// Lazy: the query runs again on each enumeration. Null view models are skipped, but a view
        /// model whose Model is null would still yield null.
        /// </summary>
        private IEnumerable<TagGroup> SelectedTagGroups
        {
            get { return SelectedGroups.Where(vm => vm != null).Select(vm => vm.Model); }
        }

        /// <summary>
        /// Called once from the constructor. Each observer command is given the lambda naming the
        /// property its CanExecute depends on, which for most of them is SelectedItems.
        /// </summary>
        private void CreateCommands()
        {
            // Uses the generic form, so CanExecute and Execute receive the command parameter.
            OutputListOfCodesCommand = new GenericCommand<object>(OutputListOfCodes_CanExecute, OutputListOfCodes_Execute);
            // Plain commands such as this one have no CanExecute delegate and no observed
            // property.
            CreateFreeCodesCommand = new GenericCommand(CreateFreeCodes_Execute);
            CreateFolderCommand = new GenericCommand(CreateFolder_Execute);
            CreateCodeFolderWithSelectionCommand = this.CreatePropertyObserverCommand(
                CreateCodeFolderWithSelection_CanExecute,
                CreateCodeFolderWithSelection_Execute,
                subject => subject.SelectedItems);
            ImportCodesCommand = new GenericCommand(ImportCodes_Execute);
            ImportCodebookCommand = new GenericCommand(ImportCodebook_Execute);
            // Both export commands watch the Tags collection's Count rather than the selection, so
            // their availability follows the number of tags.
            ExportCodesCommand = Session.Project.Tags.CreatePropertyObserverCommand(
                ExportCodes_CanExecute,
                ExportCodes_Execute,
                observeToken => observeToken.Count);
            ExportCodebookCommand = Session.Project.Tags.CreatePropertyObserverCommand(
                ExportCodebook_CanExecute,
                ExportCodebook_Execute,
                observeToken => observeToken.Count);
            DuplicateCodeCommand = this.CreatePropertyObserverCommand(
                DuplicateCode_CanExecute,
                DuplicateCode_Execute,
                subject => subject.SelectedItems);
            CreateSmartCodeCommand = this.CreatePropertyObserverCommand(
                CreateSmartCode_CanExecute,
                CreateSmartCode_Execute,
                subject => subject.SelectedItems);
            CreateSmartCodeSnapshotCommand = this.CreatePropertyObserverCommand(CreateSmartCodeSnapshot_CanExecute,
                CreateSmartCodeSnapshot_Execute,
                subject => subject.SelectedItems);
            MergeCodesCommand = this.CreatePropertyObserverCommand(
                MergeCodes_CanExecute,
                MergeCodes_Execute,
                subject => subject.SelectedItems);
            SplitCodeCommand = this.CreatePropertyObserverCommand(
                SplitCode_CanExecute,
                SplitCode_Execute,
                subject => subject.SelectedItems);
            ConvertToCodeCategoryCommand = this.CreatePropertyObserverCommand(
                ConvertToCodeCategory_CanExecute,
                ConvertToCodeCategory_Execute,
                subject => subject.SelectedItems);
            MergeCodingsCommand = this.CreatePropertyObserverCommand(
                MergeCodings_CanEcecute,
                MergeCodings_Execute,
                subject => subject.SelectedItems);
            // Watches ProjectFlags on the session's project, reached through the path
            // Session.Project, instead of the selection.
            AnalyzeRedundantCodingsCommand = this.CreatePropertyObserverCommand(
                AnalyzeRedundantCodingsCommand_CanExecute,
                AnalyzeRedundantCodingsCommand_Execute,
                source => source.Session.Project,
                subject => subject.ProjectFlags);
            RemoveColorCommand = this.CreatePropertyObserverCommand(
                RemoveColor_CanExecute,
                RemoveColor_Executed,
                subject => subject.SelectedItems);

            // Groups two filters: a quotation filter driven by selected items and a tag filter
            // driven by selected groups. The compound is set to Any for CanExecute and Every for
            // Execute.
            SetGlobalGroupsOrItemsFilterCommand = new CompoundCommand
            {
                CanExecuteBehavior = CompoundCommand.CanExecuteBehaviorEnum.Any,
                ExecuteBehavior = CompoundCommand.ExecuteBehaviorEnum.Every,
                Commands =
                {
                    this.CreatePropertyObserverCommand(
                        SetGlobalQuotationFilter_CanExecute,
                        SetGlobalQuotationFilter_Execute,
                        source => source.SelectedItems),
                    this.CreatePropertyObserverCommand(
                        SetGlobalTagFilter_CanExecute,
                        SetGlobalTagFilter_Execute,
                        source => source.SelectedGroups)
                }
            };
            // Clearing has no CanExecute delegate and no observed property.
            ClearGlobalGroupsOrItemsFilterCommand = new GenericCommand(ClearGlobalGroupsOrItemsFilterCommand_Execute);

            ChangeColorCommand = this.CreatePropertyObserverCommand(
                ChangeColor_CanExecute,
                ChangeColor_Execute,
                subject => subject.SelectedItems);
            CreateCodeGroupCommand = new GenericCommand(CreateCodeGroup_Execute);
            ExportToImageCommand = new GenericCommand(ExportToImage_Execute);
            OpenRetrievalToolCommand = this.CreatePropertyObserverCommand(
                OpenRetrievalToolCommand_CanExecute,
                OpenRetrievalToolCommand_Execute,
                subject => subject.SelectedItems);
            // Registers the same CanExecute and Execute pair twice, once observing SelectedItems
            // and once observing SelectedGroups, so both kinds of selection feed one command. The
            // Concepts, OpinionMining and OpenAISummary commands below follow the same pattern.
            WordCruncherCommand = new CompoundCommand
            {
                CanExecuteBehavior = CompoundCommand.CanExecuteBehaviorEnum.Any,
                ExecuteBehavior = CompoundCommand.ExecuteBehaviorEnum.Every,
                Commands =
                {
                    this.CreatePropertyObserverCommand(
                        WordCruncherCommand_CanExecute,
                        WordCruncherCommand_Execute,
                        source => source.SelectedItems),
                    this.CreatePropertyObserverCommand(
                        WordCruncherCommand_CanExecute,
                        WordCruncherCommand_Execute,
                        source => source.SelectedGroups)
                }
            };
            ConceptsCommand = new CompoundCommand
            {
                CanExecuteBehavior = CompoundCommand.CanExecuteBehaviorEnum.Any,
                ExecuteBehavior = CompoundCommand.ExecuteBehaviorEnum.Every,
                Commands =
                {
                    this.CreatePropertyObserverCommand(
                        ConceptsCommand_CanExecute,
                        ConceptsCommand_Execute,
                        source => source.SelectedItems),
                    this.CreatePropertyObserverCommand(
                        ConceptsCommand_CanExecute,
                        ConceptsCommand_Execute,
                        source => source.SelectedGroups)
                }
            };
            OpinionMiningCommand = new CompoundCommand
            {
                CanExecuteBehavior = CompoundCommand.CanExecuteBehaviorEnum.Any,
                ExecuteBehavior = CompoundCommand.ExecuteBehaviorEnum.Every,
                Commands = {
                    this.CreatePropertyObserverCommand(
                        OpinionMiningCommand_CanExecute,
                        OpinionMiningCommand_Execute,
                        source => source.SelectedItems),
                    this.CreatePropertyObserverCommand(
                        OpinionMiningCommand_CanExecute,
                        OpinionMiningCommand_Execute,
                        source => source.SelectedGroups)
                }
            };
            OpenAISummaryCommand = new CompoundCommand
            {
                CanExecuteBehavior = CompoundCommand.CanExecuteBehaviorEnum.Any,
                ExecuteBehavior = CompoundCommand.ExecuteBehaviorEnum.Every,
                Commands = {
                    this.CreatePropertyObserverCommand(
                        OpenAISummaryCommand_CanExecute,
                        OpenAISummaryCommand_Execute,
                        source => source.SelectedItems),
                    this.CreatePropertyObserverCommand(
                        OpenAISummaryCommand_CanExecute,
                        OpenAISummaryCommand_Execute,
                        source => source.SelectedGroups)
                }
            };
            // Editing a smart code depends on the item selection, like most single-selection
            // commands here.
            EditSmartCodeCommand = this.CreatePropertyObserverCommand(
                EditSmartCodeCommand_CanExecute,
                EditSmartCodeCommand_Execute,
                subject => subject.SelectedItems);
            OpenInCoocTableCommand = this.CreatePropertyObserverCommand(
                OpenInCoocTable_CanExecute, OpenInCoocTable_Execute,
                subject => subject.SelectedItems);
            OpenCodesInCodeDocumentTableCommand = this.CreatePropertyObserverCommand(
                OpenCodesInCodeDocumentTable_CanExecute,
                OpenCodesInCodeDocumentTable_Execute,
                subject => subject.SelectedItems);
        }

        /// <summary>
        /// Backed by a dependency property, so reads and writes go through GetValue and SetValue
        /// and trigger the registered change callback.
        /// </summary>
        public UI.Filters.FilterViewModel DiagramFilterModel
        {
            get => (UI.Filters.FilterViewModel)GetValue(DiagramFilterModelProperty);
            set => SetValue(DiagramFilterModelProperty, value);
        }

        /// <summary>
        /// The static callback casts the sender to this type and forwards to the instance overload.
        /// Old and new values are converted with as, so null or a value of another type arrives as
        /// null.
        /// </summary>
        private static void DiagramFilterModel_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
            => ((TagsManagerViewModel)d).DiagramFilterModel_Changed(e.OldValue as UI.Filters.FilterViewModel, e.NewValue as UI.Filters.FilterViewModel);
    }
}
