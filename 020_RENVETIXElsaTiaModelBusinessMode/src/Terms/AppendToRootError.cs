/*
 * Validation error that AppendTermAfterAction adds when a parentless term cannot take the appended
 * items.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class AppendToRootError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.AppendToRootError__Arguments_cannot_be_appended_to_the_root_term〳Period〵.UiString();
    }
}
