/*
 * Fills in the tag-group specifics for the base service that opens a manager pane in the main
 * window. It creates a TagGroupsManager, states the caption and icon, which use the code-group
 * strings, and the window option, finds an open instance, and forwards entities to it.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.TagGroups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    internal class OpenTagGroupsManagerServiceImplementation : OpenTagGroupsManagerService
    {
        #region Constructors

        public OpenTagGroupsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// A fresh manager on the current session for each call.
        /// </summary>
        protected override object CreateManager(IStartupTimer startupTimer) =>
            new TagGroupsManager(Session);

        protected override UiString GetCaption() => UiStrings.Global__Code_Group_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Codes/CodeGroupManager".NlsNeutral();

        /// <summary>
        /// Tag groups always open in a new window.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => WindowOpenOption.OpenInNewWindow;

        /// <summary>
        /// Content that is not a GroupManager is skipped by the as-cast and the null-conditional
        /// call.
        /// </summary>
        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            (primaryItem.Content as GroupManager)?.ShowEntities(entities);
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Merit is complete no matter what the parameters contain.
            return new ServiceMerit(ServiceMerit.MeritEnum.Complete);
        }

        /// <summary>
        /// First pane holding a TagGroupsManager, or null when none is open.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi =>
            pi.Content is TagGroupsManager);

        #endregion Protected Methods
    }
}
