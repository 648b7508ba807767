/*
 * Parameterless validation error that returns one fixed localized UiStrings resource as its
 * UiString default text.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding;

public class CannotMergeFoldersError : ValidationError
{
    public override RENVETIX.ElsaTia.Common.UiString DefaultErrorText
    {
        get { return UiStrings.CannotMergeFoldersError__Cannot_merge_folders〳Period〵.UiString(); }
    }
}
