/*
 * Opens the project's tool browsers through OpenBrowserService and remembers which ones were open
 * from one session to the next. Each Open method gives the service four things: a lookup for an
 * existing instance of its browser type among the main window's auxiliary items, a factory, a
 * caption and the browser's own window-open setting. SessionClosing stores the open browsers as a
 * bit mask in an application setting. MainWindowOpened reads that mask back, checks each browser's
 * auto-open setting, queues the matching Open calls on the dispatcher and then brings the project
 * explorer to the front.
 */
using System;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Browsers;

public static class BrowserHelper
{
    /// <summary>
    /// The lookup matches the first auxiliary item whose Content is a DocumentsBrowser, and the
    /// factory builds a new one from the session. alwaysOpenNewInstance is passed on as
    /// OpenNewBrowser. The other Open methods follow this same pattern with their own browser type.
    /// </summary>
    public static void OpenDocumentsBrowser(Model.Core.ProjectSession projectSession, bool alwaysOpenNewInstance = false)
    {
        OpenBrowserService.Execute(projectSession, new OpenBrowserService.Parameters
        {
            GetOpenBrowserFunction = auxiliaryContent => auxiliaryContent.Items
                .FirstOrDefault(pi => pi.Content is DocumentsBrowser),
            CreateBrowserFunction = session => new DocumentsBrowser(session),
            PostCreationAction = PostCreationAction,
            Caption = UiStrings.Global__Documents.UiString(),
            OpenNewBrowser = alwaysOpenNewInstance,
            WindowOpenOptionSetting = DocumentsBrowser.OpenOptionSetting
        });
    }

    public static void OpenCodesBrowser(Model.Core.ProjectSession projectSession, bool alwaysOpenNewInstance = false)
    {
        OpenBrowserService.Execute(projectSession, new OpenBrowserService.Parameters
        {
            GetOpenBrowserFunction = auxiliaryContent => auxiliaryContent.Items
                .FirstOrDefault(pi => pi.Content is CodesBrowser),
            CreateBrowserFunction = session => new CodesBrowser(session),
            PostCreationAction = PostCreationAction,
            Caption = UiStrings.Global__Codes.UiString(),
            OpenNewBrowser = alwaysOpenNewInstance,
            WindowOpenOptionSetting = CodesBrowser.OpenOptionSetting
        });
    }

    public static void OpenMemosBrowser(Model.Core.ProjectSession projectSession, bool alwaysOpenNewInstance = false)
    {
        OpenBrowserService.Execute(projectSession, new OpenBrowserService.Parameters
        {
            GetOpenBrowserFunction = auxiliaryContent => auxiliaryContent.Items
                .FirstOrDefault(pi => pi.Content is MemosBrowser),
            CreateBrowserFunction = session => new MemosBrowser(session),
            PostCreationAction = PostCreationAction,
            Caption = UiStrings.Global__Memos.UiString(),
            OpenNewBrowser = alwaysOpenNewInstance,
            WindowOpenOptionSetting = MemosBrowser.OpenOptionSetting
        });
    }

    public static void OpenQuotationsBrowser(Model.Core.ProjectSession projectSession, bool alwaysOpenNewInstance = false)
    {
        // Unlike the other browsers, this one passes ProjectOpenOptionSetting rather than an
        // OpenOptionSetting.
        OpenBrowserService.Execute(projectSession, new OpenBrowserService.Parameters
        {
            GetOpenBrowserFunction = auxiliaryContent => auxiliaryContent.Items
                .FirstOrDefault(pi => pi.Content is QuotationsBrowser),
            CreateBrowserFunction = session => new QuotationsBrowser(session),
            PostCreationAction = PostCreationAction,
            Caption = UiStrings.Global__Quotations.UiString(),
            OpenNewBrowser = alwaysOpenNewInstance,
            WindowOpenOptionSetting = QuotationsBrowser.ProjectOpenOptionSetting
        });
    }

    public static void OpenNetworkViewsBrowser(Model.Core.ProjectSession projectSession, bool alwaysOpenNewInstance = false)
    {
        OpenBrowserService.Execute(projectSession, new OpenBrowserService.Parameters
        {
            GetOpenBrowserFunction = auxiliaryContent => auxiliaryContent.Items
                .FirstOrDefault(pi => pi.Content is NetworkViewsBrowser),
            CreateBrowserFunction = session => new NetworkViewsBrowser(session),
            PostCreationAction = PostCreationAction,
            Caption = UiStrings.Global__Networks.UiString(),
            OpenNewBrowser = alwaysOpenNewInstance,
            WindowOpenOptionSetting = NetworkViewsBrowser.OpenOptionSetting
        });
    }

