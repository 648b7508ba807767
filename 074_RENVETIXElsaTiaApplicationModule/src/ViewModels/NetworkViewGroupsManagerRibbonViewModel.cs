/*
 * Ribbon view model for a network view groups manager; the inherited command edits the selected
 * group only when it is a smart group.
 */
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Services;

using static RENVETIX.ElsaTia.Common.Contract;

using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors.ViewModels
{
    /// <summary>
    /// Implements the application actions for mananaging network view groups.
    /// </summary>
    public class NetworkViewGroupsManagerRibbonViewModel : GroupsManagerRibbonViewModel
    {
        #region * Constructors *

        /// <summary>
        /// The base constructor rejects a null manager.
        /// </summary>
        public NetworkViewGroupsManagerRibbonViewModel(NetworkViewGroupsManager manager) : base(manager) { }

        #endregion
    }
}
