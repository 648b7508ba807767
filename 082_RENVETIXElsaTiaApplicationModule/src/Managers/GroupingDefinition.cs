/*
 * Describes one way of grouping the report's entities. GroupingFunction selects the group entities
 * from the report's entities, and GroupingEntities, when it has entries, narrows that selection.
 * GroupByFunction maps each group entity to its member entities.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers;

public class GroupingDefinition
{
    public UiString Name
    {
        get;
    }

    public UiString ReportName
    {
        get;
    }

    public Func<Entity, List<Entity>> GroupByFunction
    {
        get;
    }

    public List<Entity> GroupingEntities
    {
        get;
        set;
    }

    public bool IsGroubByEnabled
    {
        get;
        set;
    }

    public Func<IReadOnlyCollection<Entity>, IReadOnlyCollection<Entity>> GroupingFunction
    {
        get;
    }

    public GroupingDefinition(UiString name, UiString reportName, Func<Entity, List<Entity>> groupByFunction, Func<IReadOnlyCollection<Entity>, IReadOnlyCollection<Entity>> groupingFunction)
    {
        Name = name;
        ReportName = reportName;
        GroupByFunction = groupByFunction;
        GroupingFunction = groupingFunction;
    }
}
