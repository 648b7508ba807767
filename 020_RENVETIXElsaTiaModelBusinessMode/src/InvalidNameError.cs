/*
 * A validation error whose default text is the localized message saying the name cannot be used.
 */
using RENVETIX.ElsaTia.I18N;
using static RENVETIX.ElsaTia.Common.UiStringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    public class InvalidNameError : ValidationError
    {
        public override Common.UiString DefaultErrorText => UiStrings.InvalidNameError__The_name_cannot_be_used〳Period〵.UiString();
    }
}
