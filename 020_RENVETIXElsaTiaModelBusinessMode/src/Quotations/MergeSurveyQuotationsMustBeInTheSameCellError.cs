/*
 * Validation error whose default text states that quotations in different cells cannot be merged.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
	public class MergeSurveyQuotationsMustBeInTheSameCellError : ValidationError
	{
		public override UiString DefaultErrorText =>
			UiStrings.MergeSurveyQuotationsMustBeInTheSameCellError__Quotations_in_different_cells_cannot_be_merged〳Period〵.UiString();
	}
}
