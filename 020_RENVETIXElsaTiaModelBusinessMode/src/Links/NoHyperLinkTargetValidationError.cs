using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

/// <summary>
/// Raised when no quotation is given as the hyperlink target.
/// </summary>
public class NoHyperLinkTargetValidationError : ValidationError
{
    public override UiString DefaultErrorText => UiStrings.NoHyperLinkTargetValidationError__No_quotation_specified_as_hyperlink_target〳Period〵.UiString();
}
