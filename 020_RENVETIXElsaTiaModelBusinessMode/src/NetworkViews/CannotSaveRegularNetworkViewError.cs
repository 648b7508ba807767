/*
 * Validation error whose default text states that the network view is not an ad hoc network.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class CannotSaveRegularNetworkViewError : ValidationError
    {
        public override UiString DefaultErrorText => UiStrings.CannotSaveRegularNetworkViewError__This_is_not_an_ad_hoc_network〳Period〵.UiString();
    }
}
