/*
 * Validation error whose default localized text states that arguments cannot be appended to NOT
 * terms.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class AppendToComplementError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.AppendToComplementError__Arguments_cannot_be_appended_to_NOT_terms〳Period〵.UiString();
    }
}
