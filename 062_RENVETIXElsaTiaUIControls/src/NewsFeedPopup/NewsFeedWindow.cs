using System;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI.Controls.Web;

namespace RENVETIX.ElsaTia.UI.Controls.NewsFeedPopup;

/// <summary>
/// The content of the "what's new" dialog: the news page in a web view.
/// </summary>
public class NewsFeedWindow : UserControl
{
    public NewsFeedWindow(ApplicationUiSession session, string url)
    {
        Session = session;
        Width = 800;
        Height = 600;
        Content = new WebViewBrowser { Source = new Uri(url) };
    }

    public ApplicationUiSession Session { get; }
}
