/*
 * Validation error saying that there are no items to link, with its localized default text.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

public class NothingToLinkError : ValidationError
{
    public override UiString DefaultErrorText => UiStrings.NothingToLinkError__No_items_for_linking.UiString();
}
