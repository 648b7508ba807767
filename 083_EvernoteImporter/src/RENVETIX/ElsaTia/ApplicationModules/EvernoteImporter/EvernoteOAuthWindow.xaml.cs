using System;
using System.Windows;
using System.Windows.Media.Animation;
using Microsoft.Web.WebView2.Core;
using RENVETIX.ElsaTia.EvernoteExport;

namespace RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter;

/// <summary>
/// Interaction logic for EvernoteOAuthWindow.xaml
/// </summary>
public partial class EvernoteOAuthWindow : Window
{
    private readonly string _authorizationUrl;
    private readonly string _callbackUrl;
    /// <summary>
    /// Holds the fade animation after it starts.
    /// </summary>
    private DoubleAnimation? _animation;

    /// <summary>The OAuth verifier extracted from the callback URL, or null.</summary>
    public string? OAuthVerifier { get; private set; }

    /// <summary>
    /// True only when the callback carried a non-empty oauth_verifier; parse failures leave it
    /// false.
    /// </summary>
    public bool AuthorizationSucceeded { get; private set; }

    public EvernoteOAuthWindow(string authorizationUrl, string callbackUrl)
    {
        _authorizationUrl = authorizationUrl;
        _callbackUrl = callbackUrl;
        InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
        // Navigate AFTER the window is fully loaded so the browser has a valid HWND
        // to host the WebView2 control.
        AuthBrowser.Source = new Uri(_authorizationUrl);
    }

    private void AuthBrowser_CoreWebView2InitializationCompleted(object? sender, CoreWebView2InitializationCompletedEventArgs e)
    {
        // Deleting cookies once the core is ready means an earlier session cannot sign the user in
        // silently, so each authorization starts logged out.
        if (e.IsSuccess && AuthBrowser.CoreWebView2 != null)
        {
            // Clear all cookies
            AuthBrowser.CoreWebView2.CookieManager.DeleteAllCookies();
        }
    }

    /// <summary>
    /// Intercept navigation to the callback URL before it is sent to the server.
    /// Extract oauth_verifier and close the window.
    /// </summary>
    private void AuthBrowser_NavigationStarting(object? sender, CoreWebView2NavigationStartingEventArgs e)
    {
        // Matching is by prefix and ignores case, so any query string on the callback still
        // matches.
        if (e.Uri != null && e.Uri.StartsWith(_callbackUrl, StringComparison.OrdinalIgnoreCase))
        {
            // Cancelling stops the request to the callback URL; only the verifier in its query
            // string is needed.
            e.Cancel = true;

            try
            {
                var uri = new Uri(e.Uri);
                // Uri.Query starts with '?', which is trimmed before parsing.
                var parameters = EvernoteOAuthService.ParseQueryString(uri.Query.TrimStart('?'));
                parameters.TryGetValue("oauth_verifier", out string? verifier);
                OAuthVerifier = verifier;
                AuthorizationSucceeded = !string.IsNullOrEmpty(OAuthVerifier);
            }
            catch (Exception)
            {
                AuthorizationSucceeded = false;
            }

            // Close via Dispatcher — deferred so the current event handler finishes first.
            _ = Dispatcher.InvokeAsync(() => DialogResult = AuthorizationSucceeded);
        }
    }

    private void AuthBrowser_NavigationCompleted(object? sender, CoreWebView2NavigationCompletedEventArgs e)
    {
        // The browser stays hidden behind the placeholder until a page loads, so failed
        // navigations never show it.
        if (e.IsSuccess)
        {
            // Show WebView2 and fade out the loading placeholder.
            _ = Dispatcher.InvokeAsync(() =>
            {
                AuthBrowser.Visibility = Visibility.Visible;

                var fade = new DoubleAnimation(0, TimeSpan.FromSeconds(0.5));

                // The placeholder is collapsed only after the fade finishes, so it does not vanish
                // abruptly.
                fade.Completed += (_, _) => LoadingPlaceholder.Visibility = Visibility.Collapsed;
                LoadingPlaceholder.BeginAnimation(UIElement.OpacityProperty, fade);
                _animation = fade;
            });
        }
    }

    protected override void OnClosed(EventArgs e)
    {
        // Releases the WebView2 resources when the window closes.
        AuthBrowser.Dispose();
        base.OnClosed(e);
    }
}
