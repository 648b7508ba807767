/*
 * Hosts a WebView2 browser inside a WPF control. At construction it builds its own browser
 * environment from fixed Chromium switches, any extra switches the caller supplies, the current
 * thread's culture, and a user data folder under the application's local data folder. Once the
 * core exists, it locks down the browser UI, applies the app's colour theme, and intercepts
 * requests to open new windows. Web links from those requests go to the shell, and every other URI
 * is raised through OnFileDrop. Setup runs in the background and silently gives up on failure, so
 * CoreWebView2 may be null for a while or for good.
 */
using System;
using System.IO;
using System.Threading;

using Microsoft.Web.WebView2.Wpf;
using Microsoft.Web.WebView2.Core;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.UI.Controls.Web
{
    public class WebViewBrowser : WebView2
    {
        public class DropEventArgs : EventArgs
        {
            public string Url { get; }

            public DropEventArgs(string url)
            {
                Url = url;
            }
        }

        /// <summary>
        /// Null or empty adds no extra switches; read only once, during initialization.
        /// </summary>
        private readonly string _additionalBrowserArguments;
        /// <summary>
        /// Null or empty falls back to the subfolder name "WebView2Cache".
        /// </summary>
        private readonly string _userDataSubFolderName;

        /// <summary>
        /// Raised from CoreWebView2_NewWindowRequested for non-web URIs, with the CoreWebView2 as
        /// sender; Dispose drops all subscribers.
        /// </summary>
        public event EventHandler<DropEventArgs> OnFileDrop;

        public WebViewBrowser() : this(null, null)
        {
        }

        public WebViewBrowser(string additionalBrowserArguments, string userDataSubFolderName)
        {
            // Both fields must be set before InitializeWebView, which reads them before its first
            // await.
            _additionalBrowserArguments = additionalBrowserArguments;
            _userDataSubFolderName = userDataSubFolderName;
            InitializeWebView();
        }

        /// <summary>
        /// Because this is async void, the constructor returns as soon as CreateAsync is awaited,
        /// and the rest continues later. Any exception is swallowed, which leaves the control
        /// without a core.
        /// </summary>
        private async void InitializeWebView()
        {
            if (CoreWebView2 != null)
            {
                return;
            }

            try
            {
                var browserArguments = "--disable-gpu-shader-disk-cache=1 " +
                                       "--enable_net_security_expiration=0 " +
                                       "--disable-gpu";

                // For example, "--foo" gives "--disable-gpu-shader-disk-cache=1
                // --enable_net_security_expiration=0 --disable-gpu --foo".
                if (!string.IsNullOrEmpty(_additionalBrowserArguments))
                {
                    browserArguments += " " + _additionalBrowserArguments;
                }
   
                var options = new CoreWebView2EnvironmentOptions(browserArguments)
                {
                    Language = System.Threading.Thread.CurrentThread.CurrentCulture.Name
                };

                var userDataSubFolderName = string.IsNullOrEmpty(_userDataSubFolderName)
                    ? "WebView2Cache"
                    : _userDataSubFolderName;

                string webView2CacheDirectory;

                try
                {
                    // If the folder path cannot be built or created, null is passed on and
                    // WebView2 picks its default user data location.
                    webView2CacheDirectory = Path.Combine(FolderManager.Current.SpecialFolderATLASLocalAppData(), userDataSubFolderName);

                    if (Directory.Exists(webView2CacheDirectory) == false)
                    {
                        Directory.CreateDirectory(webView2CacheDirectory);
                    }
                }
                catch (Exception)
                {
                    webView2CacheDirectory = null;
                }

                // The environment must exist before EnsureCoreWebView2Async so the core uses these
                // options and this folder.
                var environment = await CoreWebView2Environment.CreateAsync(userDataFolder: webView2CacheDirectory, options: options);

                await this.EnsureCoreWebView2Async(environment);

                if (CoreWebView2 != null)
                {
                    var settings = CoreWebView2.Settings;
                    settings.UserAgent = "ATLAST.ti 26";
                    settings.AreDefaultContextMenusEnabled = false;
                    settings.IsStatusBarEnabled = false;
                    settings.AreBrowserAcceleratorKeysEnabled = false;

                    // Runs only once the core exists; SetupColorMode is public so it can be called
                    // again on theme changes, and it does nothing while the core is null.
                    SetupColorMode();

                    // Detached again in Dispose.
                    CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unhooks the new-window handler and clears OnFileDrop subscribers before base disposal;
        /// exceptions here are swallowed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (CoreWebView2 != null)
                    {
                        CoreWebView2.NewWindowRequested -= CoreWebView2_NewWindowRequested;
                    }
                    
                    if (OnFileDrop != null)
                    {
                        OnFileDrop = null;
                    }
                }

                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        private void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // Marking every request handled stops WebView2 from opening its own popup window, even
            // when the URI is empty.
            e.Handled = true;

            if (string.IsNullOrEmpty(e.Uri) == false)
            {
                if ((e.Uri.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase)) ||
                    (e.Uri.StartsWith("https://", StringComparison.CurrentCultureIgnoreCase)))
                {
                    var process = new System.Diagnostics.Process();

                    try
                    {
                        // UseShellExecute makes the shell open the URL with the default handler;
                        // without it, Process.Start would treat the URL as a file to run.
                        process.StartInfo.UseShellExecute = true;
                        process.StartInfo.FileName = e.Uri;
                        process.Start();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    var eventArgs = new DropEventArgs(e.Uri);
                    OnFileDrop?.Invoke(sender, eventArgs);
                }
            }
            
        }

        public void Navigate(Uri url)
        {
            if (url != null)
            {
                // A null url is ignored; setting Source starts the navigation.
                Source = url;
            }
        }

        /// <summary>
        /// Maps the app theme to the profile's preferred colour scheme. High-contrast white maps to
        /// Light, every other high-contrast mode maps to Dark, and unknown themes map to Auto.
        /// </summary>
        public void SetupColorMode()
        {
            var profile = CoreWebView2?.Profile;

            if (profile != null)
            {
                switch (ColorThemeManager.Current.ColorTheme)
                {
                    case ColorThemeOption.Light:
                        profile.PreferredColorScheme = CoreWebView2PreferredColorScheme.Light;
                        break;
                    case ColorThemeOption.Dark:
                        profile.PreferredColorScheme = CoreWebView2PreferredColorScheme.Dark;
                        break;
                    case ColorThemeOption.System:
                        profile.PreferredColorScheme = CoreWebView2PreferredColorScheme.Auto;
                        break;
                    case ColorThemeOption.HighContrast:
                        if (ColorThemeManager.Current.HighContrastMode == HighContrastOption.HCWhite)
                        {
                            profile.PreferredColorScheme = CoreWebView2PreferredColorScheme.Light;
                        }
                        else
                        {
                            profile.PreferredColorScheme = CoreWebView2PreferredColorScheme.Dark;
                        }
                        break;

                    default:
                        profile.PreferredColorScheme = CoreWebView2PreferredColorScheme.Auto;
                        break;
                }
            }
        }
    }
}
