/*
 * Wraps a multiple-items criterion on memos for the global filter view. It passes the Memo entity
 * type and two localized labels, the first for the any-of-the-groups operator and the second for
 * the all-of-the-groups operator.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;

public class GlobalMemoMultipleItemsCriterion : GlobalViewModellMultipleItemsCriterion<Memo>
{
    public GlobalMemoMultipleItemsCriterion(MultipleItemsCriterion<Memo> criterion) :
        base(criterion,
            EntityType.Memo,
            UiStrings.Global__Filter_memos_in_Operator_any_Operator_of_the_groups.UiString(),
            UiStrings.Global__Filter_memos_in_Operator_all_Operator_of_the_groups.UiString())
    {
    }
}
