using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Tags;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Custom;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Resources;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using ValidationResult = RENVETIX.ElsaTia.Model.BusinessModel.ValidationResult;
namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    #region

    using TagHelper = Tags.TagHelper;

    #endregion

    /// <summary>
    /// Supplies the Tag-specific overrides for the base entity menu: the entity type, the project's
    /// root codes, duplication, retrieval and AI tools, and both menu layouts.
    /// </summary>
    public class TagContextMenu : EntityContextMenu
    {
        public TagContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items, IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters)
            : base(session, uiService, items, secondaryItems, parameters)
        {
        }

        #region Abstract Members

        protected override EntityType ItemEntityType => EntityType.Tag;

        /// <summary>
        /// Only top-level tags (Parent == null) count as project entities here, so subcodes are
        /// excluded. If the project has no tag collection, this yields null instead of an empty
        /// list.
        /// </summary>
        protected override List<Entity> ProjectEntities =>
            Session.Project.Tags?.Where(m => m.Parent == null).Cast<Entity>().ToList();

        protected override ScopeClassification GetScopeClassification => ScopeClassification.Tag;

        /// <summary>
        /// Starts with the selected tags. If nothing is selected and getAll is set, it falls back
        /// to every top-level tag. It then lets DetermineTagsWithTextQuotations filter that set,
        /// and reports whether anything is left. OpenRetrievalTool follows the same path with
        /// isAISummary fixed to false, so the two should stay in step.
        /// </summary>
        protected override bool HasAnyText(bool getAll, bool isAISummary)
        {
            List<Tag> items = CheckIfAnySelected()?.OfType<Tag>().ToList();
            // The `?.Any() != true` test is true both when the selection is null and when it is
            // empty, so either case triggers the fallback.
            if (items?.Any() != true && getAll)
            {
                items = Session.Project.Tags?.Where(tag => tag.Parent == null).ToList();
            }

            items = CommonCommands.DetermineTagsWithTextQuotations(items, isAISummary);
            return items != null && items.Any();
        }

        /// <summary>
        /// getAll is ignored here, so word-frequency tools always work on the current selection
        /// only.
        /// </summary>
        protected override List<Entity> GetWordCruncherEntities(bool getAll) => CheckIfAnySelected();

        protected override UiString DuplicateSelected => UiStrings.Global__Duplicate_Codes.UiString();

        protected override UiString SelectedDuplicated => UiStrings.Global__Selected_Codes_Duplicated.UiString();

        /// <summary>
        /// The base commands are created first, then the code-specific ones. Commands built with a
        /// single delegate get no CanExecute check here, so the menu's Allow* properties are what
        /// keep them from being offered for unsuitable selections.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            CreateCodesCommand = new GenericCommand(CreateCodes_Execute);
            CreateFreeCodesCommand = new GenericCommand(CreateFreeCodes_Execute);
            CreateCodeCategoryWithSelectionCommand = new GenericCommand(CreateCodeCategoryWithSelection_Execute);
            // The smart-code and global-filter commands are gated by the base
            // SelectAnyCommand_CanExecute; merging uses its own check, MergeCodes_CanExecute.
            CreateSmartCodeCommand = new GenericCommand(SelectAnyCommand_CanExecute, CreateSmartCode_Execute);
            EditSmartCodeCommand = new GenericCommand(EditSmartCodeCommand_Execute);
            SetGlobalQuotationFilterCommand = new GenericCommand(SelectAnyCommand_CanExecute,SetGlobalQuotationFilterCommand_Execute);
            ClearGlobalQuotationFilterCommand = new GenericCommand(ClearGlobalQuotationFilterCommand_Execute);
            MergeCodesCommand = new GenericCommand(MergeCodes_CanExecute, MergeCodes_Execute);
            SplitCodeCommand = new GenericCommand(SplitCode_Execute);
            ConvertToCodeCategoryCommand = new GenericCommand(ConvertToCodeCategory_Execute);
            CreateSmartCodeSnapshotCommand = new GenericCommand(CreateSmartCodeSnapshotCommand_Execute);
        }

        /// <summary>
        /// Opens the code manager with the current selection passed as the entities to show.
        /// </summary>
        protected override void OpenManagerCommand_Execute()
        {
            var parameters = new OpenManagerService.Parameters
            {
                Entities = CheckIfAnySelected()
            };
            // The explicit cast requires Session to be a ProjectSession at runtime; otherwise it
            // throws InvalidCastException.
            OpenTagsManagerService.Execute(((ProjectSession) Session), parameters);
        }

        protected override void OpenNewGroupService(List<Entity> entities) => OpenNewGroup(Session, UiService, entities);

        protected override Folder GetParentFolderForNewFolder() => Session.Project.TagFolder;

        protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
            => RemoveFromGroup(Session, UiService, items, groups);

        /// <summary>
        /// Uses the same selection-or-all-top-level rule as HasAnyText. The tool opens only if at
        /// least one tag survives the text-quotation filter; otherwise the call does nothing. No
        /// tag groups are passed.
        /// </summary>
        protected override void OpenRetrievalTool(RetrievalCategory category, bool getAll, IPrimaryRegion region)
        {
            List<Tag> items = CheckIfAnySelected()?.OfType<Tag>().ToList();
            if (items?.Any() != true && getAll)
            {
                items = Session.Project.Tags?.Where(tag => tag.Parent == null).ToList();
            }

            items = CommonCommands.DetermineTagsWithTextQuotations(items, false);
            if (items != null && items.Any())
            {
                RetrievalToolService.Execute(Session, items, new List<TagGroup>(), region, category, UiService);
            }
        }

        /// <summary>
        /// With getAll, the AI summary opens with no source entities at all. Otherwise only
        /// selected tags that pass the AI-summary text filter are passed. Unlike HasAnyText, an
        /// empty selection does not fall back to the project's top-level tags here.
        /// </summary>
        protected override void OpenAISummary(bool getAll)
        {
            if (getAll)
            {
                OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, null, null, null,AISourceMode.None);
                return;
            }

            var items = CheckIfAnySelected()?.OfType<Tag>().ToList();
            var entities = CommonCommands.DetermineTagsWithTextQuotations(items, true)?.ToList();
            if (entities != null && entities.Any())
            {
                OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null, entities, null, null, AISourceMode.None);
            }
        }

        /// <summary>
        /// Duplicates one code per call and returns the first entity the action produces, or null
        /// when it produces none. A non-Tag entity becomes a null entry in the list, because of the
        /// `as` cast.
        /// </summary>
        protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit) {
            var action = new DuplicateCodesAction(Session, new List<Tag> {selectedEntity as Tag});
            return action.Execute(workUnit)?.FirstOrDefault();
        }
        
        protected override bool DuplicateCommand_CanExecute() => DuplicateCanExecute();

        #endregion

        #region New Group From Selection

        /// <summary>
        /// Entities that are not Tags are dropped by OfType before the new group is created from
        /// the rest.
        /// </summary>
        public static void OpenNewGroup(ProjectUiSession session, IUiService service, List<Entity> entities)
        {
            NewGroupService<TagGroup, Tag>.Execute(session,
                new NewGroupService<TagGroup, Tag>.Parameters<Tag>(entities.OfType<Tag>(), service));
        }

        #endregion

        #region Remove From Code Group

        /// <summary>
        /// Builds a map from each chosen group to the selected codes that are explicit entries of
        /// that group. For example, groups A{t1,t2} and B{t3} with selection t1,t3 give A→[t1] and
        /// B→[t3]. A group with no overlap is left out. Every entry in groups must be a TagGroup
        /// and every item a Tag, or the cast and member access throw.
        /// </summary>
        public static void RemoveFromGroup(ProjectUiSession session, IUiService service, List<Entity> items, List<Entity> groups)
        {
            var mapping = new Dictionary<TagGroup, Tag[]>();
            foreach (Entity g in groups)
            {
                var codes = (g as TagGroup).ExplicitEntries.Intersect(items.Cast<Tag>().ToList()).ToArray();
                if (codes.Length != 0)
                    mapping[g as TagGroup] = codes;
            }

            // The singular or plural wording for all three headings depends on how many groups are
            // involved, not on how many codes.
            var heading = groups.Count == 1 ? UiStrings.Global__Remove_Code_from_Code_Group.UiString() : UiStrings.Global__Remove_Codes_from_Code_Group.UiString();
            var sourceHeading = groups.Count == 1 ? UiStrings.Global__Removing_Code_from_Code_Group.UiString() : UiStrings.Global__Removing_Codes_from_Code_Group.UiString();
            var resultHeading = groups.Count == 1 ? UiStrings.Global__Code_Removed_from_Code_Group.UiString() : UiStrings.Global__Codes_Removed_from_Code_Group.UiString();

            service.ExecuteWork(false, heading, sourceHeading, resultHeading,
                workUnit =>
                {
                    // Each group gets its own remove action, but all of them share one work unit.
                    // The outcome is reported as Success without checking what the actions did.
                    foreach (var kvp in mapping)
                    {
                        var action = new RemoveTagsFromTagGroupAction(session,
                            kvp.Key) {Items = kvp.Value};
                        action.Execute(workUnit);
                    }
                    return WorkUnit.WorkOutcome.Success;
                });
        }

        #endregion

        #region Create Codes

        /// <summary>
        /// Used as the prompt delegate for TagHelper.AddCodes. With no parent, it asks for free
        /// codes. With a parent, it uses the add-codes dialog and passes int.MaxValue as the last
        /// argument.
        /// </summary>
        private string[] PromptEnterCodes(IValidationService validationService, Tag parentTag)
        {
            return parentTag == null
                ? CreateFreeCodesDialog.PromptCodes(UiService, validationService, parentTag)
                : CreateFreeCodesDialog.PromptAddCodes(UiService, validationService, parentTag, int.MaxValue);
        }

        private string[] PromptEnterFolders(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
            return CreateFreeCodesDialog.PromptFolders(UiService, validationService, null, parentTag);
        }

        private string[] PromptEnterSingleFolder(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
            return CreateFreeCodesDialog.PromptEnterSingleFolder(UiService, validationService, parentTag);
        }

        /// <summary>
        /// Prompt delegate used when creating a code category from the selection; the dialog's
        /// third argument is passed as null.
        /// </summary>
        private string[] PromptEnterSingleCategory(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
            return CreateFreeCodesDialog.PromptCategory(UiService, validationService, null, parentTag);
        }

        /// <summary>
        /// Prompt delegate used by CreateFreeCodes_Execute to ask for the names of new free codes.
        /// </summary>
        private string[] PromptEnterFreeCodes(CreateFreeCodesValidationService validationService, Tag parentTag)
        {
            return CreateFreeCodesDialog.PromptCodes(UiService, validationService, parentTag);
        }

        #endregion

        #region Create New Code

        public GenericCommand CreateCodesCommand { get; private set; }

        /// <summary>
        /// True only when exactly one item satisfies the predicate. That item must be a Category,
        /// or a Cascading code that is not smart and has no outgoing quotations.
        /// CreateCodes_Execute re-checks the same predicate, so both must change together. The
        /// predicate casts with `as Tag` and dereferences it, so it assumes the selection holds
        /// Tags.
        /// </summary>
        public bool AllowCreateCodes => CheckIfSingleSelected(tag =>
                                            (tag as Tag).EffectiveType == EffectiveType.Category ||
                                            ((tag as Tag).EffectiveType == EffectiveType.Cascading &&
                                             !(tag as Tag).IsSmart &&
                                             !(tag as Tag).OutgoingQuotations.Any())) !=
                                        null;

        private void CreateCodes_Execute()
        {
            var selectedTag = CheckIfSingleSelected(tag =>
                (tag as Tag).EffectiveType == EffectiveType.Category ||
                ((tag as Tag).EffectiveType == EffectiveType.Cascading &&
                 !(tag as Tag).IsSmart &&
                 !(tag as Tag).OutgoingQuotations.Any()));
            if (selectedTag != null)
            {
                // AddCodes is given PromptEnterCodes to collect names under selectedTag. Newly
                // added codes are shown only when some were created, and ShowEntities may be null.
                var addedTags = TagHelper.AddCodes(Session, UiService, selectedTag as Tag, PromptEnterCodes);
                if (addedTags != null && addedTags.Any())
                {
                    ShowEntities?.Invoke(addedTags, null);
                }
            }
        }


        #endregion

        #region Create New Code

        public GenericCommand CreateFreeCodesCommand { get; private set; }

        /// <summary>
        /// Creates codes with no parent, using the free-code prompt, and shows any that were
        /// created.
        /// </summary>
        private void CreateFreeCodes_Execute()
        {
            var tags = TagHelper.CreateCodes(Session, UiService, PromptEnterFreeCodes);
            if (tags != null && tags.Any())
            {
                ShowEntities?.Invoke(tags, null);
            }
        }

        #endregion

        #region Create Code Category With Selection

        public GenericCommand CreateCodeCategoryWithSelectionCommand { get; private set; }

        /// <summary>
        /// Offered only when the selection, after dropping smart codes, is non-empty, every
        /// remaining code is Cascading, and all of them share one parent. For example, t1 and t2
        /// under P with t3 under Q gives false. Smart codes are skipped instead of blocking the
        /// option.
        /// </summary>
        public bool AllowCreateCategory
        {
            get
            {
                var canAdd = false;
                var items = CheckIfAnySelected();
                if (items != null && items.Any())
                {
                    var tags = items.OfType<Tag>().Where(t => !t.IsSmart).ExceptNulls().ToList();
                    if (tags.Any())
                    {
                        var allAreCodeTags = tags.All(t => t.EffectiveType == EffectiveType.Cascading);
                        if (allAreCodeTags)
                        {
                            // The first tag's Parent is the reference. For top-level codes it is
                            // null, and the comparison still works because every other Parent must
                            // also be null.
                            var parent = tags.FirstOrDefault()?.Parent;
                            canAdd = !tags.Any(tag => tag.Parent != parent);
                        }
                    }
                }

                return canAdd;
            }
        }

        /// <summary>
        /// Collects the same non-smart, all-Cascading set as AllowCreateCategory and passes it to
        /// the category creation through closures.
        /// </summary>
        private void CreateCodeCategoryWithSelection_Execute()
        {
            List<Tag> tags;
            var items = CheckIfAnySelected();
            if (items != null && items.Any())
            {
                tags = items.OfType<Tag>().Where(t => !t.IsSmart).ExceptNulls().ToList();
                if (tags.Any())
                {
                    var allAreCodeTags = tags.All(t => t.EffectiveType == EffectiveType.Cascading);
                    if (allAreCodeTags)
                    {
                        // CreateCodes receives three delegates. The prompt asks for a single
                        // category name, the initializer prepares the create action with the
                        // selected tags, and the post-processor runs in the work unit with the
                        // created categories and the same tags.
                        var addedTags = TagHelper.CreateCodes(Session, UiService, PromptEnterSingleCategory,
                            action =>
                            {
                                TagHelper.CreateCategoryWithSelectionInitializer(Session, action, tags);
                            },
                            (wu, categories) =>
                            {
                                TagHelper.CreateCategoryWithSelectionPostProcessor(Session, wu, categories, tags);
                            });

                        if (addedTags != null && addedTags.Any())
                        {
                            ShowEntities?.Invoke(addedTags, null);
                        }
                    }
                }
            }
        }


        #endregion

        #region Create Smart Code

        public GenericCommand CreateSmartCodeCommand { get; private set; }

        /// <summary>
        /// Turns the selected codes into a smart-code query term. One code becomes a single
        /// elements term. Several codes become a union of one elements term per code; for example,
        /// A and B give Union(A, B).
        /// </summary>
        private void CreateSmartCode_Execute()
        {
            var items = CheckIfAnySelected();
            if (items != null && items.Any())
            {
                var tags = items.OfType<Tag>().ToList();
                if (!tags.Any())
                {
                    return;
                }
                // Non-Tag items are filtered out above, so at least one tag reaches this point and
                // term is always assigned before the dialog is created.
                TermComponent<Quotation> term = null;
                if (tags.Count == 1)
                {
                    // Create simple smart code
                    term = AtomicTerm<Quotation>.NewElementsTerm(tags[0]);
                }
                else
                {
                    var union = new UnionOperator<Quotation>();
                    var components = tags.Select(t => AtomicTerm<Quotation>.NewElementsTerm(t));
                    term = new Term<Quotation>(union, components);
                }

                var dialogClient = new CreateSmartCodeDialogClient(Session, term);
                // The dialog result is a nullable bool. GetValueOrDefault treats a null result as
                // false, so the smart code is created only when the dialog is confirmed and the
                // client reports itself valid.
                if (CreateDialog.Create(UiService, dialogClient).GetValueOrDefault() && dialogClient.IsValid)
                {
                    dialogClient.Execute(UiService);
                }
            }
        }

        #endregion

        #region Edit Smart Code

        public GenericCommand EditSmartCodeCommand { get; private set; }

        /// <summary>
        /// True only when exactly one selected item is a smart code. The same predicate drives the
        /// edit and snapshot handlers, and both items are added together in the menu.
        /// </summary>
        public bool SmartCodesSelected => CheckIfSingleSelected(m => (m as Tag).IsSmart) != null;

        /// <summary>
        /// Opens the smart-code editor for the single selected smart code, and does nothing when
        /// the selection does not match.
        /// </summary>
        private void EditSmartCodeCommand_Execute()
        {
            var smartCode = CheckIfSingleSelected(m => (m as Tag).IsSmart);
            if (smartCode != null)
            {
                var parameters = new DefaultOpenSmartCodeEditorService.Parameters
                {
                    SmartCode = smartCode as Tag,
                    IconPath = "UI/Commands/Codes/EditSmartCode".NlsNeutral()
                };
                DefaultOpenSmartCodeEditorService.Execute(Session, parameters);
            }
        }
        #endregion

        #region Merge Codes

        public GenericCommand MergeCodesCommand { get; private set; }

        /// <summary>
        /// Needs more than one selected item. A null selection makes `null &gt; 1` evaluate to
        /// false through lifted comparison.
        /// </summary>
        public bool AllowMergingCodes => CheckIfAnySelected()?.Count > 1;

        /// <summary>
        /// Besides needing more than one selected item, at least two of the selected tags must be
        /// mergeable according to SelectMergeCodeTargetDialog.DetermineMergableTags.
        /// </summary>
        private bool MergeCodes_CanExecute()
        {
            if (AllowMergingCodes)
            {
                var items = CheckIfAnySelected();
                if (items != null && items.Any())
                {
                    return SelectMergeCodeTargetDialog.DetermineMergableTags(items.OfType<Tag>()).Count > 1;
                }
            }
            // Reached when AllowMergingCodes is false, so the command is disabled in that case.
            return AllowMergingCodes;
        }

        /// <summary>
        /// Sorts the mergeable tags by name and asks the user for the merge target. It then removes
        /// the target from the list, so the remaining tags are the sources. For example, a
        /// selection of C, A, B gives [A, B, C]; picking B merges A and C into B. It stops if the
        /// dialog returns null, if no sources remain, or if validation fails.
        /// </summary>
        private void MergeCodes_Execute()
        {
            var items = CheckIfAnySelected();
            if (items != null && items.Any())
            {
                var tags = SelectMergeCodeTargetDialog.DetermineMergableTags(items.OfType<Tag>());
                if (!tags.Any())
                {
                    return;
                }

                var tagList = tags.OrderBy(t => t.Name).ToList();
                var mergeParameter = PromtMergeTarget(tagList);
                if (mergeParameter == null)
                {
                    return;
                }

                tagList.Remove(mergeParameter.SelectedTag);
                if (!tagList.Any())
                {
                    return;
                }

                var action = new MergeCodesAction(Session, mergeParameter, tagList);
                // Validation runs before any work starts. Conflicts are shown to the user and the
                // merge is abandoned, so the project is not changed.
                if (!action.IsValid())
                {
                    ShowValidationErrors(action.GetValidationResults());
                    return;
                }
                UiService.ExecuteWork(false, UiStrings.Global__Merge_Codes.UiString(), workUnit =>
                {
                    action.Execute(workUnit);
                    return WorkUnit.WorkOutcome.Success;
                });
            }
        }

        /// <summary>
        /// Returns null when ConfigureCodeMerge returns null, which makes MergeCodes_Execute stop
        /// without merging.
        /// </summary>
        private MergeParameters PromtMergeTarget(List<Tag> tags)
        {
            var mp = SelectMergeCodeTargetDialog.ConfigureCodeMerge(tags, UiService);
            if (mp == null)
            {
                return null;
            }

            return mp;
        }

        /// <summary>
        /// A single result is formatted only when it is a TagUsedInQueryError; any other single
        /// result leaves the message as UiString.Null. Two or more results, and also zero results,
        /// go through the else branch. There, smart-code names and code names are collected without
        /// duplicates and each list is joined with newlines. For example, errors (S1,c1) and
        /// (S2,c1) give "S1\nS2" and "c1". The results sequence is enumerated more than once.
        /// </summary>
        private void ShowValidationErrors(IEnumerable<ValidationResult> results)
        {
            UiString message = UiString.Null;
            if (results.Count() == 1)
            {
                if (results.First() is TagUsedInQueryError error)
                {
                    message = UiStrings.TagContextMenu__The_smart_code_〳0〵_depends_on_the_code_〳1〵.UiString();
                    message =
                        string.Format((string)message, error.SuperCodeName, error.CodeName).UiString();
                }
            }
            else
            {
                var superCodeList = new List<string>();
                var codeList = new List<string>();
                foreach (var error in results)
                {
                    if (error is TagUsedInQueryError queryError)
                    {
                        if (!superCodeList.Contains(queryError.SuperCodeName))
                        {
                            superCodeList.Add(queryError.SuperCodeName);
                        }
                        if (!codeList.Contains(queryError.CodeName))
                        {
                            codeList.Add(queryError.CodeName);
                        }
                    }
                }

                var smartCodes = string.Join(Environment.NewLine, superCodeList);
                var subCodes = string.Join(Environment.NewLine, codeList);
                message = UiStrings.TagContextMenu__The_smart_codes_〳0〵_depend_on_the_code_〳1〵.UiString();
                message =
                    string.Format((string)message, smartCodes, subCodes).UiString();
            }

            UiService.Inform(message, UiStrings.Global__Merge_Conflict_Detected.UiString());
        }

        #endregion

        #region Split Code

        public GenericCommand SplitCodeCommand { get; private set; }

        /// <summary>
        /// The type pattern rejects a null or non-Tag selection. CodeCanBeSplit then allows
        /// non-smart codes that are Cascading or Derived.
        /// </summary>
        public bool AllowCodeSplit =>
            CheckIfSingleSelected() is Tag selectedTag && CodeCanBeSplit(selectedTag);

        private void SplitCode_Execute()
        {
            if (CheckIfSingleSelected() is Tag selectedTag && CodeCanBeSplit(selectedTag))
            {
                SplitCodeService.Execute(Session, selectedTag, UiService);
            }
        }

        /// <summary>
        /// Split is allowed for Cascading and Derived codes, while conversion to a category,
        /// further down, allows only Cascading ones.
        /// </summary>
        private bool CodeCanBeSplit(Tag tag)
        {
            if (tag == null)
            {
                return false;
            }

            if (tag.IsSmart)
            {
                return false;
            }

            return tag.EffectiveType == EffectiveType.Cascading || tag.EffectiveType == EffectiveType.Derived;
        }

        #endregion

        #region Convert into Code Category

        public GenericCommand ConvertToCodeCategoryCommand { get; private set; }

        public bool AllowConvertToCodeCategory
            => CheckIfSingleSelected() is Tag selectedTag && CodeCanBeConverted(selectedTag);

        private void ConvertToCodeCategory_Execute()
        {
            if (CheckIfSingleSelected() is Tag selectedTag && CodeCanBeConverted(selectedTag))
            {
                ConvertCodeToCodeCategoryService.Execute(Session, selectedTag, UiService);
            }
        }

        /// <summary>
        /// Only non-smart Cascading codes can be turned into a code category; Derived codes are
        /// excluded, unlike for splitting.
        /// </summary>
        private bool CodeCanBeConverted(Tag tag)
        {
            if (tag == null)
            {
                return false;
            }

            if (tag.IsSmart)
            {
                return false;
            }

            return tag.EffectiveType == EffectiveType.Cascading;
        }

        #endregion

        #region Duplicate codes

        /// <summary>
        /// Calls Any() directly on the selection result, with no null check.
        /// </summary>
        private bool CanDuplicateCode => CheckIfAnySelected().Any();

        /// <summary>
        /// Duplication is disabled whenever the project's MediaPortal flag bit is set, whatever the
        /// selection.
        /// </summary>
        private bool DuplicateCanExecute()
        {
            if ((Session.Project.ProjectFlags & Project.ProjectFlagsEnum.MediaPortal) != 0)
                return false;

            return CanDuplicateCode;
        }

        #endregion

        #region Set/Remove quotation filter

        public GenericCommand SetGlobalQuotationFilterCommand { get; private set; }

        /// <summary>
        /// Applies a global quotation filter built from the selected Tags and always combines them
        /// with OrOperator. The work runs transactionless, and the not-possible message is passed
        /// for the case where the filter cannot be set.
        /// </summary>
        private void SetGlobalQuotationFilterCommand_Execute()
        {
            List<Entity> items = CheckIfAnySelected();

            if (items?.Any() == true)
            {
                GlobalFilterAction.SimpleOperator readMode = GlobalFilterAction.SimpleOperator.OrOperator;
                var action = new SetQuotationFilterAction(Session,
                                                          items.OfType<Tag>(), readMode);

                UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Quotation_Filter.UiString(),
                                                     UiString.Null, UiString.Null,
                                                     UiStrings.Global__Global_Quotation_Filter_Not_Possible.UiString(),
                                                     wu => {
                                                         action.Execute(wu);
                                                         return WorkUnit.WorkOutcome.Success;
                                                     });
            }
        }


        public GenericCommand ClearGlobalQuotationFilterCommand { get; private set; }

        /// <summary>
        /// Has no selection gate, so the filter can be cleared from any code menu. It runs
        /// transactionless, like setting the filter.
        /// </summary>
        private void ClearGlobalQuotationFilterCommand_Execute()
        {
            var action = new ClearQuotationFilterAction(Session);
            UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Quotation_Filter.UiString(),
                                                 UiString.Null, UiString.Null,
                                                 UiStrings.Global__Clear_Global_Quotation_Filter_Not_Possible.UiString(),
                                                 wu => {
                                                     action.Execute(wu);
                                                     return WorkUnit.WorkOutcome.Success;
                                                 });
        }
        #endregion

        #region Smart Code Snapshot

        public GenericCommand CreateSmartCodeSnapshotCommand { get; private set; }

       /// <summary>
       /// The IsSmart check is repeated after the `as` cast. The snapshot action is created inside
       /// the work unit, so it is built only when the work actually runs.
       /// </summary>
       private void CreateSmartCodeSnapshotCommand_Execute()
        {
            var smartCode = CheckIfSingleSelected(m => (m as Tag).IsSmart);
            if (smartCode != null)
            {
                var selectedTag = smartCode as Tag;
                if (selectedTag != null && selectedTag.IsSmart)
                {
                    UiService.ExecuteWork(false, UiStrings.TagsManagerViewModel__Create_Smart_Code_Snapshot.UiString(),
                        workUnit =>
                        {
                            var action = new CreateSmartCodeSnapshotAction(Session, selectedTag);
                            action.Execute(workUnit);
                            return WorkUnit.WorkOutcome.Success;
                        });
                }
            }
        }
        #endregion

        #region Get Standard Context Menu

        protected override ContextMenu GetStandardContextMenu()
        {
            var ctx = new ContextMenu();
            //Show quotations
            ctx.Items.Add(MenuItemHelper.ShowQuotationsMenuItem(ShowQuotationsCommand, (string)UiStrings.Global__Show_Quotations.UiString()));

            // Show in manager
            if (HasShowInManager)
            {
                ctx.Items.Add(MenuItemHelper.CodeShowInManagerMenuItem(OpenManagerCommand));
            }

            //Show in network
            ctx.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));

            // Open links
            Entity entity = HasLinksMenu;
            if (entity != null)
            {
                // LinksMenuItem adds its own entries to ctx directly instead of returning a single
                // item.
                MenuItemHelper.LinksMenuItem(ctx, Session, entity, true, UiService);
            }

            // Separator
            ctx.Items.Add(new Separator());

            // Edit comment
            ctx.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

            // Change color
            ctx.Items.Add(ChangeColorMenuItem());

            // Separator
            ctx.Items.Add(new Separator());

            // Create
            if (AllowCreateCodes)
            {
                ctx.Items.Add(MenuItemHelper.AddCodeMenuItem(CreateCodesCommand, (string)UiStrings.Global__Add_Code.UiString()));
            }

            // Create Code Group
            if (CanAddToGroup)
            {
                ctx.Items.Add(MenuItemHelper.NewCodeGroupMenuItem(CreateGroupFromSelectedCommand));
            }

            // Create Folder
            if (CanCreateFolderFromSelection)
            {
                ctx.Items.Add(MenuItemHelper.NewFolderFromSelectionMenuItem(NewFolderFromSelectionCommand));
            }

            // Create Code Category
            if (AllowCreateCategory)
            {
                ctx.Items.Add(MenuItemHelper.NewCategoryCodeFromSelectionMenuItem(CreateCodeCategoryWithSelectionCommand));
            }

            // Smart code
            ctx.Items.Add(MenuItemHelper.CreateSmartCodeMenuItem(CreateSmartCodeCommand));

            if (SmartCodesSelected)
            {
                ctx.Items.Add(MenuItemHelper.EditSmartCodeMenuItem(EditSmartCodeCommand));
                ctx.Items.Add(MenuItemHelper.CreateSnapshotMenuItem(CreateSmartCodeSnapshotCommand));
            }

            // Remove from Code Group
            if (CanRemoveFromGroup)
            {
                ctx.Items.Add(MenuItemHelper.RemoveFromCodeGroupMenuItem(RemoveFromGroupCommand));
            }

            // Separator
            ctx.Items.Add(new Separator());

            // Global quotation filter
            ctx.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalQuotationFilterCommand));
            ctx.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalQuotationFilterCommand));

            ctx.Items.Add(new Separator());

            // The restructuring items (merge, split, convert) are all optional. The trailing
            // separator is added only if at least one of them appeared, which avoids two
            // separators in a row.
            var separator = false;
            // Merge Codes
            if (AllowMergingCodes)
            {
                ctx.Items.Add(MenuItemHelper.MergeCodesMenuItem(MergeCodesCommand));
                separator = true;
            }

            // Split Code
            if (AllowCodeSplit)
            {
                ctx.Items.Add(MenuItemHelper.SplitCodeMenuItem(SplitCodeCommand));
                separator = true;
            }

            // Convert into Code Category
            if (AllowConvertToCodeCategory)
            {
                ctx.Items.Add(MenuItemHelper.SplitIntoSubcodesMenuItem(ConvertToCodeCategoryCommand));
                separator = true;
            }

            if (separator)
            {
                ctx.Items.Add(new Separator());
            }

            // Analysis Tools
            var analysisToolsMenu = MenuItemHelper.AnalysisMenuItem();
            // The co-occurrence command appears twice with different selection types. The option
            // for co-occurrence between the selected codes is added only when
            // HasOpenInCoocTableSync is true.
            if (HasOpenInCoocTableSync)
            {
                analysisToolsMenu.Items.Add(MenuItemHelper.ShowCooccurrencesBetweenSelectedCodesMenuItem(OpenInCoocTableCommand));
            }
            analysisToolsMenu.Items.Add(MenuItemHelper.ShowCooccurrencesMenuItem(OpenInCoocTableCommand, CodeCoocurrenceSelectionType.MatchingOnlyAsync));
            analysisToolsMenu.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand, false));
            analysisToolsMenu.Items.Add(new Separator());
            analysisToolsMenu.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand));
            analysisToolsMenu.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand));
            analysisToolsMenu.Items.Add(new Separator());
            analysisToolsMenu.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand));
            analysisToolsMenu.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand));
            analysisToolsMenu.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand));
            analysisToolsMenu.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand));
            analysisToolsMenu.Items.Add(new Separator());
            analysisToolsMenu.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand));
            // CanAISummary(false) checks only the current selection, so the summary item and its
            // separator are left out when no selected code qualifies.
            if (CanAISummary(false))
            {
                analysisToolsMenu.Items.Add(new Separator());
                analysisToolsMenu.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand));
            }
            ctx.Items.Add(analysisToolsMenu);

            ctx.Items.Add(new Separator());

            // Copy
            ctx.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));

            //Duplicate
            if (CanDuplicateCode)
                ctx.Items.Add(MenuItemHelper.DuplicateCodeMenuItem(DuplicateCommand));

            // Rename
            ctx.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

            // Delete
            UiString deleteText = UiStrings.Global__Delete.UiString();
            // When HasRemoveCoding is true, the delete item's text changes to make clear the code
            // is deleted from the whole project. It uses the same command either way.
            if (HasRemoveCoding)
            {
                deleteText = UiStrings.Global__Delete_from_Project.UiString();
            }
            ctx.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, (string)deleteText, DeleteDisabledReason));

            return ctx;
        }

        #endregion

        #region Get Generic Context Menu

        /// <summary>
        /// The menu for when no specific code is targeted. It always offers manager, folder,
        /// free-code and group creation. The analysis submenu appears only when the project has
        /// textual content, and its items are built with the extra true argument, unlike in the
        /// selection menu.
        /// </summary>
        protected override ContextMenu GetGenericContextMenu()
        {
            var ctx = new ContextMenu();

            // Open in manager
            ctx.Items.Add(MenuItemHelper.CodeShowInManagerMenuItem(OpenManagerCommand));

            // Separator
            ctx.Items.Add(new Separator());

            // Create Folder
            ctx.Items.Add(MenuItemHelper.AddFolderMenuItem(CreateFolderCommand, (string)UiStrings.Global__New_Folder.UiString()));

            // Create Tag
            ctx.Items.Add(MenuItemHelper.AddCodeMenuItem(CreateFreeCodesCommand, (string)UiStrings.Global__New_Codes.UiString()));

            // Create Tag Group
            ctx.Items.Add(MenuItemHelper.NewCodeGroupMenuItem(CreateNewGroupCommand, false, EntityType.Tag));

            if (HasTextualContent)
            {
                ctx.Items.Add(new Separator());

                // Analysis tools
                var analysisToolsMenu = MenuItemHelper.AnalysisMenuItem();
                analysisToolsMenu.Items.Add(MenuItemHelper.ShowCooccurrencesMenuItem(OpenInCoocTableCommand, CodeCoocurrenceSelectionType.AllAsync));
                analysisToolsMenu.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand, true));
                analysisToolsMenu.Items.Add(new Separator());
                analysisToolsMenu.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand, true));
                analysisToolsMenu.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand, true));
                analysisToolsMenu.Items.Add(new Separator());
                analysisToolsMenu.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand, true));
                analysisToolsMenu.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand, true));
                analysisToolsMenu.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand, true));
                analysisToolsMenu.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand, true));
                analysisToolsMenu.Items.Add(new Separator());
                analysisToolsMenu.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand, true));
                analysisToolsMenu.Items.Add(new Separator());
                analysisToolsMenu.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand, true));
                ctx.Items.Add(analysisToolsMenu);
            }

            return ctx;
        }

        #endregion

        #region Selection Commands

        /// <summary>
        /// The color menu item is bound to the selection at the moment the menu is built, so it
        /// recolors those targets even if the selection changes later.
        /// </summary>
        private ChooseColorMenuItem ChangeColorMenuItem()
        {
            var item = new ChooseColorMenuItem
            {
                Header = UiStrings.Global__Change_Color.UiString(),
                Targets = CheckIfAnySelected()
            };
            item.ProjectSession = Session;
            item.Icon = IconLoader.GetImage(Size.Small, "UI/Commands/Codes/SelectColor".NlsNeutral());
            return item;
        }

        #endregion
    }
}
