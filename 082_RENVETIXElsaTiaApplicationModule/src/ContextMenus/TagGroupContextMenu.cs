/*
 * Builds the right-click menus and their commands for tag groups, filling in the hooks that
 * GroupContextMenu calls: which entity kind and scope to use, how to open managers and tools, and
 * how to duplicate a group. Most actions start from CheckIfAnySelected. HasAnyText and
 * OpenRetrievalTool fall back to every project tag group when nothing is selected and getAll is
 * set, then keep only groups that CommonCommands finds to have text quotations. CreateCommands
 * adds two global tag filter commands after the base commands, and both run through
 * UiService.ExecuteWorkTransactionless. GetStandardContextMenu and GetGenericContextMenu then lay
 * out the menu items, passing false or true respectively to the analysis entries.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Group = RENVETIX.ElsaTia.Model.CoreModel.Groups.Group;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus
{
    /// <summary>
    /// Tag-group variant of GroupContextMenu, whose members are tags; the overrides route group
    /// operations to tag-specific services and helpers.
    /// </summary>
    public class TagGroupContextMenu : GroupContextMenu
    {
        public TagGroupContextMenu(ProjectUiSession session, IUiService uiService, IReadOnlyCollection<Entity> items,
            IReadOnlyCollection<Entity> secondaryItems, CreateContextMenuService.Parameters parameters) :
            base(session, uiService, items, secondaryItems, parameters)
        {
        }

        /// <summary>
        /// These three overrides fix what the shared base logic works on: groups rather than single
        /// items, members of type Tag, and the code-group scope.
        /// </summary>
        protected override bool IsGroup => true;
        protected override EntityType ItemEntityType => EntityType.Tag;
        protected override ScopeClassification GetScopeClassification => ScopeClassification.CodeGroup;

        /// <summary>
        /// Tells whether any tag group in scope has text quotations, with isAISummary passed
        /// through to the filter. Selected groups are used first; only an empty or null selection
        /// with getAll true switches to all project tag groups. With no selection and getAll false,
        /// the null or empty list goes to the filter unchanged.
        /// </summary>
        protected override bool HasAnyText(bool getAll, bool isAISummary)
        {
            List<TagGroup> tagGroups = CheckIfAnySelected()?.OfType<TagGroup>().ToList();
            // The pattern matches both a null list and an empty one.
            if(tagGroups is not { Count: > 0 } && getAll)
                tagGroups = Session.Project.TagGroups?.ToList();

            var execView = CommonCommands.DetermineTagGroupsWithTextQuotations(tagGroups, isAISummary);
            // A null result from the filter also counts as no text.
            return execView is { Count: > 0 };
        }

        /// <summary>
        /// The getAll flag is ignored here, so word frequencies always work on the current
        /// selection.
        /// </summary>
        protected override List<Entity> GetWordCruncherEntities(bool getAll)
        {
            return CheckIfAnySelected();
        }

        protected override UiString DuplicateSelected => UiStrings.TagGroupContextMenu__Duplicate_Selected_Code_Groups.UiString();

        protected override UiString SelectedDuplicated => UiStrings.TagGroupContextMenu__Selected_Code_Groups_Duplicated.UiString();

        /// <summary>
        /// Yields null rather than an empty list when the project has no TagGroups collection.
        /// </summary>
        protected override List<Entity> ProjectEntities => Session.Project.TagGroups?.Cast<Entity>().ToList();

        /// <summary>
        /// Base commands are created first, then the filter commands are added. Setting the filter
        /// uses SelectAnyCommand_CanExecute, so it depends on a selection. Clearing has no
        /// can-execute check.
        /// </summary>
        protected override void CreateCommands()
        {
            base.CreateCommands();
            SetGlobalTagFilterCommand = new GenericCommand(SelectAnyCommand_CanExecute, SetGlobalTagFilterCommand_Execute);
            ClearGlobalTagFilterCommand = new GenericCommand(ClearGlobalTagFilterCommand_Execute);
        }

        /// <summary>
        /// Hands the current selection to the tag groups manager so it can open on those entities.
        /// </summary>
        protected override void OpenManagerCommand_Execute()
        {
            var p = new OpenManagerService.Parameters
            {
                Entities = CheckIfAnySelected(),
            };
            OpenTagGroupsManagerService.Execute(Session, p);
        }

        /// <summary>
        /// Creating a group is delegated to the same static helper that TagContextMenu exposes.
        /// </summary>
        protected override void OpenNewGroupService(List<Entity> entities)
        {
            TagContextMenu.OpenNewGroup(Session, UiService, entities);
        }

        /// <summary>
        /// Removal is likewise delegated to TagContextMenu's static helper with the session and UI
        /// service.
        /// </summary>
        protected override void RemoveFromGroup(List<Entity> items, List<Entity> groups)
        {
            TagContextMenu.RemoveFromGroup(Session, UiService, items, groups);
        }

        /// <summary>
        /// Uses the same selection-or-all fallback as HasAnyText, but filters with isAISummary
        /// false. If no group with text remains, no tool is opened.
        /// </summary>
        protected override void OpenRetrievalTool(RetrievalCategory category, bool getAll, IPrimaryRegion region)
        {
            List<TagGroup> tagGroups = CheckIfAnySelected()?.OfType<TagGroup>().ToList();
            if(tagGroups is not { Count: > 0 } && getAll)
                tagGroups = Session.Project.TagGroups?.ToList();

            tagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(tagGroups, false);
            if(tagGroups is not { Count: > 0 }) return;
            // Only groups feed the retrieval tool, so the tag list passed is empty.
            RetrievalToolService.Execute(Session, new List<Tag>(), tagGroups, region, category, UiService);
        }

        /// <summary>
        /// With getAll set, the summary tool gets no groups at all. Otherwise only the selected
        /// groups that have text for AI summaries are passed, and nothing opens if none remain.
        /// Both branches use AISourceMode.All.
        /// </summary>
        protected override void OpenAISummary(bool getAll)
        {
            if(getAll)
            {
                OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null,
                    null, null, null, AISourceMode.All);
            }
            else
            {
                // There is no fallback to all project groups here, because that case is handled by
                // the getAll branch above.
                List<TagGroup> tagGroups = CheckIfAnySelected()?.OfType<TagGroup>().ToList();
                tagGroups = CommonCommands.DetermineTagGroupsWithTextQuotations(tagGroups, true);
                if (tagGroups is not { Count: > 0 }) return;
                OpenAIToolService<AISummaryStrategy>.Execute(Session, null, null,
                    null, tagGroups, null, AISourceMode.All);
            }
        }

        /// <summary>
        /// Copies one selected group inside the caller's work unit. A non-Group entity becomes a
        /// null OriginalGroup through the as-cast. The copy, or null, is returned for the base
        /// duplicate logic.
        /// </summary>
        protected override Entity DuplicateAction(Entity selectedEntity, WorkUnit workUnit)
        {
            var duplicateTagGroupAction = new DuplicateTagGroupAction(Session)
            {
                OriginalGroup = selectedEntity as Group
            };
            var copy = duplicateTagGroupAction.Execute(workUnit);
            if(copy != null)
                return copy;
            return null;
        }

        #region SetGlobalFilterCommand

        public GenericCommand SetGlobalTagFilterCommand { get; private set; }

        /// <summary>
        /// Applies the selected tag groups as a global code filter.
        /// </summary>
        private void SetGlobalTagFilterCommand_Execute()
        {
            List<Entity> items = CheckIfAnySelected();
            // Does nothing when the selection is null or empty.
            if(items is { Count: > 0 })
            {
                // The selected groups are combined with the And operator.
                var globalFilterType = GlobalFilterAction.SimpleOperator.And;
                // Selected items that are not TagGroup are dropped from the filter set.
                var tagGroups = from item in items where item is TagGroup select item as TagGroup;
                var setTagFilterAction = new SetTagFilterAction(Session, tagGroups, globalFilterType);

                // Runs without a transaction, with the global code filter caption and a
                // not-possible message string. The lambda reports AllOk once the action's Execute
                // returns.
                UiService.ExecuteWorkTransactionless(false,
                    UiStrings.Global__Global_Code_Filter.UiString(),
                    UiString.Null, UiString.Null,
                    UiStrings.Global__Global_Code_Filter_Not_Possible.UiString(),
                    wu =>
                    {
                        setTagFilterAction.Execute(wu);
                        return WorkUnit.WorkOutcome.AllOk;
                    });
            }
        }

        public GenericCommand ClearGlobalTagFilterCommand { get; private set; }

        /// <summary>
        /// Clearing needs no selection and always runs the clear action the same way the set
        /// command runs its action.
        /// </summary>
        private void ClearGlobalTagFilterCommand_Execute()
        {
            var clearTagFilterAction = new ClearTagFilterAction(Session);
            UiService.ExecuteWorkTransactionless(false, UiStrings.Global__Global_Code_Filter.UiString(), 
                UiString.Null, UiString.Null, 
                UiStrings.Global__Clear_Global_Code_Filter_Not_Possible.UiString(), 
                wu =>
                {
                    clearTagFilterAction.Execute(wu);
                    return WorkUnit.WorkOutcome.AllOk;
                });
        }

        #endregion

        #region Standard & Generic Context Menus

        /// <summary>
        /// Builds the menu in separator-split blocks: navigation and links, comment, grouping,
        /// global filter, analysis, then copy, duplicate, rename and delete.
        /// </summary>
        protected override System.Windows.Controls.ContextMenu GetStandardContextMenu()
        {
            var contextMenu = new System.Windows.Controls.ContextMenu();

            // The manager entry appears only when HasShowInManager allows it.
            if (HasShowInManager)
                contextMenu.Items.Add(MenuItemHelper.CodeGroupShowInManagerMenuItem(OpenManagerCommand));

            contextMenu.Items.Add(MenuItemHelper.ShowInNetworkMenuItem(OpenNetworkViewCommand));
            contextMenu.Items.Add(MenuItemHelper.ShowQuotationsMenuItem(ShowQuotationsCommand, (string)UiStrings.Global__Show_Quotations.UiString()));
            var hasLinksContentMenu = HasLinksMenu;
            // LinksMenuItem adds its entries to contextMenu itself and only runs when HasLinksMenu
            // returned a value.
            if (hasLinksContentMenu != null)
            {
                MenuItemHelper.LinksMenuItem(contextMenu, Session, hasLinksContentMenu, true, UiService);
            }

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            contextMenu.Items.Add(MenuItemHelper.EditCommentMenuItem(EditItemCommentCommand));

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            // With CanAddToGroup the new group is built from the selection; otherwise an empty tag
            // group is offered.
            if (CanAddToGroup)
                contextMenu.Items.Add(MenuItemHelper.NewCodeGroupMenuItem(CreateGroupFromSelectedCommand));
            else
                contextMenu.Items.Add(MenuItemHelper.NewCodeGroupMenuItem(CreateNewGroupCommand, false, EntityType.Tag));

            contextMenu.Items.Add(MenuItemHelper.CreateSmartCodeGroupMenuItem(CreateSmartGroupFromSelectedGroupsCommand));
            // Editing and snapshotting only make sense when a smart group is selected.
            if (IsSmartGroupSelected)
            {
                contextMenu.Items.Add(MenuItemHelper.EditSmartCodeGroupMenuItem(EditSmartGroupCommand));
                contextMenu.Items.Add(MenuItemHelper.CreateSnapshotMenuItem(CreateSnapshotGroupCommand));
            }
            
            if(CanRemoveFromGroup)
                contextMenu.Items.Add(MenuItemHelper.RemoveFromCodeGroupMenuItem(RemoveFromGroupCommand));

            contextMenu.Items.Add(new System.Windows.Controls.Separator());
            contextMenu.Items.Add(MenuItemHelper.SetGlobalFilterMenuItem(SetGlobalTagFilterCommand));
            contextMenu.Items.Add(MenuItemHelper.RemoveGlobalFilterMenuItem(ClearGlobalTagFilterCommand));

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            // Text search, regular expression, named entity and sentiment entries all share
            // OpenRetrievalToolCommand. Every analysis entry here passes false.
            var analysisItem = MenuItemHelper.AnalysisMenuItem();
            analysisItem.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand, false));
            analysisItem.Items.Add(new System.Windows.Controls.Separator());
            analysisItem.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand, false));
            analysisItem.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand, false));
            analysisItem.Items.Add(new System.Windows.Controls.Separator());
            analysisItem.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand, false));
            analysisItem.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand, false));
            analysisItem.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand, false));
            analysisItem.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand, false));
            analysisItem.Items.Add(new System.Windows.Controls.Separator());
            analysisItem.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand, false));

            analysisItem.Items.Add(new System.Windows.Controls.Separator());
            analysisItem.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand, false));
            contextMenu.Items.Add(analysisItem);

            contextMenu.Items.Add(new System.Windows.Controls.Separator());

            contextMenu.Items.Add(MenuItemHelper.CopyMenuItem(CopyCommand));
            contextMenu.Items.Add(MenuItemHelper.DuplicateCodeGroupMenuItem(DuplicateCommand));
            contextMenu.Items.Add(MenuItemHelper.RenameMenuItem(RenameCommand));

            // The label becomes delete-from-project when HasRemoveCoding is set.
            // DeleteDisabledReason is passed along with it.
            var deleteText = UiStrings.Global__Delete.UiString();
            if(HasRemoveCoding)
                deleteText = UiStrings.Global__Delete_from_Project.UiString();
            
            contextMenu.Items.Add(MenuItemHelper.DeleteMenuItem(DeleteCommand, (string)deleteText, DeleteDisabledReason));

            return contextMenu;
        }

        /// <summary>
        /// Shorter menu with the manager and new-group entries. The analysis submenu appears only
        /// when HasTextualContent is true, and its entries pass true where the standard menu passes
        /// false.
        /// </summary>
        protected override System.Windows.Controls.ContextMenu GetGenericContextMenu()
        {
            var contextMenu = new System.Windows.Controls.ContextMenu();

            contextMenu.Items.Add(MenuItemHelper.CodeGroupShowInManagerMenuItem(OpenManagerCommand));
            contextMenu.Items.Add(new System.Windows.Controls.Separator());
            contextMenu.Items.Add(MenuItemHelper.NewCodeGroupMenuItem(CreateNewGroupCommand, false, EntityType.Tag));

            if (HasTextualContent)
            {
                contextMenu.Items.Add(new System.Windows.Controls.Separator());
                var analysisItem = MenuItemHelper.AnalysisMenuItem();
                analysisItem.Items.Add(MenuItemHelper.ShowCodeDocumentMenuItem(OpenInCodeDocumentTableCommand, true));
                analysisItem.Items.Add(new System.Windows.Controls.Separator());
                analysisItem.Items.Add(MenuItemHelper.TextSearchMenuItem(OpenRetrievalToolCommand, true));
                analysisItem.Items.Add(MenuItemHelper.RegularExpressionSearchMenuItem(OpenRetrievalToolCommand, true));
                analysisItem.Items.Add(new System.Windows.Controls.Separator());
                analysisItem.Items.Add(MenuItemHelper.NamedEntityRecognitionMenuItem(OpenRetrievalToolCommand, true));
                analysisItem.Items.Add(MenuItemHelper.SentimentAnalysisMenuItem(OpenRetrievalToolCommand, true));
                analysisItem.Items.Add(MenuItemHelper.ConceptsMenuItem(ConceptsCommand, true));
                analysisItem.Items.Add(MenuItemHelper.OpinionMiningMenuItem(OpinionMiningCommand, true));
                analysisItem.Items.Add(new System.Windows.Controls.Separator());
                analysisItem.Items.Add(MenuItemHelper.WordFrequenciesMenuItem(WordCruncherCommand, true));
                analysisItem.Items.Add(new System.Windows.Controls.Separator());
                analysisItem.Items.Add(MenuItemHelper.AISummariesMenuItem(OpenAISummaryCommand, true));
                contextMenu.Items.Add(analysisItem);
            }

            return contextMenu;
        }

        #endregion
    }
}
