using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

/// <summary>
/// Raised when every hyperlink source is already linked to the target, so nothing new would be created.
/// </summary>
public class AllQuotationsLinkedValidationError : ValidationError
{
    public override UiString DefaultErrorText => UiStrings.AllQuotationsLinkedValidationError__All_sources_are_linked_to_the_target〳Period〵.UiString();
}
