/*
 * Connects the manager built as TagsManager to the shared open-manager flow, under the Code
 * Manager caption and icon. It creates the manager for the session and finds an open one among the
 * main window's primary items. It also supplies a profile name and a High merit, and reads the
 * open option from an application setting. Entity requests go to a LegacyManagerViewModel or a
 * TagsManagerViewModel; selection requests go only to a TagsManagerViewModel.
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
    using Tags;
    using UI;
    using UI.Services;

    internal class OpenTagsManagerServiceImplementation : OpenTagsManagerService
    {
        public OpenTagsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        protected override string MulticoreJitProfile => "TagManager".NlsNeutral();

        protected override object CreateManager(IStartupTimer startupTimer) => new TagsManager(this.Session);

        /// <summary>
        /// The caption and the icon path below both use the Code Manager resources, although the
        /// manager created is a TagsManager.
        /// </summary>
        protected override UiString GetCaption() => UiStrings.Global__Code_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Codes/CodeManager".NlsNeutral();

        /// <summary>
        /// The application setting value is cast straight to WindowOpenOption whenever the base
        /// class calls this.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => (WindowOpenOption)this.Session.ApplicationSession.GetSetting(TagsManager.OpenOptionSetting);

        /// <summary>
        /// Each view model type is tested on its own, so either one receives the entities. Any
        /// other content or view model makes the call do nothing.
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

            if (manager.ViewModel is TagsManagerViewModel tagsManagerViewModel)
            {
                tagsManagerViewModel.ShowEntities(entities);
            }
        }

        /// <summary>
        /// Unlike ShowEntities, a LegacyManagerViewModel is not asked to show its selection here;
        /// only a TagsManagerViewModel is.
        /// </summary>
        protected override void ShowSelection(PrimaryItem primaryItem)
        {
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is TagsManagerViewModel tagsManagerViewModel)
            {
                tagsManagerViewModel.ShowSelection();
            }
        }

        protected override ServiceMerit InternalQueryMerit(OpenManagerService.Parameters parameters) => new(ServiceMerit.MeritEnum.High);

        /// <summary>
        /// Returns null when no TagsManager is open; if several are open, only the first primary
        /// item found is returned.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => this.Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => pi.Content is TagsManager);
    }
}
