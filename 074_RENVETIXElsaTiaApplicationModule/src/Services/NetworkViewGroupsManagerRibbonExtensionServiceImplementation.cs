/*
 * Adds the network-view-groups ribbon to a host. When the service runs, it passes the Parameters'
 * ViewModel as the manager for a new templates collection and adds it together with a new tab
 * collection.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.UI.Ribbons;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    internal class NetworkViewGroupsManagerRibbonExtensionServiceImplementation : NetworkViewGroupsManagerRibbonExtensionService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            parameters.AddRibonItems(new NetworkViewGroupsManagerRibbonTemplates(parameters.ViewModel), new NetworkViewGroupsManagerRibbonTabs());
        }
    }
}
