/*
 * Hosts the Cydavio Conversational AI web component in a WPF control through a WebView2 browser.
 * Once the WebView2 core is ready, the handlers are wired and the view model prepares the
 * component configuration. That configuration is registered as a document-created script before
 * the host page is navigated to, and the page itself is answered from memory by intercepting its
 * URL. Messages the page posts arrive as JSON objects with a type and a payload and are routed to
 * view-model actions: opening citations, coding references and creating memos. Every failure goes
 * through ShowError, which sets the view model's error text and hides the browser.
 */
using System;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Web.WebView2.Core;
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.ViewModels;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls.Web;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Views
{
    public partial class CydavioConversationalAi : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Static, so a single logger is shared by every instance of the control.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>Virtual host that serves the bundled host page.</summary>
        private const string HostPageUrl = "https://conversational-ai.example/index.html";

        /// <summary>
        /// Sub-folder name inside the App data folder where WebView2 stores its user data. Isolates
        /// the Conversational AI view's cache from the HTML editor and other WebView2 consumers.
        /// </summary>
        private const string UserDataSubFolderName = "WebView2Cache.ConversationalAi";

        /// <summary>The first status code that is treated as a failed response.</summary>
        private const int FirstFailureStatusCode = 400;

        /// <summary>
        /// Created in code rather than XAML so that it can be given its own user-data sub-folder;
        /// it is added to WebViewHost below.
        /// </summary>
        private readonly WebViewBrowser _webView;

        public CydavioConversationalAi()
        {
            InitializeComponent();

            // No initial URL: the view first prepares the component configuration through the view
            // model and only then navigates to the host page.
            _webView = new WebViewBrowser(null!, UserDataSubFolderName)
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };

            // Core creation finishes asynchronously, and the rest of the setup continues from this
            // handler.
            _webView.CoreWebView2InitializationCompleted += WebView_CoreWebView2InitializationCompleted;

            WebViewHost.Children.Add(_webView);

            // Loaded and Unloaded manage the subscription to the process-wide theme event.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;

            // Covers a core that already exists at this point, so setup does not depend on the
            // completion event.
            if (_webView.CoreWebView2 != null)
            {
                OnCoreWebView2Ready();
            }
        }

        /// <summary>
        /// Null when DataContext is unset or of another type; every caller checks this and does
        /// nothing in that case.
        /// </summary>
        private CydavioConversationalAiViewModel? ViewModel => DataContext as CydavioConversationalAiViewModel;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps exactly one subscription when Loaded fires more than
            // once.
            ColorThemeManager.Current.ThemeChanged -= OnColorThemeChanged;
            ColorThemeManager.Current.ThemeChanged += OnColorThemeChanged;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            // The static theme manager would otherwise hold a reference to this control after it
            // leaves the tree.
            ColorThemeManager.Current.ThemeChanged -= OnColorThemeChanged;
        }

        private void OnColorThemeChanged(ColorThemeOption option)
        {
            // Queued on this control's dispatcher so that the browser is only touched from its own
            // thread.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                // A theme change can arrive before the core exists; the colour mode is then left
                // alone.
                if (_webView.CoreWebView2 == null)
                {
                    return;
                }

                _webView.SetupColorMode();
            }));
        }

        private void WebView_CoreWebView2InitializationCompleted(object? sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Both checks are needed, because a reported success without a core is handled as a
            // failure too; the initialization exception is simply logged.
            if (!e.IsSuccess || _webView.CoreWebView2 == null)
            {
                Log.Error(e.InitializationException, "WebView2 could not be initialized for Conversational AI.");
                ShowError("UiString=CydavioConversationalAi__The_Conversational_AI_view_could_not_be_initialized.".UiString());
                return;
            }

            OnCoreWebView2Ready();
        }

        /// <summary>
        /// Wires up the WebView2 event handlers and serves the host page from an in-memory resource.
        /// </summary>
        private async void OnCoreWebView2Ready()
        {
            // Read once, because it can still be null when this is called from the constructor.
            var core = _webView.CoreWebView2;
            if (core == null)
            {
                return;
            }

            // Each handler is removed before it is added, so a repeated call does not make the
            // handlers fire twice.
            core.WebMessageReceived -= OnWebMessageReceived;
            core.WebMessageReceived += OnWebMessageReceived;

            core.WebResourceResponseReceived -= OnWebResourceResponseReceived;
            core.WebResourceResponseReceived += OnWebResourceResponseReceived;

            // Without this filter WebView2 would raise WebResourceRequested for no request, and
            // the in-memory page could not be served.
            core.AddWebResourceRequestedFilter(HostPageUrl, CoreWebView2WebResourceContext.All);
            core.WebResourceRequested -= OnWebResourceRequested;
            core.WebResourceRequested += OnWebResourceRequested;

            await LoadComponentAsync();
        }

        /// <summary>
        /// Fulfils requests for the host page with the HTML bundled as an embedded application
        /// resource; every other request is left to the network stack.
        /// </summary>
        private void OnWebResourceRequested(object? sender, CoreWebView2WebResourceRequestedEventArgs e)
        {
            // Any other URL gets no Response here, so WebView2 loads it normally.
            if (!string.Equals(e.Request.Uri, HostPageUrl, StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            try
            {
                // Each request gets a new stream over the page bytes. Reading Html the first time
                // loads the embedded resource, and if that resource is missing the exception lands
                // in the catch below.
                var pageBytes = Encoding.UTF8.GetBytes(CydavioConversationalAiHostPage.Html);
                var stream = new MemoryStream(pageBytes);
                e.Response = _webView.CoreWebView2!.Environment.CreateWebResourceResponse(
                    stream, 200, "OK", "Content-Type: text/html; charset=utf-8");
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to serve the Conversational AI host page.");
                ShowError("UiString=CydavioConversationalAi__Conversational_AI_could_not_be_loaded.".UiString());
            }
        }

        /// <summary>
        /// Prepares the component configuration through the view model, injects it into the page
        /// and only then navigates to it.
        /// </summary>
        private async Task LoadComponentAsync()
        {
            // Without a view model nothing is prepared and no navigation happens, so the browser
            // stays blank.
            var vm = ViewModel;
            if (vm == null)
            {
                return;
            }

            try
            {
                // The progress panel covers the long preparation step; ShowError also hides it on
                // failure.
                ShowPreparing("UiString=CydavioConversationalAi__Adding_your_project_documents.".UiString());

                // Token, cloud-storage upload and configuration run inside the view model.
                var component = await vm.PrepareAsync();

                // Hidden before the script registration and navigation, so the page becomes
                // visible as soon as it loads.
                HidePreparing();

                var core = _webView.CoreWebView2!;
                // Becomes a JavaScript object literal, for example
                // {"embedSnippet":"…","leadMessage":"…"}, assigned to a window global.
                var configJson = BuildConfigJson(component);

                // Runs before any page script on every navigation, so the component can read the
                // configuration when its script tag executes during page parsing.
                await core.AddScriptToExecuteOnDocumentCreatedAsync("window.__ATLAS_CAI__ = " + configJson + ";");

                // Called only after the script registration has been awaited; navigating earlier
                // could let the page parse without the configuration.
                core.Navigate(HostPageUrl);
            }
            catch (CydavioTokenException ex)
            {
                Log.Warn(ex, "Could not obtain a Cydavio token for Conversational AI.");
                ShowError(ex.Message);
            }
            catch (CydavioCloudDriveException ex)
            {
                Log.Warn(ex, "Could not upload the project documents for Conversational AI.");
                ShowError(ex.Message);
            }
            catch (CydavioConversationalAiException ex)
            {
                Log.Warn(ex, "Could not build the Conversational AI embed snippet.");
                ShowError(ex.Message);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to load the Cydavio conversational AI component.");
                ShowError("UiString=CydavioConversationalAi__Conversational_AI_could_not_be_loaded.".UiString());
            }
        }

        /// <summary>
        /// Logs every response the component receives to the application log, failures as warnings.
        /// </summary>
        private void OnWebResourceResponseReceived(object? sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
        {
            try
            {
                // Accessing the response can throw, which is why the whole block is wrapped in
                // try.
                var statusCode = e.Response.StatusCode;
                // Status 400 and above is logged as a warning, for example 404 or 500; 200 or 304
                // is only logged at debug level.
                if (statusCode >= FirstFailureStatusCode)
                {
                    Log.Warn("[ConversationalAI] HTTP {Status} {Uri}", statusCode, e.Request.Uri);
                }
                else
                {
                    Log.Debug("[ConversationalAI] HTTP {Status} {Uri}", statusCode, e.Request.Uri);
                }
            }
            catch (Exception)
            {
                // Status logging is best effort.
            }
        }

        private void OnWebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                // The message is the JSON form of what the page posted. A root that is not an
                // object makes TryGetProperty throw, and that throw and any parse error end in the
                // catch below.
                var json = e.WebMessageAsJson;
                if (string.IsNullOrWhiteSpace(json))
                {
                    return;
                }

                using var document = JsonDocument.Parse(json);
                if (!document.RootElement.TryGetProperty("type", out var typeElement))
                {
                    return;
                }

                // A missing payload leaves a default JsonElement whose ValueKind is Undefined, and
                // each handler rejects it through its ValueKind check.
                var type = typeElement.GetString() ?? string.Empty;
                document.RootElement.TryGetProperty("payload", out var payload);

                switch (type)
                {
                    case "citation-open":
                        HandleCitationOpen(payload);
                        break;

                    case "code-references":
                        HandleCodeReferences(payload);
                        break;

                    case "save-as-memo":
                        HandleSaveAsMemo(payload);
                        break;

                    case "save-as-memo-all":
                        HandleSaveAsMemoAll(payload);
                        break;

                    default:
                        // Any unknown type containing "error" in any letter case, for example
                        // "component-error" or "Error", shows the message and hides the browser;
                        // other unknown types are ignored.
                        if (type.Contains("error", StringComparison.OrdinalIgnoreCase))
                        {
                            Log.Warn("[ConversationalAI] component error event: {Json}", json);
                            ShowError(ExtractDetailMessage(payload));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Malformed messages are only logged at debug level, so a bad message never
                // interrupts the page.
                Log.Debug(ex, "Could not handle a web message from the Conversational AI component.");
            }
        }

        private void HandleCitationOpen(JsonElement payload)
        {
            var vm = ViewModel;
            if (vm is null)
            {
                return;
            }
            // A payload without documentName yields null and is ignored.
            if (ReadCitation(payload) is { } citation)
            {
                vm.NavigateToCitation(citation);
            }
        }

        private void HandleCodeReferences(JsonElement payload)
        {
            var vm = ViewModel;
            // Every check must pass: a view model, an object payload and a "citations" array.
            if (vm is null || payload.ValueKind != JsonValueKind.Object
                || !payload.TryGetProperty("citations", out var citationsElement)
                || citationsElement.ValueKind != JsonValueKind.Array)
            {
                return;
            }

            var citations = new System.Collections.Generic.List<CydavioCitation>();
            // Entries that are not objects or have no documentName are skipped one by one, not
            // rejected as a batch.
            foreach (var citationElement in citationsElement.EnumerateArray())
            {
                if (ReadCitation(citationElement) is { } citation)
                {
                    citations.Add(citation);
                }
            }

            // The view model is called only when at least one citation was read.
            if (citations.Count > 0)
            {
                vm.CodeAllReferences(citations);
            }
        }

        private void HandleSaveAsMemo(JsonElement payload)
        {
            var vm = ViewModel;
            if (vm is null || payload.ValueKind != JsonValueKind.Object)
            {
                return;
            }

            // A missing or null question becomes an empty string and does not block the memo, but
            // a blank answer does.
            var question = payload.TryGetProperty("question", out var questionElement) ? questionElement.GetString() ?? string.Empty : string.Empty;
            var answer = payload.TryGetProperty("answer", out var answerElement) ? answerElement.GetString() ?? string.Empty : string.Empty;
            if (string.IsNullOrWhiteSpace(answer))
            {
                return;
            }

            vm.CreateMemo(question, answer);
        }

        private void HandleSaveAsMemoAll(JsonElement payload)
        {
            var vm = ViewModel;
            if (vm is null || payload.ValueKind != JsonValueKind.Object
                || !payload.TryGetProperty("messages", out var messagesElement)
                || messagesElement.ValueKind != JsonValueKind.Array)
            {
                return;
            }

            var exchanges = new System.Collections.Generic.List<CydavioChatExchange>();
            // Each exchange is checked on its own. For example, three messages with one blank
            // answer give two exchanges, and non-object entries are skipped.
            foreach (var messageElement in messagesElement.EnumerateArray())
            {
                if (messageElement.ValueKind != JsonValueKind.Object)
                {
                    continue;
                }
                var question = messageElement.TryGetProperty("question", out var qEl) ? qEl.GetString() ?? string.Empty : string.Empty;
                var answer = messageElement.TryGetProperty("answer", out var aEl) ? aEl.GetString() ?? string.Empty : string.Empty;
                if (!string.IsNullOrWhiteSpace(answer))
                {
                    exchanges.Add(new CydavioChatExchange(question, answer));
                }
            }

            // No conversation memo is created when every answer was blank.
            if (exchanges.Count > 0)
            {
                vm.CreateConversationMemo(exchanges);
            }
        }

        private static CydavioCitation? ReadCitation(JsonElement element)
        {
            if (element.ValueKind != JsonValueKind.Object
                || !element.TryGetProperty("documentName", out var nameElement))
            {
                return null;
            }

            // A missing or null documentName gives an empty name. Missing offsets become 0, for
            // example {"documentName":"A","startCharIdx":12} gives ("A", 12, 0).
            return new CydavioCitation(
                nameElement.GetString() ?? string.Empty,
                ReadInt(element, "startCharIdx"),
                ReadInt(element, "endCharIdx"));
        }

        private static int ReadInt(JsonElement element, string property)
        {
            // A missing property, a fractional number such as 3.5, or a value outside the Int32
            // range yields 0.
            return element.TryGetProperty(property, out var value) && value.TryGetInt32(out var number)
                ? number
                : 0;
        }

        private static string ExtractDetailMessage(JsonElement payload)
        {
            // The component's own message is used only when it is a non-empty string; otherwise
            // the generic localized text is shown.
            if (payload.ValueKind == JsonValueKind.Object
                && payload.TryGetProperty("message", out var messageElement)
                && messageElement.GetString() is { Length: > 0 } message)
            {
                return message;
            }

            return "UiString=CydavioConversationalAi__An_error_occurred_in_Conversational_AI.".UiString();
        }

        private void OnDisclaimerLinkRequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                // Passes the link's URI to the application's external opener; a failure is only
                // logged.
                StartExternalApplication.OpenFileOrUrl(e.Uri.ToString(), false);
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "Could not open the Conversational AI disclaimer link.");
            }

            // Marked as handled in every case, including failure, so the navigation request does
            // not bubble further up the element tree.
            e.Handled = true;
        }

        private void ShowPreparing(string message)
        {
            PreparingText.Text = message;
            PreparingPanel.Visibility = Visibility.Visible;
        }

        private void HidePreparing()
        {
            PreparingPanel.Visibility = Visibility.Collapsed;
        }

        private void ShowError(string message)
        {
            // Hiding the progress panel first keeps a failed preparation from leaving the busy
            // indicator on screen.
            HidePreparing();

            var vm = ViewModel;
            if (vm != null)
            {
                // Only reaches the user when a view model is present; without one the browser is
                // still hidden.
                vm.ErrorMessage = message;
            }

            // Nothing in this class makes the browser visible again, so any error, including a
            // component error event, leaves the chat hidden for the life of this control.
            _webView.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Serializes the two values the host page needs into the inline <c>__ATLAS_CAI__</c>
        /// configuration object.
        /// </summary>
        private static string BuildConfigJson(CydavioComponentConfig config)
        {
            // The property names embedSnippet and leadMessage are the keys that the host page
            // reads from the configuration object.
            var leadMessage = BuildLeadMessage(config.DocumentNames);
            return JsonSerializer.Serialize(new { embedSnippet = config.EmbedSnippet, leadMessage });
        }

        /// <summary>
        /// Builds the conversation <c>leadMessage</c> — a one-line hint listing the linked
        /// documents.
        /// </summary>
        private static string BuildLeadMessage(System.Collections.Generic.IReadOnlyList<string>? documentNames)
        {
            // A null or empty list falls back to a generic question instead of an empty quoted
            // list.
            if (documentNames == null || documentNames.Count == 0)
            {
                return "UiString=CydavioConversationalAi__What_do_you_want_to_know_about_your_documents?".UiString();
            }

            var quotedNames = new System.Collections.Generic.List<string>(documentNames.Count);
            foreach (var name in documentNames)
            {
                // Each name is wrapped in double quotes as it stands, for example ["Interview 1",
                // "Notes"] becomes "Interview 1", "Notes".
                quotedNames.Add("\"" + name + "\"");
            }

            // The localized text is used as a format string, and the joined list is passed as
            // argument 0.
            return string.Format(
                "UiString=CydavioConversationalAi__What_do_you_want_to_know_about_the_documents:".UiString(),
                string.Join(", ", quotedNames));
        }

    }
}
