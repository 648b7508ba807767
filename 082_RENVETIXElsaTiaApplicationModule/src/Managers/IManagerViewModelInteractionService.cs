/*
 * Base contract for the UI side of manager view models. It covers running work, renaming,
 * comments, network views, reports, list grouping, creating groups, showing a selected item,
 * choosing Excel export columns, and reading items in their sorted all, selected or filtered
 * forms. It also covers reporting groups that were not deleted and selecting the contextual ribbon
 * tab. A second interface extends it with prompts for relation type names.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers
{
    public interface IManagerViewModelInteractionService
    {
        void Execute(ExecuteWorkInfo info);

        void Rename(RenameDialogClient client);

        void OpenNetworkView(IEnumerable<Entity> entities);

        void EditComment(Entity entity);

        void CreateAndOpenReport(ReportType reportType);

        IBasicUiService UiService { get; }

        void GroupItemsList(ListViewGrouping grouping);

        /// <summary>
        /// There are two CreateGroup overloads. This one works through a dialog client and returns
        /// an Entity. The next one groups the given entities and returns a Group.
        /// </summary>
        Entity CreateGroup(CreateGroupDialogClient client);

        Group CreateGroup(IEnumerable<Entity> entities);

        void ShowSelectedItem(Entity entity);

        /// <summary>
        /// Receives the item counts for the all, filtered and selected scopes, whether a global
        /// filter applies, and the set of default column keys as strings. It also receives a
        /// grouping label and a flag for whether grouping is enabled.
        /// </summary>
        ExcelExportDialogResult AskExportColumns(
            List<ExcelExportColumnDefinition> definitions,
            UiString title,
            int all, 
            int filtered, 
            int selected,
            bool hasGlobalFilter,
            HashSet<string> defaults,
            UiString groupingLabel,
            bool groupingEnabled
        );

        /// <summary>
        /// Each of these three getters returns a read-only collection already sorted: all items,
        /// selected items, or filtered items.
        /// </summary>
        IReadOnlyCollection<Entity> GetAllItemsSorted();

        IReadOnlyCollection<Entity> GetSelectedItemsSorted();

        IReadOnlyCollection<Entity> GetFilteredItemsSorted();

        void ReportNotDeletedGroups(List<Group> notDeleted);

        void SelectContextualRibbonTab();
    }

    /// <summary>
    /// Relation-type managers ask for names either from a naming rule or from an existing relation
    /// type.
    /// </summary>
    public interface IRelationTypeManagerViewModelInteractionService : IManagerViewModelInteractionService
    {
        string[] AskForRelationTypeNames(RelationTypeNamingRule namingRule);

        string[] AskForRelationTypeNames(RelationType existingRelationType);
    }
}
