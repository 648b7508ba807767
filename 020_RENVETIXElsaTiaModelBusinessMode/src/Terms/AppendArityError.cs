/*
 * Validation error that AppendTermAfterAction adds when appended items would exceed a strict
 * operator arity.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Terms
{
    public class AppendArityError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.AppendArityError__Appending_arguments_is_not_permitted〳Period〵.UiString();
    }
}