    public static void OpenProjectExplorerBrowser(Model.Core.ProjectSession projectSession, bool alwaysOpenNewInstance = false)
    {
        // This method sets no PostCreationAction, so SetupKeyBindings is not called from here. It
        // sets RegisterClosing, and its factory also passes the main window's UiService. The
        // co-occurrence explorer below is set up the same way.
        OpenBrowserService.Execute(projectSession, new OpenBrowserService.Parameters
        {
            GetOpenBrowserFunction = auxiliaryContent => auxiliaryContent.Items
                .FirstOrDefault(pi => pi.Content is ProjectExplorerBrowser),
            CreateBrowserFunction = session => new ProjectExplorerBrowser(session, session.MainWindow.UiService),
            Caption = UiStrings.Global__Explore.UiString(),
            RegisterClosing = true,
            OpenNewBrowser = alwaysOpenNewInstance,
            WindowOpenOptionSetting = ProjectExplorerBrowser.OpenOptionSetting
        });
    }

    public static void OpenCooccurrenceExplorerBrowser(Model.Core.ProjectSession projectSession, bool alwaysOpenNewInstance = false)
    {
        OpenBrowserService.Execute(projectSession, new OpenBrowserService.Parameters
        {
            GetOpenBrowserFunction = auxiliaryContent => auxiliaryContent.Items.FirstOrDefault(pi => pi.Content is CodeCooccurrenceBrowser),
            CreateBrowserFunction = session => new CodeCooccurrenceBrowser(session, session.MainWindow.UiService),
            Caption = UiStrings.Global__Code_Co〳Hyphen〵Occurrence_Explorer.UiString(),
            RegisterClosing = true,
            OpenNewBrowser = alwaysOpenNewInstance,
            WindowOpenOptionSetting = CodeCooccurrenceBrowser.OpenOptionSetting
        });
    }

    /// <summary>
    /// Runs on each newly created item. Only content that derives from Browser gets its key
    /// bindings set up; any other content is left as it is.
    /// </summary>
    private static void PostCreationAction(AuxiliaryItem item)
    {
        if (item.Content is Browser browser)
        {
            browser.SetupKeyBindings();
        }
    }

    #region opening browsers at startup

    /// <summary>
    /// Holds the OpenedWindows mask as a plain int, and the Guid identifies the setting. Because it
    /// is an ApplicationSetting, it is read and written through the application session, not the
    /// project session.
    /// </summary>
    private static readonly ApplicationSetting<int> LastOpenedWindowsSetting = new(new IntegerSettingDefinition(new Guid("{4E20FA4E-3B0E-46ED-A0FD-DE42311BC9CD}")));

    /// <summary>
    /// Each member is a separate bit, so several can be combined. For example, open Codes and Memos
    /// browsers give 4 | 8 = 12. The numbers are persisted, so changing them would make stored
    /// masks decode differently.
    /// </summary>
    [Flags]
    private enum OpenedWindows
    {
        None = 0,
        DocumentsBrowser = 1,
        QuotationsBrowser = 2,
        CodesBrowser = 4,
        MemosBrowser = 8,
        NetworkViewsBrowser = 16,
        ProjectExplorerBrowser = 32,
        CodeCooccurenceBrowser = 256
    }
    
    internal static void MainWindowOpened(object sender, EventArgs e)
    {
        var mainWindow = (IMainWindow)sender;
        // Turns the stored int back into flags. With 12 stored, both the CodesBrowser bit and the
        // MemosBrowser bit are set.
        var openedWindows = (OpenedWindows)mainWindow.ProjectUiSession.ApplicationSession.GetSetting(LastOpenedWindowsSetting);

        // None of these calls opens a browser directly. Each one only queues an open, in the order
        // written here, when that browser's auto-open option allows it.
        ReOpenBrowser(mainWindow, CodesBrowser.AutoOpenOptionSetting, openedWindows, OpenedWindows.CodesBrowser, () => OpenCodesBrowser(mainWindow.ProjectUiSession, false));
        ReOpenBrowser(mainWindow, MemosBrowser.AutoOpenOptionSetting, openedWindows, OpenedWindows.MemosBrowser, () => OpenMemosBrowser(mainWindow.ProjectUiSession, false));
        ReOpenBrowser(mainWindow, NetworkViewsBrowser.AutoOpenOptionSetting, openedWindows, OpenedWindows.NetworkViewsBrowser, () => OpenNetworkViewsBrowser(mainWindow.ProjectUiSession, false));
        ReOpenBrowser(mainWindow, QuotationsBrowser.ProjectAutoOpenOptionSetting, openedWindows, OpenedWindows.QuotationsBrowser, () => OpenQuotationsBrowser(mainWindow.ProjectUiSession, false));
        ReOpenBrowser(mainWindow, DocumentsBrowser.AutoOpenOptionSetting, openedWindows, OpenedWindows.DocumentsBrowser, () => OpenDocumentsBrowser(mainWindow.ProjectUiSession, false));

        ReOpenBrowser(mainWindow, ProjectExplorerBrowser.AutoOpenOptionSetting, openedWindows, OpenedWindows.ProjectExplorerBrowser, () => OpenProjectExplorerBrowser(mainWindow.ProjectUiSession, false));
        ReOpenBrowser(mainWindow, CodeCooccurrenceBrowser.AutoOpenOptionSetting, openedWindows, OpenedWindows.CodeCooccurenceBrowser, () => OpenCooccurrenceExplorerBrowser(mainWindow.ProjectUiSession, false));

        // Bring project explorer to front after opening all other browsers
        mainWindow.ProjectUiSession.Dispatcher.InvokeAsync(() => ProjectExploreBringToFront(mainWindow), System.Windows.Threading.DispatcherPriority.Background);
    }

