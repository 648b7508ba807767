/*
 * Decides how the tags manager titles its hit list, which filters it offers, and whether and with
 * what the retrieval tool opens. The static constructor registers the settings and dependency
 * properties, and the rest of the class reads and writes them. The retrieval command runs in two
 * steps. CanExecute asks CheckTagsOrTagGroupsForTextualContent whether anything relevant has text
 * quotations. Execute picks a RetrievalCategory and passes a callback to ProcessTool, which
 * narrows the current selection before calling it. Both helpers use the same precedence: selected
 * items first, then selected groups, then no selection.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.UI.Filters.Standard;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI;
using System;
using static RENVETIX.ElsaTia.I18N.UiStrings;


namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Tags
{

    public partial class TagsManagerViewModel : ManagerViewModel<Tag, TagGroup, TagsManagerTagViewModel, TagGroupViewModel>
    {
        /// <summary>
        /// Returns the Author of the first tag, in list order, that has one, and falls back to
        /// Session.CurrentUser when none does or the list is empty. For example, tags [A(no
        /// author), B(author u1), C(author u2)] yield u1. The list itself must not be null because
        /// foreach enumerates it directly.
        /// </summary>
        private User GetAuthor(List<Tag> tags)
        {
            foreach (Tag tag in tags)
            {
                if (tag.Author != null)
                {
                    return tag.Author;
                }
            }
            return Session.CurrentUser;
        }
        /// <summary>
        /// Picks the title from how many entities are shown. Null means no restriction and gives
        /// the all-codes title. An empty sequence gives the text-search title. One entity gives the
        /// singular title with its name, and two or more give the plural title with their names
        /// joined. The sequence is enumerated up to three times (FirstOrDefault, Count, ToArray),
        /// so it should yield the same items each time.
        /// </summary>
        protected override UiString CreateHitListTitle(IEnumerable<Entity> entities)
        {
            if (entities == null)
                return UiStrings.Global__All_Codes.UiString();

            Entity entity = entities.FirstOrDefault();

            // Reaching here with no first element means the caller passed an empty but non-null
            // set, which is shown as a text search result rather than as all codes.
            if (entity == null)
                return UiStrings.Global__Text_Search_Result.UiString();

            // With entities {X, Y} the count is 2, so the plural title is built from
            // ConcatenateEntityNames over both names, with 120 passed as its second argument.
            if (entities.Count() == 1)
                return UiStrings.Global__Code〳Colon〵_〳0〵.UiString(entity.Name);
            return UiStrings.Global__Codes〳Colon〵_〳0〵.UiString(ManagerHelper.ConcatenateEntityNames(entities.ToArray(), 120));
        }

        /// <summary>
        /// These three overrides supply the tag-specific headings that the base manager uses for a
        /// single-group filter, an any-of-groups (union) filter and an all-of-groups (intersection)
        /// filter.
        /// </summary>
        protected override UiString SingleGroupFilterHeading => global::RENVETIX.ElsaTia.I18N.UiStrings.TagsManagerViewModel__Show_codes_in_group_〳LessThan〵Item_〳GreaterThan〵.UiString();

        protected override UiString MultipleGroupsUnionFilterHeading => global::RENVETIX.ElsaTia.I18N.UiStrings.TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵any〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵.UiString();

        protected override UiString MultipleGroupsIntersectionFilterHeading => global::RENVETIX.ElsaTia.I18N.UiStrings.TagsManagerViewModel__Show_codes_in_〳LessThan〵Operator〳GreaterThan〵all〳LessThan〵_Operator〳GreaterThan〵_of_the_groups_〳LessThan〵ItemList〳GreaterThan〵.UiString();



        

        /// <summary>
        /// Runs once per type, before the first instance is created or any static member is used,
        /// so every dependency property below is registered before instance code calls GetValue or
        /// SetValue on it.
        /// </summary>
        static TagsManagerViewModel()
        {
           

            // The fixed Guid identifies this per-user, per-project setting definition, so stored
            // values are found again across sessions. Changing the Guid would leave previously
            // stored values unreachable.
            CachedDefaults = new UserProjectSetting<string[]>(
                new StringArraySettingDefinition(new Guid("{28D83102-D870-4FA8-AE29-56A5BF33317C}".NlsNeutral())));


            DetailsSetting = new UserProjectSetting<int>(new IntegerSettingDefinition(new Guid("6AC36CDC-7488-4C91-98D0-50574C45DCB7".NlsNeutral())));

            // DiagramFilterModel_Changed is called only when the effective value changes.
            // Assigning the same filter model instance again does not invoke it.
            DiagramFilterModelProperty = DependencyProperty.Register(nameof(DiagramFilterModel), typeof(FilterViewModel), typeof(TagsManagerViewModel), new PropertyMetadata(null, DiagramFilterModel_Changed));


            OutputListOfCodesCommandProperty = DependencyProperty.Register(nameof(OutputListOfCodesCommand), typeof(GenericCommand<object>), typeof(TagsManagerViewModel), new PropertyMetadata(null));


     


            FilteredMaxGroundingProperty = DependencyProperty.Register(nameof(FilteredMaxGrounding), typeof(int), typeof(TagsManagerViewModel), new PropertyMetadata(0));


            CreateCodeGroupCommandProperty = DependencyProperty.Register(nameof(CreateCodeGroupCommand), typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            ExportToImageCommandProperty = DependencyProperty.Register(nameof(ExportToImageCommand), typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            CreateFreeCodesCommandProperty = DependencyProperty.Register(nameof(CreateFreeCodesCommand), typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            CreateFolderCommandProperty = DependencyProperty.Register(nameof(CreateFolderCommand), typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            CreateCodeFolderWithSelectionCommandProperty = DependencyProperty.Register(nameof(CreateCodeFolderWithSelectionCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));
            ImportCodesCommandProperty = DependencyProperty.Register(nameof(ImportCodesCommand), typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));
            ExportCodesCommandProperty = DependencyProperty.Register(nameof(ExportCodesCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));



            ImportCodebookCommandProperty = DependencyProperty.Register(nameof(ImportCodebookCommand), typeof(GenericCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            ExportCodebookCommandProperty = DependencyProperty.Register(nameof(ExportCodebookCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            DuplicateCodeCommandProperty = DependencyProperty.Register(nameof(DuplicateCodeCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));



            CreateSmartCodeCommandProperty = DependencyProperty.Register(nameof(CreateSmartCodeCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));
            CreateSmartCodeSnapshotCommandProperty = DependencyProperty.Register(nameof(CreateSmartCodeSnapshotCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            SplitCodeCommandProperty = DependencyProperty.Register(nameof(SplitCodeCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            // The three Allow flags (split, convert to category, merge) default to false, so the
            // related actions report as unavailable until instance code sets them.
            AllowCodeSplitProperty = DependencyProperty.Register(nameof(AllowCodeSplit), typeof(bool), typeof(TagsManagerViewModel), new PropertyMetadata(false));

            ConvertToCodeCategoryCommandProperty = DependencyProperty.Register(nameof(ConvertToCodeCategoryCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            AllowConvertToCodeCategoryProperty = DependencyProperty.Register(nameof(AllowConvertToCodeCategory), typeof(bool), typeof(TagsManagerViewModel), new PropertyMetadata(false));

            MergeCodesCommandProperty = DependencyProperty.Register(nameof(MergeCodesCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            AllowMergingCodesProperty = DependencyProperty.Register(nameof(AllowMergingCodes), typeof(bool), typeof(TagsManagerViewModel), new PropertyMetadata(false));

            MergeCodingsCommandProperty = DependencyProperty.Register(nameof(MergeCodingsCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));






            // SelectedTreemapItemIDsPropertyChanged runs whenever a different list reference is
            // assigned. The default is null, meaning no treemap selection.
            SelectedTreemapItemIDsProperty = DependencyProperty.Register(nameof(SelectedTreemapItemIDs), typeof(IReadOnlyList<string>), typeof(TagsManagerViewModel), new PropertyMetadata(null, SelectedTreemapItemIDsPropertyChanged));

            // The change callback fires only on a real transition, such as false to true. Setting
            // true while the value is already true does not call it again, so it must be reset to
            // false before it can signal another double-click.
            IsTreemapItemDoubleClickedProperty = DependencyProperty.Register(nameof(IsTreemapItemDoubleClicked), typeof(bool), typeof(TagsManagerViewModel), new PropertyMetadata(false, IsTreemapItemDoubleClickedPropertyChanged));







            ExportFilePathProperty = DependencyProperty.Register(nameof(ExportFilePath), typeof(string), typeof(TagsManagerViewModel), new PropertyMetadata(null));



            WordCountCommandProperty = DependencyProperty.Register(nameof(WordCruncherCommand), typeof(CompoundCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            OpenAISummaryCommandProperty = DependencyProperty.Register(nameof(OpenAISummaryCommand), typeof(CompoundCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            OpinionMiningCommandProperty = DependencyProperty.Register(nameof(OpinionMiningCommand), typeof(CompoundCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));
            ConceptCommandProperty = DependencyProperty.Register(nameof(ConceptsCommand), typeof(CompoundCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));


            OpenInCoocTableCommandProperty = DependencyProperty.Register(nameof(OpenInCoocTableCommand), typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            OpenCodesInCodeDocumentTableCommandProperty = DependencyProperty.Register(nameof(OpenCodesInCodeDocumentTableCommand), typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));



            ChangeColorCommandProperty = DependencyProperty.Register(nameof(ChangeColorCommand), typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            RemoveColorCommandProperty = DependencyProperty.Register(nameof(RemoveColorCommand), typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));


            // Choosing a different color item raises TagColorDefinitionChanged, which connects the
            // toolbar color picker to the tags.
            SelectedColorItemProperty = DependencyProperty.Register(nameof(SelectedColorItem), typeof(ToolbarColorListBoxItem), typeof(TagsManagerViewModel), new PropertyMetadata(null, TagColorDefinitionChanged));

            AvailableColorsItemsProperty = DependencyProperty.Register(nameof(AvailableColorsItems), typeof(List<ToolbarColorListBoxItem>), typeof(TagsManagerViewModel), new PropertyMetadata(null));

            StrokeColorProperty = DependencyProperty.Register(nameof(StrokeColor), typeof(Color), typeof(TagsManagerViewModel), new PropertyMetadata(null));


            EditSmartCodeCommandProperty = DependencyProperty.Register(nameof(EditSmartCodeCommand), typeof(ObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));


            SmartCodesSelectedProperty = DependencyProperty.Register(nameof(SmartCodesSelected), typeof(bool), typeof(TagsManagerViewModel), new PropertyMetadata(false));

            OpenRetrievalToolCommandProperty = DependencyProperty.Register(nameof(OpenRetrievalToolCommand), typeof(PropertyObserverCommand), typeof(TagsManagerViewModel), new PropertyMetadata(null));
        }

        /// <summary>
        /// The quick search box filters tag view models by name, using the localized
        /// search-entities label.
        /// </summary>
        protected override FilterCriterionViewModel CreateSearchForItemsCriterion() =>
            new TagViewModelNameCriterion(Global__Search_Entities.UiString());

        /// <summary>
        /// Maps each quick filter type to a criterion that carries both a "show" text and a "show
        /// not" text, so one criterion can describe either polarity. Types not listed here fall
        /// through to the base implementation.
        /// </summary>
        protected override FilterCriterionViewModel GetCriterionForManagerFilter(ManagerFilterType filterType)
        {
            switch (filterType)
            {
                case ManagerFilterType.Today:
                    return new IsEntityViewModelCreatedOrModifiedTodayCriterion(
                        TagsManagerViewModel__Show_codes_created_or_modified_today.UiString(),
                        TagsManagerViewModel__Show_codes_not_created_or_modified_today.UiString());
                case ManagerFilterType.ThisWeek:
                    return new IsEntityViewModelCreatedOrModifiedThisWeekCriterion(
                        TagsManagerViewModel__Show_codes_modified_this_week.UiString(),
                        TagsManagerViewModel__Show_codes_not_modified_this_week.UiString());
                case ManagerFilterType.OnlyMine:
                    // Session?.CurrentUser passes null as the user when there is no session,
                    // instead of throwing here.
                    return new IsEntityViewModelCreatedOrModifiedByUserCriterion(
                        TagsManagerViewModel__Show_codes_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵.UiString(),
                        TagsManagerViewModel__Show_codes_not_created_or_modified_by_〳LessThan〵Item_〳GreaterThan〵.UiString(),
                        Session?.CurrentUser);
                case ManagerFilterType.Commented:
                    return new IsEntityViewModelCommentedCriterion(
                        TagsManagerViewModel__Show_codes_with_comments.UiString(),
                        TagsManagerViewModel__Show_codes_without_comments.UiString());
            }
            return base.GetCriterionForManagerFilter(filterType);
        }

        /// <summary>
        /// Adds the project-wide tag filter criteria to the advanced filter.
        /// TagViewModel.CreateTagCriterionFilterViewModel is the factory that turns each criterion
        /// into a view model. This requires Session.Project to be set when it runs.
        /// </summary>
        protected override void AddItemsGlobalFilters()
        {
            ItemsAdvancedFilter.AddGlobalFilterCriteria(
                Session.Project.TagFilter,
                TagViewModel.CreateTagCriterionFilterViewModel);
        }

        /// <summary>
        /// The group search box filters tag group view models by name.
        /// </summary>
        protected override FilterCriterionViewModel CreateSearchForGroupsCriterion() => new TagGroupViewModelNameCriterion(Global__Search_Code_Groups.UiString());


        #region Retrivals        

        #region Commands

        /// <summary>
        /// CLR wrapper over the dependency property, so bindings and code read and write the same
        /// stored command.
        /// </summary>
        public PropertyObserverCommand OpenRetrievalToolCommand
        {
            get { return (PropertyObserverCommand)GetValue(OpenRetrievalToolCommandProperty); }
            set { SetValue(OpenRetrievalToolCommandProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for OpenRetrievalToolCommand.  This enables animation, styling, binding, etc...
        /// </summary>
        public static readonly DependencyProperty OpenRetrievalToolCommandProperty;


        /// <summary>
        /// Enabled only when the current selection, or all tags when nothing is selected, has
        /// textual content. isAISummary keeps its default of false for retrieval.
        /// </summary>
        private void OpenRetrievalToolCommand_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
        {

            e.CanExecute = CheckTagsOrTagGroupsForTextualContent();
        }

        /// <summary>
        /// Falls back to DirectRetrieval when the command parameter is null or not a
        /// RetrievalCategory, for example when the command is invoked without a parameter.
        /// </summary>
        private void OpenRetrievalToolCommand_Execute(object? sender, ObserverCommand.ExecuteEventArgs e)
        {
            RetrievalCategory category = RetrievalCategory.DirectRetrieval;
            if (e.Parameter is RetrievalCategory retrievalCategory)
            {
                category = retrievalCategory;
            }

            ProcessTool(
                (tags, groups, folders) =>
                {
                    InteractionService.OpenRetrivalTool(tags, groups, folders, category);
                });
        }

        /// <summary>
        /// Narrows the selection to entries with text quotations and then calls toolfunction with
        /// three lists (tags, groups, folders), of which at most two are non-empty. Item selection
        /// takes precedence over group selection. When items or groups are selected but nothing
        /// survives filtering, toolfunction is not called at all. With no selection, it is called
        /// with three empty lists.
        /// </summary>
        private void ProcessTool(Action<List<Tag>, List<TagGroup>, List<Folder>> toolfunction, bool isAISummary = false)
        {
            if (HasSelection())
            {
                // The text filter runs over GetAllSelectedTags, which may include more than the
                // directly selected tag items. Its result is used twice below: intersected with
                // the direct selection, and matched against folder contents.
                var filteredTags = CommonCommands.DetermineTagsWithTextQuotations(GetAllSelectedTags(), isAISummary);

                // A set gives constant-time lookups for the intersection below. A tag selected
                // twice counts once.
                HashSet<Tag> selectedTags = new HashSet<Tag>();

                foreach (var tag in SelectedItems.OfType<TagViewModel>().Select(vm => vm.Tag))
                {
                    selectedTags.Add(tag);
                }

                // Keeps only text-bearing tags that were themselves selected. If the filter
                // returned null, this stays null through the ?. chain.
                var filteredTagsInSelection = filteredTags
                    ?.Where(t => selectedTags.Contains(t))
                    .ToList();

                var filteredFolders = SelectedFolders.Select(f => f.Folder).ToList();

                // A null filter result becomes an empty set, so no folder can match and the folder
                // check below never dereferences null.
                HashSet<Tag> textTagSet = new HashSet<Tag>(filteredTags ?? new List<Tag>());
                // A selected folder is kept when at least one tag collected from it (through
                // CollectEntities) is in the text-bearing set. For example, a folder holding tags
                // {T1, T2}, where only T2 has text, is kept.
                var filteredFoldersWithTagIntersection = filteredFolders?
                    .Where(
                        folder => FolderEntityHelper.CollectEntities<Tag>(folder).Any(tag => textTagSet.Contains(tag))
                    )
                    .ToList();

                // Calls toolfunction only when either list has something. For example, selected
                // tags with no text and no qualifying folders produce no call. Null tags become an
                // empty list, while the folder list is passed as built.
                if (!filteredTagsInSelection.IsNullOrEmpty() || !filteredFoldersWithTagIntersection.IsNullOrEmpty())
                    toolfunction(
                        filteredTagsInSelection ?? new List<Tag>(),
                        new List<TagGroup>(),
                        filteredFoldersWithTagIntersection);
            }
            else if (HasGroupSelection())
            {
                // Runs only when no items are selected. Groups are filtered by text quotations
                // with the same isAISummary flag, and the tag and folder lists passed on are
                // empty.
                var filteredTagGroups = CommonCommands
                    .DetermineTagGroupsWithTextQuotations(SelectedTagGroups?.ToList(), isAISummary);

                if (!filteredTagGroups.IsNullOrEmpty())
                    toolfunction(
                        new List<Tag>(),
                        filteredTagGroups,
                        new List<Folder>());
            }
            else
            {
                // With nothing selected, toolfunction gets three empty lists and decides for
                // itself what that means.
                toolfunction(
                    new List<Tag>(),
                    new List<TagGroup>(),
                    new List<Folder>());
            }
        }

        /// <summary>
        /// Follows the same precedence as ProcessTool and returns true when at least one candidate
        /// has text quotations. A null filter result is treated as none. With no selection it
        /// checks every tag from GetTags, while ProcessTool in that case calls toolfunction with
        /// empty lists.
        /// </summary>
        private bool CheckTagsOrTagGroupsForTextualContent(bool isAISummary = false)
        {
            if (HasSelection())
            {
                var filteredTags = CommonCommands.DetermineTagsWithTextQuotations(GetAllSelectedTags(), isAISummary);
                if (filteredTags == null)
                {
                    return false;
                }
                return filteredTags.Any();
            }
            if (HasGroupSelection())
            {
                // The group branch returns its own answer and never falls through to the all-tags
                // check, even when the selected groups have no text.
                var fileteredTagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(SelectedTagGroups?.ToList(), isAISummary);
                if (fileteredTagGroups == null)
                {
                    return false;
                }
                return fileteredTagGroups.Any();
            }
            // GetTags()?.ToList() passes null to the filter when GetTags returns null. A null
            // result from the filter then makes this method return false.
            var fileteredTag = CommonCommands.DetermineTagsWithTextQuotations(GetTags()?.ToList(), isAISummary);
            if (fileteredTag == null)
            {
                return false;
            }
            return fileteredTag.Any();
        }

        #endregion

        #endregion

    }
}
