using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

/// <summary>
/// Raised when no quotation is remembered as a hyperlink source.
/// </summary>
public class NoHyperLinkSourceValidationError : ValidationError
{
    public override UiString DefaultErrorText => UiStrings.NoHyperLinkSourceValidationError__No_quotation_specified_as_a_hyperlink_source〳Period〵.UiString();
}