    private static void ReOpenBrowser(IMainWindow window, ApplicationSetting<int> autoOpenSetting, OpenedWindows openedWindows, OpenedWindows windowFlag, Action action)
    {
        // Reads the per-browser auto-open option, which is a separate setting from the shared
        // mask.
        var autoOpenOption = (ToolAutoOpenOptions)window.ProjectUiSession.ApplicationSession.GetSetting(autoOpenSetting);
        // && binds tighter than ||, so the browser opens when the option is Always, or when it is
        // RetainLastState and its bit was set at the last close. For example, with a mask of 12
        // and RetainLastState, only Codes and Memos reopen. Any other option skips the browser.
        if (autoOpenOption == ToolAutoOpenOptions.Always || 
            autoOpenOption == ToolAutoOpenOptions.RetainLastState && (openedWindows & windowFlag) == windowFlag)
        {
            // The action is queued at Background priority. The bring-to-front call is queued
            // afterwards at the same priority, so it runs after these opens.
            window.ProjectUiSession.Dispatcher.InvokeAsync(action, System.Windows.Threading.DispatcherPriority.Background);
        }
    }

    private static void ProjectExploreBringToFront(IMainWindow window)
    {
        // If no project explorer is open, this finds nothing and the null-conditional call does
        // nothing.
        var projexItem = window.AuxiliaryContent.Items.FirstOrDefault(i => i.Content is ProjectExplorerBrowser);
        projexItem?.EnsureVisible();
    }

    internal static void SessionClosing(object sender, Model.Core.CloseProjectSessionEventArgs e)
    {
        var projectSession = (ProjectUiSession)sender;
        // The mask starts empty, and each browser type found open adds its own bit.
        var openedWindows = OpenedWindows.None;

        if (IsOpen(projectSession, item => item is DocumentsBrowser))
        {
            openedWindows |= OpenedWindows.DocumentsBrowser;
        }
        if (IsOpen(projectSession, item => item is CodesBrowser))
        {
            openedWindows |= OpenedWindows.CodesBrowser;
        }
        if (IsOpen(projectSession, item => item is MemosBrowser))
        {
            openedWindows |= OpenedWindows.MemosBrowser;
        }
        if (IsOpen(projectSession, item => item is NetworkViewsBrowser))
        {
            openedWindows |= OpenedWindows.NetworkViewsBrowser;
        }
        if (IsOpen(projectSession, item => item is ProjectExplorerBrowser))
        {
            openedWindows |= OpenedWindows.ProjectExplorerBrowser;
        }
        if (IsOpen(projectSession, item => item is CodeCooccurrenceBrowser))
        {
            openedWindows |= OpenedWindows.CodeCooccurenceBrowser;
        }
        if (IsOpen(projectSession, item => item is QuotationsBrowser))
        {
            openedWindows |= OpenedWindows.QuotationsBrowser;
        }

        // Overwrites the previous mask at each session close, so only the most recent state is
        // remembered.
        projectSession.ApplicationSession.SetSetting(LastOpenedWindowsSetting, (int)openedWindows);
    }

    private static bool IsOpen(ProjectUiSession session, Func<object, bool> test)
    {
        // A missing session, window, auxiliary content or item list counts as not open. A close in
        // that state stores 0, so RetainLastState reopens nothing next time.
        if (session?.MainWindow?.AuxiliaryContent?.Items == null)
        {
            return false;
        }

        // The test is given each item's Content, not the AuxiliaryItem itself.
        return session.MainWindow.AuxiliaryContent.Items.Any(auxItem => test(auxItem.Content));
    }

    #endregion
}
