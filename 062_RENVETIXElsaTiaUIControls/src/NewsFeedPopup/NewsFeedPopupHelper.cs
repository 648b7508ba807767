using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Native;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;


namespace RENVETIX.ElsaTia.UI.Controls.NewsFeedPopup;

/// <summary>
/// Helper to open the <see cref="AtlasDialog"/> with the view <see cref="NewsFeedWindow"/>.
/// </summary>
/// <remarks>
/// Make sure you open the one and only instance with <see cref="OpenWhatsNew"/>.
/// </remarks>
public class NewsFeedPopupHelper
{
  #region Static and Const

  /// <summary>
  /// Singleton instance of <see cref="NewsFeedPopupHelper"/>
  /// </summary>
  private static NewsFeedPopupHelper Instance;

  /// <summary>
  /// Subfolder of the application folder holding one WhatsNew page per display language.
  /// </summary>
  private static readonly string WhatsNewResourceFolder = "WhatsNew-Resources";

  /// <summary>
  /// Checks for news available and if it is newer then last time, the news popup is opened.
  /// </summary>
  /// <param name="session"><see cref="ApplicationSession"/> to subscribe to <see cref="ApplicationSession.ProjectUiSessionCreated"/> to open the news if a project is opened.</param>
  /// <param name="owner"><see cref="Window"/> that shall be the owner of the news popup.</param>
  /// <param name="service">The ui service to show the news popup upon.</param>
  /// <param name="openForProject">Determine whether news shall be shown independnently of last time version.</param>
  public static void OpenWhatsNew(ApplicationUiSession session, Window owner, IUiService service, bool openForProject)
  {
    // When the page file is missing, including when the resource folder is absent, no helper is
    // created and nothing subscribes to project events.
    var uri = DetermineNewsURI();
    if (File.Exists(uri))
    {
      // The static Instance keeps the helper reachable while its background check and event
      // handler are still pending.
      Instance = new NewsFeedPopupHelper(uri, owner, session, service, openForProject);
      Instance.RunCheckForNews();
    }
  }

  /// <summary>
  /// Determines URL for WhatsNew
  /// </summary>
  private static string DetermineNewsURI()
  {
    // Get the application's special folder
    var appFolder = FolderManager.Current.SpecialFolderApplication;
    // Whatsnew folder is inside
    appFolder = Path.Combine(appFolder, WhatsNewResourceFolder);
    // Return empty if folder does not exist
    if (!Directory.Exists(appFolder))
    {
      return string.Empty;
    }

    var uri = string.Empty;
    // Check language
    switch (RegistryHelper.EffectiveDisplayLanguageCode)
    {
      case "de":
        uri = Path.Combine(appFolder, "WhatsNew-DE.html");
        break;
      case "en":
        uri = Path.Combine(appFolder, "WhatsNew-EN.html");
        break;
      case "es":
        uri = Path.Combine(appFolder, "WhatsNew-ES.html");
        break;
      case "fr":
        uri = Path.Combine(appFolder, "WhatsNew-FR.html");
        break;
      case "pt":
        uri = Path.Combine(appFolder, "WhatsNew-PT.html");
        break;
      case "zh":
        uri = Path.Combine(appFolder, "WhatsNew-ZH.html");
        break;
      // Unlisted language codes, and a null code, get the English page, the same as "en".
      default:
        uri = Path.Combine(appFolder, "WhatsNew-EN.html");
        break;
    }

    return uri;
  }

  #endregion

  /// <summary>
  /// Dynamic time we wait after open project to open the news dialog
  /// </summary>
  private readonly int DelayBeforeOpeningNewsfeed = 1000;

  #region Private Members

  /// <summary>
  /// The application session the news popup is related to.
  /// </summary>
  private readonly ApplicationUiSession ApplicationUiSession;

  /// <summary>
  /// The url that to news that shall be opened
  /// </summary>
  private string NewsUrl;

  /// <summary>
  /// Window to use as owner for the news popup
  /// </summary>
  private Window Owner;

  /// <summary>
  /// Ui service to show the news popup upon.
  /// </summary>
  private IUiService Service;

  /// <summary>
  /// Switch to whether we shall ignore the last presented whats new version. This computes from the corresponding registry value WhatsNewVersion
  /// </summary>
  private bool OpenForProject;

  /// <summary>
  /// Check URI used to determine whether news are available.
  /// </summary>
  private readonly string CheckUrl;

  #endregion

  #region Constructors

  /// <summary>
  /// Initializes a new instance of the <see cref="NewsFeedPopupHelper"/> class.
  /// </summary>
  /// <param name="address">URI of the news if available</param>
  /// <param name="owner"><see cref="Window"/> to use as owner for the news popup</param>
  /// <param name="session">The <see cref="ApplicationUiSession"/></param>
  /// <param name="service">Ui service to show the news popup upon.</param>
  /// <param name="openForProject">Determine whether news shall be shown independnently of last time version.</param>
  private NewsFeedPopupHelper(string address, Window owner, ApplicationUiSession session, IUiService service, bool openForProject)
  {
    // CheckUrl holds the local page path found by OpenWhatsNew, not a web address.
    CheckUrl = address;
    ApplicationUiSession = session;
    Owner = owner;
    Service = service;
    OpenForProject = openForProject;
    // Subscribed here so that news deferred by RunCheckForNews is shown once a project session
    // appears.
    session.ProjectUiSessionCreated += Session_ProjectUiSessionCreated;
  }

