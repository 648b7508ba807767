/*
 * Validation error whose default text is the localized message that the operator is incompatible.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class TermOperatorIncompatibleError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.TermOperatorIncompatibleError__Operator_is_incompatible.UiString();
    }
}
