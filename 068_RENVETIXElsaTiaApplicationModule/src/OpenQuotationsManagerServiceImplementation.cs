/*
 * Connects the quotation manager window to the shared open-manager flow. It creates a
 * QuotationsManager for the session and finds an open one among the main window's primary items.
 * It supplies a caption, an icon path, a profile name and a High merit, and reads the open option
 * from an application setting. Requests to show entities and the selection are forwarded to either
 * a LegacyManagerViewModel or a QuotationsManagerViewModel.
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
    using Model.CoreModel;
    using Quotations;
    using UI;
    using UI.Services;

    internal class OpenQuotationsManagerServiceImplementation : OpenQuotationsManagerService
    {
        public OpenQuotationsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        protected override string MulticoreJitProfile => "QuotationManager".NlsNeutral();

        protected override object CreateManager(IStartupTimer startupTimer) => new QuotationsManager(this.Session);

        protected override UiString GetCaption() => UiStrings.Global__Quotation_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Quotations/QuotationManager".NlsNeutral();

        /// <summary>
        /// Returns the first primary item holding a QuotationsManager, or null when none is open.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => this.Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => pi.Content is QuotationsManager);

        /// <summary>
        /// Reads the application setting on each call and casts the value directly to
        /// WindowOpenOption.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => (WindowOpenOption)this.Session.ApplicationSession.GetSetting(QuotationsManager.OpenOptionSetting);

        protected override ServiceMerit InternalQueryMerit(OpenManagerService.Parameters parameters) => new(ServiceMerit.MeritEnum.High);

        /// <summary>
        /// The two type checks are independent, so a view model of either kind receives the
        /// entities. Content that is not a Manager, or a view model of neither type, leaves the
        /// call with no effect.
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

            if (manager.ViewModel is QuotationsManagerViewModel quotationsManagerViewModel)
            {
                quotationsManagerViewModel.ShowEntities(entities);
            }
        }

        /// <summary>
        /// Mirrors ShowEntities: each of the two view model types is checked separately, and
        /// nothing happens when neither matches.
        /// </summary>
        protected override void ShowSelection(PrimaryItem primaryItem)
        {
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is LegacyManagerViewModel legacyManagerViewModel)
            {
                legacyManagerViewModel.ShowSelection();
            }

            if (manager.ViewModel is QuotationsManagerViewModel quotationsManagerViewModel)
            {
                quotationsManagerViewModel.ShowSelection();
            }
        }
    }
}
