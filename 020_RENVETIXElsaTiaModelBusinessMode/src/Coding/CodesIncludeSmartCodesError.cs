/*
 * Parameterless validation error whose default text is one fixed localized UiStrings resource,
 * keyed for a code set that contains smart codes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding;

public class CodesIncludeSmartCodesError : ValidationError
{
    #region methods

    public override RENVETIX.ElsaTia.Common.UiString DefaultErrorText
    {
        get
        {
            return UiStrings.CodesIncludeSmartCodesError__One_or_more_codes_are_smart_codes〳Period〵_Merge_is.UiString();
        }
    }
    #endregion methods
}
