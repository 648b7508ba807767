/*
 * Code-behind for the network-view-groups ribbon templates loaded from markup. The manager-taking
 * constructor rejects a null manager and wraps it in a ribbon view model that the templates reach
 * through ViewModel.
 */
using System.Windows;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.ViewModels;
using RENVETIX.ElsaTia.Common;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.Services
{
    public partial class NetworkViewGroupsManagerRibbonTemplates : RibbonTemplateCollection
    {
        public NetworkViewGroupsManagerRibbonViewModel ViewModel { get; }

        /// <summary>
        /// This constructor leaves ViewModel null.
        /// </summary>
        public NetworkViewGroupsManagerRibbonTemplates()
        {
            InitializeComponent();
        }

        public NetworkViewGroupsManagerRibbonTemplates(NetworkViewGroupsManager manager)
        {
            Contract.RequiresNotNull(manager, "manager");
            // Set before InitializeComponent, so markup that reads ViewModel while loading already
            // finds it.
            ViewModel = new NetworkViewGroupsManagerRibbonViewModel(manager);
            InitializeComponent();
        }
    }
}
