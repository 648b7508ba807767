/*
 * Wraps a single-item criterion on memos for the global filter view, passing the Memo entity type
 * and one localized label for filtering memos in a group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;

public class GlobalMemoSingleItemCriterion : GlobalViewModelSingleItemCriterion<Memo>
{
    public GlobalMemoSingleItemCriterion(SingleItemCriterion<Memo> criterion) :
        base(criterion,
            EntityType.Memo,
            UiStrings.Global__Filter_memos_in_group_Item.UiString())
    {
    }
}
