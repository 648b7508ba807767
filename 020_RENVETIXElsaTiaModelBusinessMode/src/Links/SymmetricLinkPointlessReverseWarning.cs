/*
 * Validation warning whose localized text says symmetric links are immune to reversing;
 * ReverseLinkAction adds it without blocking the reversal.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links {
    public class SymmetricLinkPointlessReverseWarning : ValidationWarning {
        public override UiString DefaultErrorText {
            get {
                return UiStrings.SymmetricLinkPointlessReverseWarning__Symmetric_links_are_immune_to_reversing〳Period〵.UiString();
            }
        }
    }
}
