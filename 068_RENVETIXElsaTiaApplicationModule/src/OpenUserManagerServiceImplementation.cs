/*
 * Fills in the user-manager specifics for the base service that opens a manager pane in the main
 * window. It builds a UserManager, gives its caption, icon and window option, finds an open
 * instance, and forwards entities through the manager's legacy view model.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Users;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Users;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    internal class OpenUserManagerServiceImplementation : OpenUserManagerService
    {
        #region Constructors

        public OpenUserManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Each call creates a new UserManager bound to the session.
        /// </summary>
        protected override object CreateManager(IStartupTimer startupTimer) =>
            new UserManager(Session);

        protected override UiString GetCaption() => UiStrings.Global__User_Manager.UiString();
        protected override string GetIconPath() => "UI/Commands/User/UserManager".NlsNeutral();
        /// <summary>
        /// Always opens in a new window.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => WindowOpenOption.OpenInNewWindow;

        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            // The content must be a Manager and its view model a LegacyManagerViewModel. If either
            // check fails, the entities are dropped without error.
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is LegacyManagerViewModel viewModel)
            {
                viewModel.ShowEntities(entities);
            }
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Complete merit for all parameters.
            return new ServiceMerit(ServiceMerit.MeritEnum.Complete);
        }

        /// <summary>
        /// Returns the first open pane whose content is a UserManager, or null.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi =>
            pi.Content is UserManager);

        #endregion Protected Methods
    }
}
