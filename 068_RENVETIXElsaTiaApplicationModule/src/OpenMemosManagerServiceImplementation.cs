/*
 * Connects the memo manager window to the shared open-manager flow through the base class's
 * override hooks. It creates a MemosManager for the session and locates an open one among the main
 * window's primary items. It also supplies a caption, an icon path, a profile name and a High
 * merit. The open option is read from an application setting. Requests to show entities and the
 * current selection go only to a MemosManagerViewModel.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.Managers.Memos;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    using System.Collections.Generic;
    using System.Linq;
    using Common;
    using Common.Diagnostics;
    using RENVETIX.ElsaTia.I18N;
    using Memos;
    using Model.CoreModel;
    using UI;
    using UI.Services;

    internal class OpenMemosManagerServiceImplementation : OpenMemosManagerService
    {
        public OpenMemosManagerServiceImplementation(ProjectUiSession session)
            : base(session)
        {
        }

        protected override string MulticoreJitProfile => "MemoManager".NlsNeutral();

        protected override object CreateManager(IStartupTimer startupTimer) => new MemosManager(this.Session);

        protected override UiString GetCaption() => UiStrings.Global__Memo_Manager.UiString();

        protected override string GetIconPath() => "UI/Commands/Memos/MemoManager".NlsNeutral();

        /// <summary>
        /// Yields null when no MemosManager is among the primary items, and the first match when
        /// there are several.
        /// </summary>
        protected override PrimaryItem GetOpenManagerItem() => this.Session.MainWindow.PrimaryContent.Items.FirstOrDefault(pi => pi.Content is MemosManager);

        /// <summary>
        /// The setting value is cast directly to WindowOpenOption each time the base class asks for
        /// it.
        /// </summary>
        protected override WindowOpenOption GetWindowOpenOption() => (WindowOpenOption)this.Session.ApplicationSession.GetSetting(MemosManager.OpenOptionSetting);

        protected override RENVETIX.ElsaTia.Common.Services.ServiceMerit InternalQueryMerit(OpenManagerService.Parameters parameters) => new(RENVETIX.ElsaTia.Common.Services.ServiceMerit.MeritEnum.High);

        /// <summary>
        /// Returns quietly when the item's content is not a Manager or its view model is not a
        /// MemosManagerViewModel, so the entities are then not shown.
        /// </summary>
        protected override void ShowEntities(PrimaryItem primaryItem, IEnumerable<Entity> entities)
        {
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is MemosManagerViewModel memosManagerViewModel)
            {
                memosManagerViewModel.ShowEntities(entities);
            }
        }

        /// <summary>
        /// Uses the same two checks as ShowEntities; the selection is shown only for a
        /// MemosManagerViewModel.
        /// </summary>
        protected override void ShowSelection(PrimaryItem primaryItem)
        {
            if (primaryItem.Content is not Manager manager)
            {
                return;
            }

            if (manager.ViewModel is MemosManagerViewModel memosManagerViewModel)
            {
                memosManagerViewModel.ShowSelection();
            }
        }
    }
}
