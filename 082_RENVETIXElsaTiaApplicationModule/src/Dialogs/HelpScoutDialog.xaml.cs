/*
 * Shows a floating help window whose WebView2 browser loads an HTML page embedded in the assembly.
 * At construction the session's license data is read. If the data is complete, the identification
 * page is chosen and its placeholders are filled with user, license, version and an HMAC-SHA256
 * signature of the email. Otherwise the plain page is used. The HTML is stored in HtmlSource and
 * only navigated to once the browser's CoreWebView2 has finished initialising. The window size
 * follows the accessibility zoom factor, new-window requests go to the external default handler,
 * and the static IsOpen flag is set on open and cleared when the browser unloads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>An extended floating window to show help transcrip</summary>
    public partial class HelpScoutDialog : IRemembersLastWindowPositionInApplication
    {
        /// <summary>
        /// Static, so one setting serves every instance; it is exposed only through the explicit
        /// interface property at the end of the class.
        /// </summary>
        private static readonly ApplicationSetting<SimpleValueDictionary> HelpScoutDialogLastWindowPositionInApplication;
        /// <summary>
        /// Base sizes in WPF device-independent units at zoom 1: the dialog sizes are multiplied by
        /// the zoom factor, while browserHeight is applied unscaled.
        /// </summary>
        private readonly double dialogHeight = 580;
        private readonly double browserHeight = 580;
        private readonly double dialogWidth = 350;

        /// <summary>
        /// Instantiates the help dialog.
        /// </summary>
        /// <param name="session">The session</param>
        public HelpScoutDialog(ApplicationSession session)
        {
            // InitializeComponent must run first because it creates HelpScoutBrowser, which every
            // following step uses.
            InitializeComponent();

            // AppSession must be assigned before SetBrowserSettings, since GetLicenseInformations
            // reads license and product info from it.
            AppSession = session;
            SetBrowserSettings();
            SetInititalZoomfactor();
            AccessibilityZoomManager.Current.PropertyChanged += Current_PropertyChanged;
        }

        private void SetInititalZoomfactor()
        {
            var zoomFactor = AccessibilityZoomManager.Current.CurrentZoomFactor;

            // ZoomFactor is only written when it differs from the browser's current value.
            if(AccessibilityZoomManager.Current.CurrentZoomFactor != HelpScoutBrowser.ZoomFactor)
            {
                HelpScoutBrowser.ZoomFactor = zoomFactor;
            }

            var backGroundColor = Color.FromArgb(81, 122, 163);

            // The window scales with zoom: a factor of 1.5 gives 580 × 1.5 = 870 high and 350 ×
            // 1.5 = 525 wide, while the browser below keeps the unscaled 580 × 350.
            this.Height = dialogHeight * zoomFactor;
            this.Width = dialogWidth * zoomFactor;

            HelpScoutBrowser.Height = browserHeight;
            HelpScoutBrowser.Width = dialogWidth;
            HelpScoutBrowser.DefaultBackgroundColor = backGroundColor;

            this.RestoreWindowDimensions = false;
            ResizeWindow = false;
        }

        private void Current_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only zoom changes are handled, and only the browser zoom follows them; the window
            // size stays as computed at construction.
            if(e.PropertyName == nameof(AccessibilityZoomManager.CurrentZoomFactor))
            {
                HelpScoutBrowser.ZoomFactor = AccessibilityZoomManager.Current.CurrentZoomFactor;
            }
        }

        private void SetBrowserSettings() 
        {
             Assembly assembly = Assembly.GetExecutingAssembly();
             // Fills the license properties first; if that returns early they stay null, and
             // LicenseInformationsValid selects the plain page.
             GetLicenseInformations();
             var resourceName = string.Empty;

            if(LicenseInformationsValid())
            {
                resourceName = "RENVETIX.ATLASti.ApplicationModules.Common.Resources.HelpScoutDialogPageWithIdentification.html".NlsNeutral();
            }
            else
            {
                resourceName = "RENVETIX.ATLASti.ApplicationModules.Common.Resources.HelpScoutDialogPage.html".NlsNeutral();
            }

            // The chosen page is read whole as text from the assembly's embedded resources.
            using(Stream stream = assembly.GetManifestResourceStream(resourceName)) 
            {
                using (StreamReader reader = new StreamReader(stream)) 
                {
                    var result = reader.ReadToEnd();

                    // Substitution runs under the same condition that chose the identification
                    // page, so only that page gets it.
                    if(LicenseInformationsValid())
                    {
                        result = AddLicenseInfoIntoHtmlSource(result);
                    }

                    HtmlSource = result;
                    // The HTML is only stored here, because the browser cannot navigate before
                    // initialisation; the handler loads it once CoreWebView2 exists.
                    HelpScoutBrowser.CoreWebView2InitializationCompleted += HelpScoutBrowser_CoreWebView2InitializationCompleted;
                }
            }

            
        }

        private void HelpScoutBrowser_CoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
        {
            // CoreWebView2 exists at this point, so both the page load and the NewWindowRequested
            // subscription happen here rather than in the constructor.
            HelpScoutBrowser.NavigateToString(HtmlSource);
            HelpScoutBrowser.CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
            HelpScoutBrowser.Unloaded += HelpScoutBrowser_Unloaded;
        }

        private void CoreWebView2_NewWindowRequested(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NewWindowRequestedEventArgs e)
        {
            // A request from the page to open a new window goes to the system's default handler
            // for that URI, and setting Handled stops WebView2 from opening its own popup.
            StartExternalApplication.OpenFileOrUrl(e.Uri.ToString(), false);
            e.Handled = true;
        }

        private void HelpScoutBrowser_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches the three handlers attached during setup and marks the dialog closed once
            // the browser leaves the visual tree.
            HelpScoutBrowser.Unloaded -= HelpScoutBrowser_Unloaded;
            HelpScoutBrowser.CoreWebView2InitializationCompleted -= HelpScoutBrowser_CoreWebView2InitializationCompleted;
            HelpScoutBrowser.CoreWebView2.NewWindowRequested -= CoreWebView2_NewWindowRequested;
            IsOpen = false;
        }

        /// <summary>
        /// Gets or sets the ApplicationSession
        /// </summary> 
        public ApplicationSession AppSession { get;  set; }

        /// <summary>
        /// Gets or sets the UserName
        /// </summary>
        public string UserName { get; private set; }

        /// <summary>
        /// Gets or sets the LicenseName
        /// </summary>
        public string LicenseName { get; private set; }

        /// <summary>
        /// Gets or sets the LicenseEmail
        /// </summary>
        public string LicenseEmail { get; private set; }

        /// <summary>
        /// Gets or sets the LicenseId
        /// </summary>
        public string LicenseDisplayId { get; private set; }

        /// <summary>
        /// Gets or sets the Signature
        /// </summary>
        public string Signature { get; private set; }

        /// <summary>
        /// Gets or sets the HtmlSource
        /// </summary>
        public string HtmlSource { get; set; }
        /// <summary>
        /// Gets or sets the ProductVersion
        /// </summary>
        public string ProductVersion { get; private set; }

        /// <summary>
        /// Gets or sets if the HelpScoutDialog is currently open
        /// </summary>
        public static bool IsOpen { get; set; }

        private void GetLicenseInformations()
        {
            // Any missing piece leaves every license property null, so the page without
            // identification is used. LicenseDisplayId is not checked here; a null one is caught
            // by LicenseInformationsValid.
            if(AppSession is null || AppSession.License is null || AppSession.License.UserEmail is null || AppSession.License.LicenseName is null || AppSession.License.UserName is null || AppSession.ProductInfo is null || AppSession.ProductInfo.Version is null)
            {
                return;
            }
            LicenseEmail = AppSession.License.UserEmail;
            LicenseName = AppSession.License.LicenseName;
            LicenseDisplayId = AppSession.License.LicenseDisplayId;
            ProductVersion = AppSession.ProductInfo.Version.Major.ToString() + ".".NlsNeutral() + AppSession.ProductInfo.Version.Minor.ToString() + ".".NlsNeutral() + AppSession.ProductInfo.Version.Build.ToString();
            UserName = AppSession.License.UserName;
            // The signature is the HMAC of the email under a constant key, computed by HashHmac.
            Signature = HashHmac(LicenseEmail, "<HELPSCOUT_SECRET_KEY>".NlsNeutral());
        }

        private bool LicenseInformationsValid()
        {
            // UserName, Signature and ProductVersion are not tested, because
            // GetLicenseInformations sets them together with the email and name.
            if(LicenseEmail is null || LicenseDisplayId is null || LicenseName is null)
            {
                return false;
            }

            return true;
        }

        private string HashHmac(string message, string secretKey)
        {
            var encoding = Encoding.UTF8;
            using (var hmac = new HMACSHA256(encoding.GetBytes(secretKey)))
            {
                var msg = encoding.GetBytes(message);
                // BitConverter formats the 32-byte MAC as dash-separated uppercase hex pairs such
                // as "3F-A0-…"; removing the dashes and lowering the case gives a 64-character
                // lowercase hex string.
                return BitConverter.ToString(hmac.ComputeHash(msg)).Replace("-".NlsNeutral(), "".NlsNeutral()).ToLower();
            }
        }

        private string AddLicenseInfoIntoHtmlSource(string result)
        {
            if(result is null) 
            { 
                return null;
            }
            // Every occurrence of each placeholder run in the page is replaced. The ID slot gets
            // the display ID, " WIN " and the version, for example "X1 WIN 23.1.4".
            result = result.Replace("nnnnnnnnnn".NlsNeutral(), UserName);
            result = result.Replace("eeeeeeeeee".NlsNeutral(), LicenseEmail);
            result = result.Replace("iiiiiiiiii".NlsNeutral(), LicenseDisplayId + " WIN ".NlsNeutral() + ProductVersion);
            result = result.Replace("ssssssssss".NlsNeutral(), Signature);
            return result;
        }

        /// <summary>
        /// Opens a new floating window for help
        /// </summary>
        /// <param name="session">The session</param>
        public static void OpenHelpScoutDialog(ProjectUiSession session)
        {
            var helpChatDialog = new HelpScoutDialog(session.ApplicationSession);
            // IsOpen is set only through this overload; opening an existing dialog through the
            // other public overload leaves it unchanged.
            IsOpen = true;
            OpenHelpScoutDialog(helpChatDialog, session);
        }

        /// <summary>
        /// Opens the specified help dialog window.
        /// </summary>
        /// <param name="dlg">The dialog.</param>
        /// <param name="session">The session.</param>
        /// <exception cref="System.ArgumentNullException">session</exception>
        public static void OpenHelpScoutDialog(HelpScoutDialog dlg, ProjectUiSession session)
        {
            // A null session also yields a null UI service, and the private overload then rejects
            // the session first.
            OpenHelpScoutDialog(dlg, session, session?.MainWindow.UiService);
        }

        private static void OpenHelpScoutDialog(HelpScoutDialog dlg, ProjectUiSession session, IUiService uiService)
        {
            Contract.RequiresNotNull(session, "session");
            Contract.RequiresNotNull(uiService, "uiService");

            // The dialog is brought to the top before the UI service opens it as a floating window
            // for the session.
            dlg.BringToTop();
            uiService.OpenFloatingWindow(dlg, session, null);
        }

        /// <summary>
        /// Explicit interface member returning the static setting, so every dialog of this type
        /// shares one remembered-position setting.
        /// </summary>
        ApplicationSetting<SimpleValueDictionary> IRemembersLastWindowPositionInApplication.Setting => HelpScoutDialogLastWindowPositionInApplication;
    }
}
