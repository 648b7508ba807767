using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

/// <summary>
/// Raised when no relation type is given for the hyperlink.
/// </summary>
public class NoHyperLinkRelationValidationError : ValidationError
{
    public override UiString DefaultErrorText => UiStrings.NoHyperLinkRelationValidationError__No_relation_is_provided〳Period〵.UiString();
}
