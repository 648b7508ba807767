/*
 * Validation error for an empty quotation location; its default text comes from the localized UI
 * strings.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Quotations
{
    public class EmptyLocationValidationError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.EmptyLocationValidationError__No_quotations_provided_for_empty_locations.UiString();
    }
}
