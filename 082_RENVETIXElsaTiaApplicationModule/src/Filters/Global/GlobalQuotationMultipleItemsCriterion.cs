using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Filters;
using RENVETIX.ElsaTia.UI.Filters.Global;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Filters.Global;

/// <summary>
/// Filters quotations by the codes they carry; the first string labels the "any" operator, the second
/// the "all" operator.
/// </summary>
public class GlobalQuotationMultipleItemsCriterion : GlobalViewModellMultipleItemsCriterion<Quotation>
{
    public GlobalQuotationMultipleItemsCriterion(MultipleItemsCriterion<Quotation> criterion) :
        base(criterion,
            EntityType.Quotation,
            UiStrings.Global__Filter_quotations_coded_with_Operator_any_Operator_of_the.UiString(),
            UiStrings.Global__Filter_quotations_coded_with_Operator_all_Operator_of_the.UiString())
    {
    }
}
