/*
 * Wraps a NetworkViewGroup model, exposes it as Group, and subscribes to its property changes as
 * soon as it is constructed.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.ViewModels;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Lists.ViewModel
{
    public class NetworkGroupViewModel : EntityViewModel<NetworkViewGroup>
    {
        public NetworkGroupViewModel(NetworkViewGroup networkViewGroup) : base(networkViewGroup)
        {
            RegisterForModelPropertyChanges();
        }

        public NetworkViewGroup Group => Model;
    }
}
