/*
 * Validation error whose default text states that a quotation for the given location already
 * exists.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
	public class QuotationAlreadyExistsValidationError : ValidationError
	{
		public override UiString DefaultErrorText => UiStrings.QuotationAlreadyExistsValidationError__A_quotation_for_the_given_location_already_exists_in.UiString();
	}
}
