/*
 * Validation error whose default text is one of two localized resources, picked by the flag given
 * at construction.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding;

public class CodeHasCodingsError : ValidationError
{
    private bool IsIndependent;

    public CodeHasCodingsError(bool isIndependent)
    {
        IsIndependent = isIndependent;
    }

    public override RENVETIX.ElsaTia.Common.UiString DefaultErrorText
    {
        get
        {
            // A true flag selects the resource keyed for codes that have codings. A false flag
            // selects the one keyed for subcodes.
            if (IsIndependent)
            {
                return UiStrings.Global__Categories_cannot_be_merged_with_codes_that_have_codings.UiString();
            }
            else
            {
                return UiStrings.Global__Categories_cannot_be_merged_with_subcodes.UiString();
            }
        }
    }
}
