/*
 * Validation error whose default message, taken from the localized strings, says a link cannot be
 * reversed.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links;

public class LinkNotReversibleError: ValidationError
{
    public override UiString DefaultErrorText =>
        UiStrings.LinkNotReversibleError__The_link_cannot_be_reversed〳Period〵.UiString();
}
