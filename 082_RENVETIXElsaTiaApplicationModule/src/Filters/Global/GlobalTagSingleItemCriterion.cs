/*
 * Wraps a single-item criterion on tags for the global filter view, passing the Tag entity type
 * and one localized label for filtering codes in a group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;

public class GlobalTagSingleItemCriterion : GlobalViewModelSingleItemCriterion<Tag>
{
    public GlobalTagSingleItemCriterion(SingleItemCriterion<Tag> criterion) :
        base(criterion,
            EntityType.Tag,
            UiStrings.Global__Filter_codes_in_group_Item.UiString())
    {
    }
}
