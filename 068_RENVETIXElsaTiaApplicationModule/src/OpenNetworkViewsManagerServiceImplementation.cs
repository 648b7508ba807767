/*
 * Fills in the network-views specifics for the base service that opens a manager pane in the main
 * window. It creates the NetworkViewsManager and names its multicore JIT profile, caption and
 * icon. It reads the window option from a stored setting and finds an open instance. Entity
 * display and selection display are forwarded to the manager's view model.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.NetworkViews;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    internal class OpenNetworkViewsManagerServiceImplementation : OpenNetworkViewsManagerService
    {
        #region Constructors

        public OpenNetworkViewsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        #endregion Constructors

        #region Protected Properties

        /// <summary>
        /// The profile name comes from the network manager's module name.
        /// </summary>
        protected override string MulticoreJitProfile => AppModuleNames.NetworkManager.NlsNeutral();

        #endregion Protected Properties

        #region Protected Methods

        protected override object CreateManager(IStartupTimer startupTimer) =>
            new NetworkViewsManager(Session);

        protected override UiString GetCaption() => UiStrings.Global__Network_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Networks/NetworkManager".NlsNeutral();

        protected override PrimaryItem GetOpenManagerItem() => Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi =>
            pi.Content is NetworkViewsManager);

        /// <summary>
        /// The stored integer is cast straight to WindowOpenOption. A number that matches no member
        /// does not throw; it becomes an unnamed enum value.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() =>
            (WindowOpenOption)Session.ApplicationSession.GetSetting<int>(NetworkViewsManager.OpenOptionSetting);

        protected override ServiceMerit InternalQueryMerit(Parameters parameters) =>
            new ServiceMerit(ServiceMerit.MeritEnum.Complete);

        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            // Two checks are needed: the content must be a Manager and its view model must be a
            // NetworkViewsManagerViewModel. If either fails, the request is dropped silently.
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is NetworkViewsManagerViewModel viewModel)
            {
                viewModel.ShowEntities(entities);
            }
        }

        protected override void ShowSelection(PrimaryItem primaryItem)
        {
            // Same two-step check as ShowEntities. Panes whose view model is of another type
            // ignore the selection request.
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is NetworkViewsManagerViewModel viewModel)
            {
                viewModel.ShowSelection();
            }
        }

        #endregion Protected Methods
    }
}
