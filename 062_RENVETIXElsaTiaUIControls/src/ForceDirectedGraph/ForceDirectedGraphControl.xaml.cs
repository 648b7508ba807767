/*
 * Hosts a WebView2 page that loads D3Graphs\index.html from beside the entry assembly and drives a
 * force-directed graph in it by running scripts. When the control loads, it sets the page source.
 * Once CoreWebView2 initialises, DOM and message events are hooked; the DOM-loaded handler creates
 * the chart and pushes the current Items. After that, changes to Items, SelectedItemIDs and
 * Session are turned into window.updateData or window.updateOptions calls. Clicks and Enter
 * presses posted back by the page become SelectedItemIDs, IsDoubleClicked and CreateContextMenu
 * values. Every script call is skipped while CoreWebView2 is null, so the first complete push
 * happens in the DOM-loaded handler.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.ColorModel;
using RENVETIX.ElsaTia.UI.Controls.Web;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.ForceDirectedGraph
{
    public partial class ForceDirectedGraphControl : UserControl, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// Cached inverse of the session's "ForceDirectedGraphTuning" flag; the DOM-loaded handler,
        /// RunUpdateDataScript and SessionChanged all read and write it, and RunUpdateDataScript
        /// compares against it so updateOptions is only sent when the value actually flips.
        /// </summary>
        private bool HideTuningBox = true;

        #endregion Private Fields

        #region Public Constructors

        public ForceDirectedGraphControl()
        {
            this.InitializeComponent();
            // The Loaded handler detaches itself, so the page source is set only once even if the
            // control is unloaded and loaded again.
            this.Loaded += this.ForceDirectedGraphControl_Loaded;
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Builds a JavaScript object-literal fragment from theme brushes: highlightColor from the
        /// selected-edge brush and linkColorRange from the thin and thick brushes. The startWith
        /// text is prefixed only when at least one option was found, and an empty string is
        /// returned otherwise. For example, with startWith ", " and only the thin and thick brushes
        /// present, the result is ", linkColorRange: [thin, thick]" with each colour written as
        /// quoted "#" plus its hex text.
        /// </summary>
        private string GetEdgeOptions(string startWith)
        {
            string highlightColor = string.Empty;
            string colorThin = string.Empty;
            string colorThick = string.Empty;
            string linkColorRange = string.Empty;
            if (TryFindResource("ForceDirectedGraph.Edge.SelectedBrush".NlsNeutral()) is SolidColorBrush selectedBrush)
                highlightColor = $"highlightColor: \"#{selectedBrush.Color.ToHexString()}\"".NlsNeutral();
            // linkColorRange needs both the thin and thick brushes; if either resource is missing,
            // the option is left out entirely.
            if (TryFindResource("ForceDirectedGraph.Edge.ThinBrush".NlsNeutral()) is SolidColorBrush thinBrush)
                if (TryFindResource("ForceDirectedGraph.Edge.ThickBrush".NlsNeutral()) is SolidColorBrush thickBrush)
                {
                    // In the dark theme the two brushes swap ends of the range, so the thin
                    // brush's colour is used for thick links and vice versa.
                    if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark)
                    {
                        colorThick = $"#{thinBrush.Color.ToHexString()}".NlsNeutral();
                        colorThin = $"#{thickBrush.Color.ToHexString()}".NlsNeutral();
                    }
                    else
                    {
                        colorThin = $"#{thinBrush.Color.ToHexString()}".NlsNeutral();
                        colorThick = $"#{thickBrush.Color.ToHexString()}".NlsNeutral();
                    }
                    if (!string.IsNullOrEmpty(colorThin) && !string.IsNullOrEmpty(colorThick))
                        linkColorRange = $"linkColorRange: [\"{colorThin}\", \"{colorThick}\"]".NlsNeutral();
                }
            // Empty options are filtered before joining, so no stray ", " separators reach the
            // script.
            string graphOptions = string.Join(", ".NlsNeutral(), new[] { highlightColor, linkColorRange }.Where(option => !string.IsNullOrEmpty(option)));
            if (!string.IsNullOrEmpty(graphOptions))
                return $"{(!string.IsNullOrEmpty(startWith) ? startWith : string.Empty)}{graphOptions}".NlsNeutral();
            return string.Empty;
        }

        private void ForceDirectedGraphControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Loaded -= this.ForceDirectedGraphControl_Loaded;
            // GetEntryAssembly can return null when the process is started from an unmanaged host,
            // so the executing assembly's folder is used as the fallback base for the page path.
            var pathIndex = Path.Combine(Path.GetDirectoryName((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location), "D3Graphs\\index.html".NlsNeutral());
            webView.Source = new Uri(pathIndex);
            // SizeChanged is subscribed only after the source is set; the handler itself still
            // ignores sizes until CoreWebView2 exists.
            this.SizeChanged += this.ForceDirectedGraphControl_SizeChanged;
        }

        private async void ForceDirectedGraphControl_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            if (webView.CoreWebView2 != null)
            {
                // The DPI scale is passed along with the device-independent size, e.g. 1.5 at 150%
                // display scaling.
                var dpiScaleFactor = VisualTreeHelper.GetDpi(this).DpiScaleX;
                await webView.ExecuteScriptAsync(ChartScripts.UpdateSize(e.NewSize, dpiScaleFactor));
            }
        }

        private void OnCoreWebView2InitializationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2InitializationCompletedEventArgs e)
        {
            // Events are hooked only on successful initialisation; on failure the graph is never
            // created and no clicks are received.
            if (e.IsSuccess && webView.CoreWebView2 != null)
            {
                webView.CoreWebView2.DOMContentLoaded += CoreWebView2_DOMContentLoaded;

                webView.WebMessageReceived += WebView_WebMessageReceived;
            }
        }

        /// <summary>
        /// Two message shapes arrive here: the plain string "PressedEnter" from the key listener,
        /// and a {Key, Value} object from window.clicked, which is deserialised into JsonObject.
        /// </summary>
        private void WebView_WebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(e.WebMessageAsJson))
            {
                return;
            }
            if (e.WebMessageAsJson.Contains("PressedEnter".NlsNeutral()))
            {
                // Enter acts as a double click on the current selection; with nothing selected it
                // is ignored.
                if (SelectedItemIDs?.Any() == true)
                {
                    this.IsDoubleClicked = true;
                }
                return;
            }

            var json = JsonConvert.DeserializeObject<JsonObject>(e.WebMessageAsJson);

            // A background click clears the selection to an empty array rather than null.
            if (json.Value.backgroundClick)
            {
                this.SelectedItemIDs = new string[0];
                return;
            }

            // DOM mouse button 0 is the primary button and 2 is the secondary one. A primary click
            // or a double click on a node that is already selected removes it; any other click
            // rebuilds the selection.
            if (json.Value.button == "0".NlsNeutral() || json.Value.doubleClick)
            {
                this.IsDoubleClicked = json.Value.doubleClick;
                var existent = SelectedItemIDs?.FirstOrDefault(m => m == json.Key);
                if (existent != null)
                {
                    var list = SelectedItemIDs.ToList();
                    list.Remove(json.Key);
                    this.SelectedItemIDs = list.AsReadOnly();

                    this.OnPropertyChanged("SelectedItemIDs".NlsNeutral());
                }
                else
                {
                    // The selection holds at most two nodes, and a second node is kept only when a
                    // link joins it to an already selected node. Trace: with ["A"] selected,
                    // clicking B when an A–B link exists gives ["A","B"]; with no such link it
                    // gives ["B"]. With ["A","B"] selected, clicking C that links only to B gives
                    // ["B","C"].
                    int selectedItemsCount = 0;
                    if (SelectedItemIDs != null)
                        selectedItemsCount = SelectedItemIDs.Count;
                    if (selectedItemsCount == 0)
                        this.SelectedItemIDs = new string[] { json.Key };
                    else if (SelectedItemIDs?.Count == 1)
                        if (Items?.Item2?.FirstOrDefault(m => (m.source == json.Key && m.target == SelectedItemIDs[0]) || (m.target == json.Key && m.source == SelectedItemIDs[0])) != null)
                            this.SelectedItemIDs = new string[] { this.SelectedItemIDs[0], json.Key };
                        else
                            this.SelectedItemIDs = new string[] { json.Key };
                    else if (SelectedItemIDs?.Count == 2)
                        if (Items?.Item2?.FirstOrDefault(m => (m.source == json.Key && m.target == SelectedItemIDs[0]) || (m.target == json.Key && m.source == SelectedItemIDs[0])) != null)
                            this.SelectedItemIDs = new string[] { this.SelectedItemIDs[0], json.Key };
                        else if (Items?.Item2?.FirstOrDefault(m => (m.source == json.Key && m.target == SelectedItemIDs[1]) || (m.target == json.Key && m.source == SelectedItemIDs[1])) != null)
                            this.SelectedItemIDs = new string[] { this.SelectedItemIDs[1], json.Key };
                        else
                            this.SelectedItemIDs = new string[] { json.Key };

                    this.OnPropertyChanged("SelectedItemIDs".NlsNeutral());
                }
            }
            else if (json.Value.button == "2".NlsNeutral())
            {
                // A right-click selects the node only if it is not already selected, so
                // right-clicking inside an existing two-node selection keeps it.
                if (SelectedItemIDs?.Any(m => m == json.Key) != true)
                {
                    this.SelectedItemIDs = new string[] { json.Key };
                }

                var contextMenu = this.ContextMenu;
                if (contextMenu != null)
                {
                    contextMenu.PlacementTarget = this;
                    contextMenu.IsOpen = true;
                }
                else
                {
                    // When no ContextMenu is set, the flag tells the binding owner to supply one;
                    // this control never resets it.
                    CreateContextMenu = true;
                }
            }
        }

        /// <summary>
        /// Runs once the page DOM is ready. It matches the WebView background to the app's content
        /// brush, then sends the click bridge, chart creation, initial sizing and key listener as a
        /// single script, and finally pushes the data that could not be sent earlier.
        /// </summary>
        private async void CoreWebView2_DOMContentLoaded(object sender, CoreWebView2DOMContentLoadedEventArgs e)
        {
            var backgroundBrush = TryFindResource("App.PrimaryArea.Content.BackgroundBrush".NlsNeutral()) as SolidColorBrush;
            // DefaultBackgroundColor takes a System.Drawing.Color, so the WPF colour is copied
            // channel by channel.
            webView.DefaultBackgroundColor = System.Drawing.Color.FromArgb(backgroundBrush.Color.A, backgroundBrush.Color.R, backgroundBrush.Color.G, backgroundBrush.Color.B);

            // The page calls window.clicked(id, flags); the posted {Key, Value} shape must match
            // JsonObject and JsonObjectValue for deserialisation to work.
            string clickScript = "window.clicked=(id,flags)=>{window.chrome.webview.postMessage({Key:id,Value:flags});};".NlsNeutral();

            if (Session.HasCustomProperty("ForceDirectedGraphTuning".NlsNeutral()))
                HideTuningBox = !(bool)Session.GetCustomProperty("ForceDirectedGraphTuning".NlsNeutral());

            // The ", " prefix lets the edge options append directly after nodeSizeFactor: 2 inside
            // the graphOptions literal.
            string graphOptions = GetEdgeOptions(", ".NlsNeutral());
            // bool.ToString gives "True" or "False", so it is lower-cased into a JavaScript
            // literal; the doubled braces are escapes for literal braces in the interpolated
            // string.
            string createGraph = $"window.create(null,{{chart: 'ForceDirectedGraph', hideTuningBox: {HideTuningBox.ToString().ToLower()}, graphOptions: {{forceChargeStrength: -82, labelFontSize: 13, linkDistanceRange: [47,260], nodeSizeFactor: 2{(!string.IsNullOrEmpty(graphOptions) ? graphOptions : string.Empty) } }} }});".NlsNeutral();

            var dpiScaleFactor = VisualTreeHelper.GetDpi(this).DpiScaleX;
            string resizeGraph = ChartScripts.UpdateSize(this.RenderSize, dpiScaleFactor);

            // Key events raised during IME composition (isComposing, or keyCode 229) are skipped
            // so that confirming composed text does not post Enter.
            string keyScript = "document.body.addEventListener('keydown',event => { if (event.isComposing || event.keyCode === 229) return; if(event.code === \"Enter\") window.chrome.webview.postMessage(\"PressedEnter\"); });".NlsNeutral();

            await webView.ExecuteScriptAsync($"{clickScript} {createGraph} {resizeGraph} {keyScript}".NlsNeutral());

            // Data is pushed only after window.create has run, because updateData needs the chart
            // to exist.
            UpdateData();
        }

        #endregion Private Methods

        #region Public Properties

        /// <summary>
        /// Item1 holds the nodes and Item2 the links; the links are also used for the neighbour
        /// checks in the click handling.
        /// </summary>
        public Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> Items
        {
            get => (Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public static readonly DependencyProperty ItemsProperty =
                             DependencyProperty.Register("Items", typeof(Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>), typeof(ForceDirectedGraphControl), new PropertyMetadata(default(Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>), ItemsChanged));

        private static void ItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ForceDirectedGraphControl)d).OnItemsChanged((Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>)e.OldValue, (Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>>)e.NewValue);

        /// <summary>
        /// A null value sends empty lists, which clears the graph.
        /// </summary>
        protected void OnItemsChanged(Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> oldValue, Tuple<List<ForceDirectedGraphNode>, List<ForceDirectedGraphLink>> newValue)
        {
            if (newValue != null)
                RunUpdateDataScript(newValue.Item1, newValue.Item2);
            else
                RunUpdateDataScript(null, null);
        }

        private void UpdateData()
        {
            if (Items != null)
                RunUpdateDataScript(Items.Item1, Items.Item2);
            else
                RunUpdateDataScript(null, null);
        }

        /// <summary>
        /// Null lists are replaced with empty ones, so the page always receives both "nodes" and
        /// "links" arrays. After the data is sent, the tuning flag is re-read from the session and
        /// updateOptions is sent only if the flag changed.
        /// </summary>
        private async void RunUpdateDataScript(List<ForceDirectedGraphNode> nodes, List<ForceDirectedGraphLink> links)
        {
            if (webView != null && webView.CoreWebView2 != null)
            {
                if (nodes == null)
                    nodes = new List<ForceDirectedGraphNode>();
                if (links == null)
                    links = new List<ForceDirectedGraphLink>();

                var pack = new Dictionary<string, object>() { { "nodes".NlsNeutral(), nodes }, { "links".NlsNeutral(), links } };

                var json = JsonConvert.SerializeObject(pack);

                await webView.ExecuteScriptAsync($"window.updateData({json});".NlsNeutral());

                var hideTuningBox = true;
                if (Session.HasCustomProperty("ForceDirectedGraphTuning".NlsNeutral()))
                    hideTuningBox = !(bool)Session.GetCustomProperty("ForceDirectedGraphTuning".NlsNeutral());
                if (HideTuningBox != hideTuningBox)
                {
                    HideTuningBox = hideTuningBox;
                    await webView.ExecuteScriptAsync($"window.updateOptions({{hideTuningBox: {HideTuningBox.ToString().ToLower()} }});".NlsNeutral());
                }
            }
        }

        public IReadOnlyList<string> SelectedItemIDs
        {
            get => (IReadOnlyList<string>)GetValue(SelectedItemIDsProperty);
            set => SetValue(SelectedItemIDsProperty, value);
        }

        public static readonly DependencyProperty SelectedItemIDsProperty =
                             DependencyProperty.Register("SelectedItemIDs", typeof(IReadOnlyList<string>), typeof(ForceDirectedGraphControl), new PropertyMetadata(default(IReadOnlyList<string>), SelectedItemIDsPropertyChanged));

        private static void SelectedItemIDsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ForceDirectedGraphControl viewModel = (ForceDirectedGraphControl)d;

            var oldSelectionIDs = (IReadOnlyList<string>)e.OldValue;
            var newSelectionIDs = (IReadOnlyList<string>)e.NewValue;

            // When HasArrayChanged reports no difference, the graph is not resent.
            if (!ViewModelUtilities.HasArrayChanged(oldSelectionIDs, newSelectionIDs))
                return;

            viewModel.ChangeSelection();
        }

        /// <summary>
        /// Builds copies of the nodes with the selected flag set from SelectedItemIDs, so the
        /// objects inside Items are never modified. Only id, name, color and radius are carried
        /// over. Nothing is sent when there are no nodes.
        /// </summary>
        private void ChangeSelection()
        {
            if (Items != null)
                if (Items.Item1?.Any() == true)
                {
                    var nodes = new List<ForceDirectedGraphNode>();
                    foreach (var item in Items.Item1)
                    {
                        nodes.Add(new ForceDirectedGraphNode() { id = item.id, name = item.name, selected = SelectedItemIDs?.Contains(item.id) == true, color = item.color, radius = item.radius });
                    }
                    RunUpdateDataScript(nodes, Items.Item2);
                }
        }

        /// <summary>
        /// Set from page messages: true on a double click or Enter, and false on a single primary
        /// click.
        /// </summary>
        public bool IsDoubleClicked
        {
            get => (bool)GetValue(IsDoubleClickedProperty);
            set => SetValue(IsDoubleClickedProperty, value);
        }

        public static readonly DependencyProperty IsDoubleClickedProperty =
                             DependencyProperty.Register("IsDoubleClicked", typeof(bool), typeof(ForceDirectedGraphControl), new PropertyMetadata(false));

        public bool CreateContextMenu
        {
            get => (bool)GetValue(CreateContextMenuProperty);
            set => SetValue(CreateContextMenuProperty, value);
        }

        public static readonly DependencyProperty CreateContextMenuProperty =
                             DependencyProperty.Register("CreateContextMenu", typeof(bool), typeof(ForceDirectedGraphControl), new PropertyMetadata(false));

        public ProjectUiSession Session
        {
            get => (ProjectUiSession)GetValue(SessionProperty);
            set => SetValue(SessionProperty, value);
        }

        public static readonly DependencyProperty SessionProperty =
                             DependencyProperty.Register("Session", typeof(ProjectUiSession), typeof(ForceDirectedGraphControl), new PropertyMetadata(default(ProjectUiSession), SessionChanged));

        private static void SessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ForceDirectedGraphControl)d).SessionChanged((ProjectUiSession)e.OldValue, (ProjectUiSession)e.NewValue);

        /// <summary>
        /// Sends updateOptions every time the session changes and the WebView is ready, even if the
        /// value is unchanged. Before the WebView is ready, the DOM-loaded handler reads the
        /// session itself.
        /// </summary>
        private async void SessionChanged(ProjectUiSession oldSession, ProjectUiSession newSession)
        {
            if (newSession != null)
                if (webView != null && webView.CoreWebView2 != null)
                {
                    if (Session.HasCustomProperty("ForceDirectedGraphTuning".NlsNeutral()))
                        HideTuningBox = !(bool)Session.GetCustomProperty("ForceDirectedGraphTuning".NlsNeutral());
                    await webView.ExecuteScriptAsync($"window.updateOptions({{hideTuningBox: {HideTuningBox.ToString().ToLower()} }});".NlsNeutral());
                }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Every dependency-property change is also raised through INotifyPropertyChanged under the
        /// property's name.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            this.OnPropertyChanged(e.Property.Name);
        }

        #endregion Public Properties

        #region Private Structs

        /// <summary>
        /// Mirrors the {Key, Value} object posted by window.clicked; Newtonsoft matches property
        /// names case-insensitively when deserialising. button is a string, so it is compared
        /// against "0" and "2".
        /// </summary>
        private struct JsonObject
        {
            public string Key { get; set; }
            public JsonObjectValue Value { get; set; }
        }

        private struct JsonObjectValue
        {
            public string button { get; set; }
            public bool altKey { get; set; }
            public bool ctrlKey { get; set; }
            public bool metaKey { get; set; }
            public bool shiftKey { get; set; }
            public bool doubleClick { get; set; }
            public bool backgroundClick { get; set; }
        }

        #endregion Private Structs

        #region Public Properties

        public string ExportFilePath
        {
            get => (string)GetValue(ExportFilePathProperty);
            set => SetValue(ExportFilePathProperty, value);
        }

        public static readonly DependencyProperty ExportFilePathProperty =
                             DependencyProperty.Register("ExportFilePath", typeof(string), typeof(ForceDirectedGraphControl), new PropertyMetadata(default(string), ExportFilePathChanged));

        private static void ExportFilePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((ForceDirectedGraphControl)d).OnExportFilePathChanged((string)e.OldValue, (string)e.NewValue);

        /// <summary>
        /// An export runs only when the path changes to a non-empty value; to export again to the
        /// same file, the path must first be set to a different value.
        /// </summary>
        private void OnExportFilePathChanged(string oldValue, string newValue)
        {
            if (oldValue != newValue && !string.IsNullOrEmpty(newValue))
                ExportToImage(newValue);
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Exports the WebView content to a PNG image file at the specified file path.
        /// </summary>
        /// <param name="filePath">The file path where the image should be saved.</param>
        public async void ExportToImage(string filePath)
        {
            // FileMode.Create overwrites an existing file. The stream is disposed before the file
            // is opened, so the PNG is complete when it is handed to
            // StartExternalApplication.OpenFileOrUrl.
            if (webView == null || webView.CoreWebView2 == null)
                return;

            using (var fs = new FileStream(filePath, FileMode.Create))
            {
                await webView.CoreWebView2.CapturePreviewAsync(CoreWebView2CapturePreviewImageFormat.Png, fs);
            }

            if (File.Exists(filePath))
                StartExternalApplication.OpenFileOrUrl(filePath, true);
        }

        public void DisableWebViewBrowser()
        {
            // EnableWebViewBrowser clears this same flag; the two methods are meant to be called
            // as a pair.
            this.webViewPanel.FixAirspace = true;
        }

        public void EnableWebViewBrowser()
        {
            this.webViewPanel.FixAirspace = false;
        }

        #endregion Public Methods
    }
}
