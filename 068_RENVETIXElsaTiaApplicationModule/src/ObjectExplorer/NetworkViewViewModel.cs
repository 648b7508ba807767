using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer
{
    /// <summary>
    /// Tree node of one network. It has no children; a double click opens the network and "show in
    /// manager" selects it in the network manager.
    /// </summary>
    public class NetworkViewViewModel : ObjectExplorerTreeViewModel
    {
        public NetworkViewViewModel(ObjectExplorerTreeViewModel parent, Entity entity)
            : base(parent, entity, false)
        {
            IsLeaf = true;
        }

        /// <summary>
        /// Null whenever the entity is not a network.
        /// </summary>
        public NetworkView NetworkView => Entity as NetworkView;

        protected override string GetIconPath() => "UI/Entities/Network".NlsNeutral();

        public override void PerformDoubleClickAction()
        {
            if (NetworkView is { } networkView)
            {
                DefaultNetworkViewActionService.Execute(GetSession(), new DefaultNetworkViewActionService.Parameters
                {
                    NetworkView = networkView,
                    UiService = Commands.UiService,
                    WasMouseInitiated = true
                });
            }
        }

        public override void OpenInManager()
        {
            OpenManager((session, parameters) => OpenNetworkViewsManagerService.Execute(session, parameters));
        }
    }
}
