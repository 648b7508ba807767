/*
 * Connects the link manager window to the shared open-manager flow. It creates a LinkManager for
 * the session, finds an open one among the main window's primary items, and reads its open option
 * from an application setting. It also reports a High merit. Requests to show entities are
 * forwarded only when the manager uses a LegacyManagerViewModel; this class does not override
 * ShowSelection.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Common.Diagnostics;
    using Common.Services;
    using RENVETIX.ElsaTia.I18N;
    using Links;
    using Model.CoreModel;
    using UI;
    using UI.Services;

    internal class OpenLinksManagerServiceImplementation : OpenLinksManagerService
    {
        public OpenLinksManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        protected override object CreateManager(IStartupTimer startupTimer) => new LinkManager(this.Session);

        protected override UiString GetCaption() => UiStrings.Global__Link_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Links/LinkManager".NlsNeutral();

        /// <summary>
        /// Returns null when no LinkManager is among the primary items; if several match, only the
        /// first is used.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => this.Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => pi.Content is LinkManager);

        /// <summary>
        /// The option is read from the application setting on every call and cast straight to
        /// WindowOpenOption.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => (WindowOpenOption)this.Session.ApplicationSession.GetSetting(LinkManager.OpenOptionSetting);

        protected override ServiceMerit InternalQueryMerit(OpenManagerService.Parameters parameters) => new(ServiceMerit.MeritEnum.High);

        /// <summary>
        /// Entities reach the view only through a LegacyManagerViewModel. Any other view model, or
        /// content that is not a Manager, causes a silent return.
        /// </summary>
        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is LegacyManagerViewModel legacyManagerViewModel)
            {
                legacyManagerViewModel.ShowEntities(entities);
            }
        }
    }
}
