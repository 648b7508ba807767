/*
 * Exposes a list's entities for reports in three scopes, all, selected and filtered, each with a
 * count and a sorted read-only collection, plus the scope filter, the entity type and the report
 * texts.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI.Filters;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.ElraVan;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Reports
{
    public interface IReportableEntityCollection
    {
        int AllItemsCount();
        IEnumerable<Entity> GetAllItems();
        IReadOnlyCollection<Entity> GetAllItemsSorted();

        int SelectedItemsCount();
        IReadOnlyCollection<Entity> GetSelectedItemsSorted();

        int FilteredItemsCount();
        IReadOnlyCollection<Entity> GetFilteredItemsSorted();

        FilterViewModel ScopeItemsFilter { get; }

        EntityType GetEntityType();

        AsposeReportTexts ReportTexts { get; set; }
    }
}
