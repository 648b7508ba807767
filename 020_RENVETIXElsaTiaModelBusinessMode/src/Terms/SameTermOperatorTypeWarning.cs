/*
 * Validation warning whose default text is the localized message about the same operator type.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class SameTermOperatorTypeWarning : ValidationWarning
    {
        public override UiString DefaultErrorText => UiStrings.SameTermOperatorTypeWarning__Same_operator_type.UiString();
    }
}
