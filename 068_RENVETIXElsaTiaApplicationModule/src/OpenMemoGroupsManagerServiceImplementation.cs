/*
 * Fills in the memo-group specifics for the base service that opens a manager pane in the main
 * window. It builds a MemoGroupsManager, gives its caption, icon and window option, locates a
 * manager already open, and forwards entities to it.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Managers.Groups;
using RENVETIX.ElsaTia.ApplicationModules.Managers.MemoGroups;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    internal class OpenMemoGroupsManagerServiceImplementation : OpenMemoGroupsManagerService
    {
        #region Constructors

        public OpenMemoGroupsManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// A new manager tied to the current session is created on each call.
        /// </summary>
        protected override object CreateManager(IStartupTimer startupTimer) =>
            new MemoGroupsManager(Session);

        protected override UiString GetCaption() => UiStrings.Global__Memo_Group_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Memos/MemoGroupManager".NlsNeutral();

        /// <summary>
        /// Always asks for a new window rather than reading a stored preference.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => WindowOpenOption.OpenInNewWindow;

        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            // The as-cast yields null for content that is not a GroupManager, so such panes are
            // skipped without error.
            var modulesManager = (primaryItem.Content as GroupManager);
            modulesManager?.ShowEntities(entities);
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Merit is complete for any parameters, including empty ones.
            return new ServiceMerit(ServiceMerit.MeritEnum.Complete);
        }

        /// <summary>
        /// Returns the first open pane holding a MemoGroupsManager, or null if there is none.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi =>
            pi.Content is MemoGroupsManager);

        #endregion Protected Methods
    }
}
