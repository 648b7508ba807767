/*
 * Remembers which manager windows were open when a project session closed and reopens them when
 * the next main window opens. SessionClosing checks the main window's primary items for six
 * manager types and stores the result as a bit mask in one application setting. MainWindowOpened
 * reads that mask back. For each of the six managers, it calls ReOpenManager, which combines the
 * mask with that manager's own auto-open setting. A manager that qualifies is opened later on the
 * dispatcher through its open service. The two handlers share state only through the stored
 * setting.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Managers
{
    using System;
    using System.Linq;
    using System.Windows.Threading;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.Documents;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.Links;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.Memos;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.NetworkViews;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.Quotations;
    using RENVETIX.ElsaTia.ApplicationModules.Managers.Tags;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Model.Core;
    using RENVETIX.ElsaTia.Model.Settings;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Services;

    public static class OpenManagerHandler
    {
        /// <summary>
        /// Holds the OpenedWindows mask as an int: SessionClosing writes it and MainWindowOpened
        /// reads it.
        /// </summary>
        private static readonly ApplicationSetting<int> LastOpenedWindowsSetting = new ApplicationSetting<int>(
            new IntegerSettingDefinition(new Guid("{516BBE68-473F-45EF-9F89-34EDAFDF3D28}".NlsNeutral())));

        /// <summary>
        /// Each manager gets its own bit so several can be stored together; for example, documents
        /// and tags open gives 1 | 4 = 5.
        /// </summary>
        [Flags]
        internal enum OpenedWindows
        {
            None = 0,
            DocumentsManager = 1 << 0,
            QuotationsManager = 1 << 1,
            TagsManager = 1 << 2,
            MemosManager = 1 << 3,
            NetworkViewsManager = 1 << 4,
            LinksManager = 1 << 5,
            ProjectExplorerManager = 1 << 6,
            /// <summary>
            /// Shares the value 64 with ProjectExplorerManager, so the mask cannot tell the two
            /// apart; neither bit is written or read by this handler.
            /// </summary>
            CodeCooccurenceManager = ProjectExplorerManager,
        }

        /// <summary>
        /// The sender is cast to IMainWindow, so any other sender type throws. Each open is queued
        /// separately at the same dispatcher priority, so they run in the order of these calls.
        /// </summary>
        internal static void MainWindowOpened(object sender, EventArgs e)
        {
            IMainWindow window = (IMainWindow)sender;
            var lastOpenedManagers = (OpenedWindows)window.ProjectUiSession.ApplicationSession.GetSetting(LastOpenedWindowsSetting);

            ReOpenManager(window, lastOpenedManagers, DocumentsManager.AutoOpenOptionSetting, OpenedWindows.DocumentsManager,
                s => OpenDocumentsManagerService.Execute(s));
            ReOpenManager(window, lastOpenedManagers, QuotationsManager.AutoOpenOptionSetting, OpenedWindows.QuotationsManager,
                s => OpenQuotationsManagerService.Execute(s));
            ReOpenManager(window, lastOpenedManagers, TagsManager.AutoOpenOptionSetting, OpenedWindows.TagsManager, s => OpenTagsManagerService.Execute(s));
            ReOpenManager(window, lastOpenedManagers, MemosManager.AutoOpenOptionSetting, OpenedWindows.MemosManager, s => OpenMemosManagerService.Execute(s));
            ReOpenManager(window, lastOpenedManagers, NetworkViewsManager.AutoOpenOptionSetting, OpenedWindows.NetworkViewsManager,
                s => OpenNetworkViewsManagerService.Execute(s));
            ReOpenManager(window, lastOpenedManagers, LinkManager.AutoOpenOptionSetting, OpenedWindows.LinksManager, s => OpenLinksManagerService.Execute(s));
        }

        internal static void ReOpenManager(
            IMainWindow window,
            OpenedWindows lastOpenedManagers,
            ApplicationSetting<int> autoOpenSetting,
            OpenedWindows managerFlag,
            Action<ProjectSession> action)
        {
            var session = window.ProjectUiSession;
            // Despite its name, this holds the auto-open option for whichever manager's setting
            // was passed in.
            ToolAutoOpenOptions openDocumentsManager = (ToolAutoOpenOptions)window.ProjectUiSession.ApplicationSession.GetSetting(autoOpenSetting);

            // AutoOpen opens the manager whatever the last state was. MemorizeState opens it only
            // when its bit was set at the last close; for example, mask 5 with the TagsManager
            // flag 4 gives true. Any other option opens nothing.
            if (openDocumentsManager == ToolAutoOpenOptions.AutoOpen ||
                (openDocumentsManager == ToolAutoOpenOptions.MemorizeState && lastOpenedManagers.HasFlag(managerFlag)))
            {
                // The open runs later at Background priority on the session's dispatcher. The
                // session can close in between, so its state is checked again inside the callback.
                window.ProjectUiSession.Dispatcher.InvokeAsync(
                    () =>
                    {
                        Session currentSession = session;
                        if (currentSession.State == SessionState.Open)
                        {
                            // The action receives the session as a ProjectSession; this cast
                            // throws if the UI session is not one.
                            action((ProjectSession)currentSession);
                        }
                    }, DispatcherPriority.Background);
            }
        }

        /// <summary>
        /// Builds the mask from None on every close and overwrites the stored setting with it. Only
        /// managers still open at this moment keep their bit, and the ProjectExplorerManager bit is
        /// never set.
        /// </summary>
        internal static void SessionClosing(object sender, CloseProjectSessionEventArgs e)
        {
            var session = (ProjectUiSession)sender;
            var lastOpenedManagers = OpenedWindows.None;
            if (IsOpen(session, item => item is DocumentsManager))
            {
                lastOpenedManagers |= OpenedWindows.DocumentsManager;
            }

            if (IsOpen(session, item => item is QuotationsManager))
            {
                lastOpenedManagers |= OpenedWindows.QuotationsManager;
            }

            if (IsOpen(session, item => item is TagsManager))
            {
                lastOpenedManagers |= OpenedWindows.TagsManager;
            }

            if (IsOpen(session, item => item is MemosManager))
            {
                lastOpenedManagers |= OpenedWindows.MemosManager;
            }

            if (IsOpen(session, item => item is NetworkViewsManager))
            {
                lastOpenedManagers |= OpenedWindows.NetworkViewsManager;
            }

            if (IsOpen(session, item => item is LinkManager))
            {
                lastOpenedManagers |= OpenedWindows.LinksManager;
            }

            ((ProjectSession)session).ApplicationSession.SetSetting(LastOpenedWindowsSetting, (int)lastOpenedManagers);
        }

        private static bool IsOpen(ProjectUiSession session, Func<object, bool> test)
        {
            // The null-conditional chain with == true returns false when the session, main window,
            // primary content or items are null, so a partly torn-down window does not throw here.
            return session?.MainWindow?.PrimaryContent?.Items?.Any(primItem => test(primItem.Content)) == true;
        }
    }
}
