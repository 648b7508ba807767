/*
 * Fills in the network-view-group specifics for the base service that opens a manager pane in the
 * main window. It creates a NetworkViewGroupsManager, supplies its caption, icon and window
 * option, finds an open instance, and hands entities to it.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViewGroups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    internal class OpenNetworkViewGroupsManagerServiceImplementation : OpenNetworkViewGroupsManagerService
    {
        public OpenNetworkViewGroupsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        #region Protected Methods

        /// <summary>
        /// Builds a new manager on the current session each time.
        /// </summary>
        protected override object CreateManager(IStartupTimer startupTimer) =>
new NetworkViewGroupsManager(Session);

        protected override UiString GetCaption() => UiStrings.Global__Network_Group_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Networks/NetworkGroupManager".NlsNeutral();

        /// <summary>
        /// Network-view groups always open in a new window.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => WindowOpenOption.OpenInNewWindow;

        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            // Only GroupManager content gets the entities; other content turns into null and the
            // call is skipped.
            var modulesManager = (primaryItem.Content as GroupManager);
            modulesManager?.ShowEntities(entities);
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Complete merit is returned without looking at the parameters.
            return new ServiceMerit(ServiceMerit.MeritEnum.Complete);
        }

        /// <summary>
        /// Gives the first pane whose content is a NetworkViewGroupsManager, or null when none is
        /// open.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi =>
            pi.Content is NetworkViewGroupsManager);

        #endregion Protected Methods
    }
}
