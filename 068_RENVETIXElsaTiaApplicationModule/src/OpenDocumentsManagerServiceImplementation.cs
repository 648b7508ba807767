/*
 * Connects the document manager window to the shared open-manager flow by overriding the hooks its
 * base class calls. It builds a DocumentsManager for the session and finds one already open among
 * the main window's primary items. It also supplies a caption, an icon path, a profile name and a
 * High merit. The window open option comes from an application setting. Requests to show entities
 * or the selection are passed to whichever manager view model the open item holds.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Documents;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Common.Diagnostics;
    using Documents;
    using RENVETIX.ElsaTia.I18N;
    using Model.CoreModel;
    using Tags;
    using UI;
    using UI.Services;

    internal class OpenDocumentsManagerServiceImplementation : OpenDocumentsManagerService
    {
        public OpenDocumentsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        protected override string MulticoreJitProfile => "DocumentManager".NlsNeutral();

        protected override object CreateManager(IStartupTimer startupTimer) => new DocumentsManager(this.Session);

        /// <summary>
        /// Returns the first primary item whose content is a DocumentsManager, or null when none is
        /// open; with FirstOrDefault, any later matching item is never used.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => this.Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => pi.Content is DocumentsManager);

        protected override UiString GetCaption() => UiStrings.Global__Document_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Documents/DocumentManager".NlsNeutral();

        /// <summary>
        /// The stored setting value is cast straight to WindowOpenOption, so it is read again on
        /// each call rather than cached.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() =>
            (WindowOpenOption)this.Session.ApplicationSession.GetSetting(DocumentsManager.OpenOptionSetting);

        protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit(OpenManagerService.Parameters parameters) => new(RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.High);

        /// <summary>
        /// Does nothing when the item does not hold a Manager. Each view model check stands alone,
        /// and this method also accepts a TagsManagerViewModel. When neither type matches, the
        /// entities are dropped without error.
        /// </summary>
        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is DocumentsManagerViewModel documentsManagerViewModel)
            {
                documentsManagerViewModel.ShowEntities(entities);
            }

            if (manager.ViewModel is TagsManagerViewModel tagsManagerViewModel)
            {
                tagsManagerViewModel.ShowEntities(entities);
            }
        }

        /// <summary>
        /// Only a DocumentsManagerViewModel is asked to show its selection; any other view model is
        /// ignored here.
        /// </summary>
        protected override void ShowSelection(PrimaryItem primaryItem)
        {
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is DocumentsManagerViewModel documentsManagerViewModel)
            {
                documentsManagerViewModel.ShowSelection();
            }
        }
    }
}
