/*
 * Operations a manager view model hands to its host UI: running work, rename and create dialogs,
 * opening views, Excel export column selection, and reading list contents. Each manager-specific
 * interaction service extends this one with its own operations.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Folders;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ElraVan;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Lists;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers;

public interface IManagerViewModelInteractionService
{
    /// <summary>
    /// Runs the work described by the info object. How it is scheduled and shown is left to the
    /// implementation.
    /// </summary>
    void Execute(ExecuteWorkInfo info);

    /// <summary>
    /// Shows the rename dialog of the client; a null client shows nothing.
    /// </summary>
    void Rename(UI.Controls.Dialogs.RenameDialogClient client);

    void OpenNetworkView(IEnumerable<Entity> entities);

    void EditComment(Entity entity);

    void CreateAndOpenReport(ReportType reportType);

    IBasicUiService UiService { get; }

    void GroupItemsList(ListViewGrouping grouping);

    /// <summary>
    /// CreateGroup and CreateFolder take a dialog client and return the created entity.
    /// </summary>
    Entity CreateGroup(CreateGroupDialogClient client);

    Model.CoreModel.Folders.Folder CreateFolder(CreateFolderDialogClient client);

    /// <summary>
    /// Builds a smart group from the given entities, combined with the given default query
    /// operator.
    /// </summary>
    Model.CoreModel.Groups.Group CreateSmartGroup(IEnumerable<Entity> entities, DefaultQueryOperator defaultOperator);

    Model.CoreModel.Groups.Group CreateGroup(IEnumerable<Entity> entities);

    void ShowSelectedItem(Entity entity);

    /// <summary>
    /// Receives the column definitions, the item counts for the all, filtered and selected cases,
    /// whether a global filter is active, the set of default column keys and the grouping label and
    /// switch, and returns the user's choice.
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
        bool groupingEnabled);

    /// <summary>
    /// The three getters return list contents in the list's current sort order: all items, only the
    /// selection, or only the items that pass the filter.
    /// </summary>
    IReadOnlyCollection<Entity> GetAllItemsSorted();

    IReadOnlyCollection<Entity> GetSelectedItemsSorted();

    IReadOnlyCollection<Entity> GetFilteredItemsSorted();

    void ReportNotDeletedGroups(List<Model.CoreModel.Groups.Group> notDeleted);

    void SelectContextualRibbonTab();

    void EditSmartGroup(Model.CoreModel.Groups.Group group);

    void CreateSnapshot(Model.CoreModel.Groups.Group group);

    void ShowQuotations(Entity entity);

    void RefreshGroupsList();

    /// <summary>
    /// Property name used to sort the groups list.
    /// </summary>
    string GroupsActiveSortPropertyName { get; }
}
