/*
 * Wraps a single-item criterion on quotations for the global filter view, passing the Quotation
 * entity type and one localized label for filtering quotations in a group.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;

public class GlobalQuotationSingleItemCriterion : GlobalViewModelSingleItemCriterion<Quotation>
{
    public GlobalQuotationSingleItemCriterion(SingleItemCriterion<Quotation> criterion) :
        base(criterion,
            EntityType.Quotation,
            UiStrings.GlobalQuotationSingleItemCriterion__Filter_quotations_in_group_〳LessThan〵Item_〳GreaterThan〵.UiString())
    {
    }
}
