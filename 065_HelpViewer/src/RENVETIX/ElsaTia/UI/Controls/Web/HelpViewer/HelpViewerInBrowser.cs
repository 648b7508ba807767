using System.Diagnostics;
using NLog;

namespace RENVETIX.ElsaTia.UI.Controls.Web.HelpViewer;

/// <summary>
/// Shows a help page in the system's default browser. The page for a topic is looked up through a
/// <see cref="PageCoordinator"/>; a topic without a page falls back to the manual's default page.
/// </summary>
public class HelpViewerInBrowser
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Decides which page (and which online or offline base) a topic opens.
    /// </summary>
    public PageCoordinator PageCoordinator { get; } = new PageCoordinator();

    /// <summary>
    /// Opens the page for <paramref name="mainTopic"/> and <paramref name="subTopic"/> in the browser.
    /// A null or unknown main topic opens the default page; when no page is available at all,
    /// nothing is opened and the miss is logged.
    /// </summary>
    public void Show(string mainTopic = null, string subTopic = null)
    {
        var uri = PageCoordinator.GetAvailableUriForTopic(mainTopic, subTopic)
                  ?? PageCoordinator.GetAvailableDefaultUri();
        if (uri == null)
        {
            Log.Warn("No help page available for topic '{0}', subtopic '{1}'.", mainTopic, subTopic);
            return;
        }

        // UseShellExecute hands the address to the system, which opens it in the default browser.
        Process.Start(new ProcessStartInfo(PageCoordinator.GetUrl(uri)) { UseShellExecute = true });
    }
}
