/*
 * Lets through only TItem items whose Entity is not in Exclusion, and applies to every type
 * assignable to TItem; its description text is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.UI.Filters;

public class ExclusionFilterCriterionViewModel<TItem, TEntity> : FilterCriterionViewModel where TItem : EntityViewModel<TEntity>
                                                                                          where TEntity : Entity
{
    public override bool AffectsType(Type type)
    {
        return typeof(TItem).IsAssignableFrom(type);
    }

    public override string GetDescriptionText()
    {
        return string.Empty;
    }

    public IReadOnlyCollection<TEntity> Exclusion { get; set; }

    protected internal override Predicate<Object> GetPredicate()
    {
        return DoFilterItem;
    }

    private bool DoFilterItem(Object obj)
    {
        // Objects of any other type are rejected, not passed through.
        if (obj is not TItem item)
            return false;

        // Exclusion has to be set before the predicate runs.
        return !Exclusion.Contains(item.Entity);
    }
}