  #endregion

  #region Private Methods

  /// <summary>
  /// Runs check for news urls available.
  /// </summary>
  public void RunCheckForNews()
  {
    // Clears any news left pending from an earlier check before deciding again.
    NewsUrl = null;
    // The check and the delay run on a thread-pool thread; everything touching the UI is sent back
    // through the dispatcher.
    _ = Task.Run(async () =>
    {
      // After the check passes, the 1000 ms delay gives a project that is starting to open time to
      // appear in ProjectUiSessions or set IsOpeningProject before the choice below.
      if (ShallOpenWhatsNew())
      {
        // add dynamic wait for heavy projects
        await Task.Delay(DelayBeforeOpeningNewsfeed);

        // check if we have open opening a project
        if (!ApplicationUiSession.ProjectUiSessions.Any() && !ApplicationUiSession.IsOpeningProject)
        {
          // success: directly open news with in the main UI thread
          await ApplicationUiSession.Dispatcher.InvokeAsync(() =>
          {
            // No project is open or opening, so the popup is shown right away on the UI thread.
            DisplayNewsFeed(CheckUrl, Owner, ApplicationUiSession, Service);
          });
        }
        else
        {
          // if we are already opening a project, set check result as
          // our news to display after opening
          if (ApplicationUiSession.IsOpeningProject)
          {
            // Deferred: Session_ProjectUiSessionCreated picks this up when the project's UI
            // session is created.
            NewsUrl = CheckUrl;
          }
          else
          {
            // if we have a project already open
            var p = ApplicationUiSession.ProjectUiSessions.FirstOrDefault();
            // A running first project shows the popup now; a project in any other state defers it
            // to the next ProjectUiSessionCreated.
            if (p != null && p.State == SessionState.Running)
            {
              // .. then display immediately as this happens only from File|.. New Window
              await ApplicationUiSession.Dispatcher.InvokeAsync(() =>
              {
                DisplayNewsFeed(CheckUrl, Owner, ApplicationUiSession, Service);
              });
            }
            else
            {
              // open any case after the project has been fully opened
              NewsUrl = CheckUrl;
            }
          }
        }
      }
    });
  }

  /// <summary>
  /// Check for news available event handler. Set the URL of the news to be opened after project has been created
  /// </summary>
  private void Session_ProjectUiSessionCreated(object sender, ProjectUiSessionEventArgs e)
  {
    // Do nothing if we don't have a news
    if (NewsUrl == null)
    {
      return;
    }

    // We wait for main window to be opened to open the news feed afterwards.
    var url = NewsUrl;
    // Cleared before subscribing so that one check shows the popup for at most one project
    // session. The local copy keeps the URL for the handler, which runs later.
    NewsUrl = null;
    // The popup waits for the project's main window to open rather than appearing during project
    // start-up.
    e.Session.MainWindow.Opened += (os, oe) =>
    {
      DisplayNewsFeed(url, Owner, e.Session.ApplicationUiSession, Service);
    };
  }

  /// <summary>
  /// Displays the news feed popup with the specified URL and owner window.
  /// </summary>
  /// <param name="url">The URL of the news feed.</param>
  /// <param name="owner">The owner window of the news feed popup.</param>
  /// <param name="session">The current <see cref="ApplicationUiSession"/>.</param>
  /// <param name="uiService">UI service for the popup.</param>
  private static void DisplayNewsFeed(string url, Window owner, ApplicationUiSession session, IUiService uiService)
  {
    // Any failure while building or showing the dialog is swallowed here, so it does not reach the
    // caller.
    try
    {
      var view = new NewsFeedWindow(session, url);
      var uiTitle = global::RENVETIX.ElsaTia.I18N.UiStrings.NewsFeedWindow__What〳SglQuotClose〵s_new_in_ElsaTia.UiString();
      var properties = new ButtonsConfiguration()
      {
        IsModal = true,
        ButtonsType = MessageButtons.OK,
        OKButtonContent = UiStrings.Global__Close.UiString()
      };

      var dialog = AtlasDialog.ModalDialog(
        view,
        uiTitle,
        new ButtonsViewModel(properties));

      dialog.IsModalBehaviorChained = true;
      uiService.ShowDialog(dialog);
    }
    catch (Exception)
    {
    }
  }



  /// <summary>
  /// Determines whether the what's new dialog shall be opened
  /// </summary>
  private bool ShallOpenWhatsNew()
  {
    // don't open what's new unless the application session is running
    if (ApplicationUiSession.State != SessionState.Running) return false;

    // open for project paramter wins
    if (OpenForProject)
    {
      // Forced showing ignores the stored version, but still only while the application session is
      // running.
      return true;
    }

    // test whether version of news is higher then major or major and minor from app info
    var versions = (RegistryHelper.WhatsNewVersion ?? string.Empty).Split('.');
    // Missing or unparsable parts leave major or minor at 0, e.g. a null registry value gives 0.0,
    // so any application version above 0.0 shows the news.
    int.TryParse(versions.ElementAtOrDefault(0), out var major);
    int.TryParse(versions.ElementAtOrDefault(1), out var minor);
    var version = ApplicationInformation.Version;
    // Only major and minor count and the comparison is strict: with 9.1 stored, app 9.2 shows the
    // popup, while app 9.1.5 and app 8.9 do not.
    return version.Major > major ||
      (version.Major == major && version.Minor > minor);
  }

  #endregion
}
