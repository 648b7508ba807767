/*
 * Wraps a multiple-items criterion on tags for the global filter view. It passes the Tag entity
 * type and two localized labels for codes, the first for the any-of-the-groups operator and the
 * second for the all-of-the-groups operator.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;

public class GlobalTagMultipleItemsCriterion : GlobalViewModellMultipleItemsCriterion<Tag>
{
    public GlobalTagMultipleItemsCriterion(MultipleItemsCriterion<Tag> criterion) :
        base(criterion,
            EntityType.Tag,
            UiStrings.Global__Filter_codes_in_Operator_any_Operator_of_the_groups.UiString(),
            UiStrings.Global__Filter_codes_in_Operator_all_Operator_of_the_groups.UiString())
    {
    }
}
