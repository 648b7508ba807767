/*
 * Fills in the document-group specifics for the base service that opens a manager pane in the main
 * window. It says how to build a DocumentGroupsManager, which caption, icon and window option to
 * use, how to find a manager already open, and how to pass entities to it.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.DocumentGroups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    internal class OpenDocumentGroupsManagerServiceImplementation : OpenDocumentGroupsManagerService
    {
        #region Constructors

        public OpenDocumentGroupsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Each call builds a new manager bound to the current session.
        /// </summary>
        protected override object CreateManager(IStartupTimer startupTimer) =>
            new DocumentGroupsManager(Session);

        protected override UiString GetCaption() => UiStrings.Global__Document_Group_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Documents/DocumentGroupManager".NlsNeutral();

        /// <summary>
        /// Fixed to a new window, unlike the network-views service, which reads its option from a
        /// setting.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => WindowOpenOption.OpenInNewWindow;

        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            // Content that is not a GroupManager, or is null, yields null here, and the
            // null-conditional call below then skips it silently.
            var modulesManager = (primaryItem.Content as GroupManager);
            modulesManager?.ShowEntities(entities);
        }

        /// <summary>
        /// Reports complete merit whatever the parameters hold.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Complete);
        }

        /// <summary>
        /// Finds the first pane whose content is a DocumentGroupsManager. The result is null when
        /// no such pane is open.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi =>
            pi.Content is DocumentGroupsManager);

        #endregion Protected Methods
    }
}
