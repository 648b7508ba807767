/*
 * A WPF control that draws a treemap inside a WebView2 page by turning bound items into
 * TreemapItem records and passing them as JSON to the page's window.updateData function. Items are
 * recognized by their runtime type name and read through reflection, and only recognized items,
 * minus tags, documents and folders without a positive Grounding, become coloured tiles.
 * Collection changes and relevant item property changes are queued on the Dispatcher into
 * UpdateData, which rebuilds TreemapItemsData and sends it again. Clicks and the Enter key in the
 * page come back as web messages that set SelectedItemIDs, IsDoubleClicked or CreateContextMenu,
 * and a selection change sends the cached tiles again with fresh selected flags.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.UI.ColorModel;
using RENVETIX.ElsaTia.UI.Controls.Lists;
using RENVETIX.ElsaTia.UI.Controls.Web;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Xaml.Behaviors;
using RENVETIX.ElsaTia.Common.Treemap;

namespace RENVETIX.ElsaTia.UI.Controls.Treemap
{
    /// <summary>
    /// Interaction logic for TreemapViewControl.xaml
    /// </summary>
    public partial class TreemapViewControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Palette shared by all instances and replaced by every constructor call. Documents and
        /// word items pick a colour by summing character codes modulo its length.
        /// </summary>
        private static string[]? DefaultColors = null;

        /// <summary>
        /// <see cref="Items"/>.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty =
            DependencyProperty.Register(nameof(Items), typeof(ICollectionView), typeof(TreemapViewControl), new PropertyMetadata(null, ItemsChanged));

        /// <summary>
        /// Get/set items.
        /// </summary>
        public ICollectionView Items
        {
            get
            {
                return (ICollectionView)GetValue(ItemsProperty);
            }
            set
            {
                SetValue(ItemsProperty, value);
            }
        }

        /// <summary>
        /// Items changed event.
        /// </summary>
        /// <param name="d">Dependency object.</param>
        /// <param name="e">Property changed event args.</param>
        private static void ItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var treemapViewControl = (TreemapViewControl)d;
            // Hands the old and new views to the instance so it can move its subscriptions from
            // one to the other.
            treemapViewControl.OnItemsChanged((ICollectionView)e.OldValue, (ICollectionView)e.NewValue);
        }

        /// <summary>
        /// Items change callback.
        /// </summary>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New value.</param>
        protected void OnItemsChanged(ICollectionView oldValue, ICollectionView newValue)
        {
            // Detaches from the outgoing view first, so its items and collection no longer queue
            // redraws for this control.
            if (oldValue != null)
            {
                foreach (var item in oldValue)
                {
                    if (item is INotifyPropertyChanged npc)
                    {
                        npc.PropertyChanged -= ItemPropertyChanged;
                    }
                }

                // CollectionChangedEventManager is a weak event manager, so this subscription does
                // not keep the control alive through the view.
                CollectionChangedEventManager.RemoveHandler(
                    oldValue,
                    View_CollectionChanged);
            }

            if (newValue != null)
            {
                // The list is reused and cleared rather than replaced, so ChangeSelection and the
                // page see one current set of tiles.
                if (TreemapItemsData == null)
                {
                    TreemapItemsData = new List<TreemapItem>();
                }

                TreemapItemsData.Clear();

                foreach (var item in newValue)
                {
                    var treemapItem = GetTreemapItem(item);
                    if (treemapItem != null)
                    {
                        TreemapItemsData.Add(treemapItem);
                    }

                    // Every item is subscribed, including those that produced no tile, so an item
                    // whose Grounding later rises above zero can still appear.
                    if (item is INotifyPropertyChanged npc)
                    {
                        npc.PropertyChanged += ItemPropertyChanged;
                    }
                }

                // The initial data is sent before the collection handler is attached, so this push
                // is not duplicated by a queued UpdateData.
                RunUpdateDataScript(TreemapItemsData);

                CollectionChangedEventManager.AddHandler(
                    newValue,
                    View_CollectionChanged);
            }
            else
            {
                // Unbinding sends an empty list, which clears SelectedItemIDs inside
                // RunUpdateDataScript.
                RunUpdateDataScript(new List<TreemapItem>());
            }
        }

        /// <summary>
        /// Re-renders only for property names that change a tile: the flag name, Name, and
        /// Grounding, which is the tile weight, and a null or empty name, which means all
        /// properties changed. Any other property change is ignored.
        /// </summary>
        private void ItemPropertyChanged(object? sender, PropertyChangedEventArgs e) 
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName.Equals("IsTreemapPropertyChanged") || e.PropertyName.Equals("Name") || e.PropertyName.Equals("Grounding") )
            {
                // Queued rather than run inline, so the rebuild happens on the UI thread after the
                // notifying code has finished. Each qualifying notification queues its own full
                // rebuild.
                Dispatcher.InvokeAsync(() =>
                {
                    UpdateData();
                }, DispatcherPriority.Normal);
            }
        }

        /// <summary>
        /// The change details are ignored: any add, remove, move or reset causes a full rebuild
        /// from the current view.
        /// </summary>
        private void View_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Dispatcher.InvokeAsync(() =>
            {
                UpdateData();
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Rebuilds tiles from whatever Items holds when the queued call runs. Unlike
        /// OnItemsChanged, it does not subscribe to item property changes.
        /// </summary>
        private void UpdateData()
        {
            if (Items == null)
            {
                return;
            }

            if (TreemapItemsData == null)
            {
                TreemapItemsData = new List<TreemapItem>();
            }

            TreemapItemsData.Clear();

            foreach (var item in Items)
            {
                var treemapItem = GetTreemapItem(item);
                if (treemapItem != null)
                {
                    TreemapItemsData.Add(treemapItem);
                }
            }

            RunUpdateDataScript(TreemapItemsData);
        }

        /// <summary>
        /// Returns null for unrecognized types, which leaves them out of the treemap. Word-cloud
        /// items are always returned, while tag, document and folder items need a positive
        /// Grounding.
        /// </summary>
        private TreemapItem? GetTreemapItem(object item)
        {
            // Cases are tested in order. The two guarded cases match any type name ending in
            // DocumentViewModel or FolderViewModel.
            switch (item.GetType().Name)
            {
                // in case we are dealing with TagsManagerTagViewModel
                case "TagsManagerTagViewModel":
                    // If the Tag property is missing or holds something other than a Tag, the cast
                    // gives null and the item is skipped.
                    var tag = item.GetType().GetProperty("Tag")?.GetValue(item) as RENVETIX.ElsaTia.Model.CoreModel.Tag;
                    // Tags whose EffectiveType is Code are left out even when grounded. Other tags
                    // keep their own foreground colour as a #hex string.
                    if (tag != null && tag.Grounding > 0 && tag.EffectiveType != EffectiveType.Code)
                    {
                        return new TreemapItem()
                        {
                            id = tag.Id.ToString(),
                            name = tag.Name,
                            value = tag.Grounding,
                            color = $"#{tag.ForegroundColor.ToHexString()}"
                        };
                    }
                    break;
                // in case we are dealing with DocumentViewModel
                case var d when d.EndsWith("DocumentViewModel"):
                    var doc = item.GetType().GetProperty("Document")?.GetValue(item) as RENVETIX.ElsaTia.Model.CoreModel.Document;
                    
                    if (doc != null && doc.Grounding > 0)
                    {
                        var td = new TreemapItem
                        {
                            id = doc.Id.ToString(),
                            name = doc.Name,
                            value = doc.Grounding
                        };
                        // Documents whose names share the same leading term get the same colour.
                        // For example, the term "ab" sums to 97+98=195, and with a 21-entry
                        // palette 195 % 21 = 6, so the tile uses DefaultColors[6].
                        int colorIndex = 0;
                        // A null or empty name keeps index 0, the first palette colour.
                        if (!string.IsNullOrEmpty(doc.Name))
                        {
                            // The name is lowercased first, so "Report" and "report" give the same
                            // sum and colour.
                            string term = TermForColor(doc.Name.ToLower());
                            foreach (char x in term)
                            {
                                colorIndex = colorIndex + x;
                            }
                        }
                        colorIndex = colorIndex % DefaultColors.Length;
                        td.color = DefaultColors[colorIndex];
                        return td;
                    }
                    break;
                // in case we are dealing with FolderViewModel
                case var d when d.EndsWith("FolderViewModel"):
                    // When the Folder property is missing or not a Folder, the cast gives null and
                    // the item is skipped.
                    var folder = item.GetType().GetProperty("Folder")?.GetValue(item) as RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder;
                    if (folder != null && folder.Grounding > 0)
                    {
                        var tf = new TreemapItem
                        {
                            id = folder.Id.ToString(),
                            name = folder.Name,
                            value = folder.Grounding,
                        };

                        // Every folder tile gets the same colour. FindResource throws when the key
                        // is absent, so the grey fallback applies only when the resource exists
                        // but is not a SolidColorBrush.
                        var brush = Application.Current.FindResource("TagDrawing.NoColorTextBrush") as SolidColorBrush;

                        if (brush != null)
                        {
                            tf.color = $"#{brush.Color.ToHexString()}";
                        }
                        else
                        {
                            tf.color = "#999999";
                        }

                        return tf;
                    }
                    break;
                // in case we are dealing with one of the wordcloud items
                case "Word":
                case "LemmaWord":
                case "ConceptCloudItem":
                    var tw = new TreemapItem
                    {
                        id = item.GetType().GetProperty("Text")?.GetValue(item) as string ?? string.Empty,
                        name = item.GetType().GetProperty("Text")?.GetValue(item) as string ?? string.Empty,
                        value = (int)(item.GetType().GetProperty("Weight")?.GetValue(item) ?? 0),
                    };

                    // Unlike documents, the whole text is summed. For example, "cat" gives
                    // 99+97+116=312, and 312 % 21 = 18 with a 21-entry palette.
                    int colorIndex1 = 0;
                    var termW = tw.name;
                    foreach (char x in termW)
                    {
                        colorIndex1 = colorIndex1 + x;
                    }
                    colorIndex1 = colorIndex1 % DefaultColors.Length;
                    tw.color = DefaultColors[colorIndex1];
                    return tw;

            }

            return null;
        }

        /// <summary>
        /// Returns the prefix of the name up to the next switch between a digit run and a non-digit
        /// run. A name that starts with digits keeps those digits and the text after them. For
        /// example, "12ab3" gives "12ab" and "report2" gives "report". Both loops stop at Length -
        /// 1, so the last character is never included: "abc" gives "ab" and a one-character name
        /// gives "", whose sum is 0.
        /// </summary>
        private string TermForColor(string name)
        {
            int i = 0;
            char c = name[i];
            if (char.IsDigit(c))
            {
                while (i < name.Length - 1 && char.IsDigit(c))
                {
                    i++;
                    c = name[i];
                }

                while(i < name.Length - 1 && !char.IsDigit(c))
                {
                    i++;
                    c = name[i];
                }
            }
            else
            {
                while (i < name.Length - 1 && !char.IsDigit(c))
                {
                    i++;
                    c = name[i];
                }
            }
            
            return name.Substring(0, i);
        }

        /// <summary>
        /// Builds the palette from Color resources keyed WordCloud.WordForeground1 through
        /// WordCloud.WordForeground21, formatted as #RRGGBB with alpha dropped.
        /// </summary>
        private static string[] GetDefaultColors()
        {
            // helper method to populate default colors list
            var colorId = StringExtensions.NlsNeutral("WordCloud.WordForeground{0}");

            var result = new List<string>();

            // Keys that are missing or not a Color throw inside the try and are skipped, so the
            // palette can be shorter than 21 entries, with its order set by the key numbers.
            for (var i = 1; i <= 21; ++i)
            {
                try
                {
                    var re = (Color)Application.Current.FindResource(
                        string.Format(colorId, i));

                    var color = string.Format(
                        StringExtensions.NlsNeutral("#{0:X2}{1:X2}{2:X2}"),
                        re.R,
                        re.G,
                        re.B);

                    result.Add(color);
                }
                catch (Exception)
                {
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// The treemap items data.
        /// </summary>
        public List<TreemapItem> TreemapItemsData { get; set; }

        /// <summary>
        /// Does nothing until the WebView2 core exists, so data pushed earlier is dropped. The
        /// DOMContentLoaded handler calls UpdateData to send it once the page is ready.
        /// </summary>
        private async void RunUpdateDataScript(List<TreemapItem> items)
        {
            if (webView != null && webView.CoreWebView2 != null)
            {
                // An empty list clears the selection and sends no script to the page.
                if (items.Count == 0)
                {
                    SelectedItemIDs = null;
                }
                else
                {
                    // On the first push, the web panel is hidden behind the loading indicator
                    // until the script call below returns.
                    if (InitialLoad)
                    {
                        webViewPanel.Visibility = Visibility.Collapsed;
                        LoadingProgress.Visibility = Visibility.Visible;
                    }

                    // Selection flags are written only when the selection is empty or at least one
                    // selected id is present in the new data. Otherwise the items keep whatever
                    // selected value they already had.
                    if (SelectedItemIDs != null && (!SelectedItemIDs.Any() || SelectedItemIDs.Any(m => items.FirstOrDefault(item => item.id == m) != null))) 
                    {
                        foreach (var item in items)
                        {
                            // With an empty selection every tile is marked selected. Otherwise
                            // membership decides: selection ["7"] over tiles 7 and 9 marks 7 true
                            // and 9 false. A null selection skips this loop, so existing flags
                            // stay.
                            item.selected = SelectedItemIDs != null && SelectedItemIDs.Any() ? (SelectedItemIDs?.Contains(item.id) ?? false) : true;
                        }
                    }

                    // The whole list is serialized, and the TreemapItem member names (id, name,
                    // value, color, selected) become the JSON keys the page reads.
                    var json = JsonConvert.SerializeObject(items);
                    await webView.ExecuteScriptAsync($"window.updateData({json});");
                }

                // InitialLoad is cleared on the first call that finds the core ready, even when
                // the list was empty and nothing was sent.
                if (InitialLoad)
                {
                    LoadingProgress.Visibility = Visibility.Collapsed;
                    webViewPanel.Visibility = Visibility.Visible;

                    InitialLoad = false;
                }
            }
        }

        /// <summary>
        /// The <see cref="SelectedItemIDs" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty SelectedItemIDsProperty =
            DependencyProperty.Register(nameof(SelectedItemIDs), typeof(IReadOnlyList<string>), typeof(TreemapViewControl), new PropertyMetadata(null, SelectedItemIDsPropertyChanged));

        /// <summary>
        /// Get/sets the selected item id, if any.
        /// </summary>
        public IReadOnlyList<string> SelectedItemIDs
        {
            get
            {
                return (IReadOnlyList<string>)GetValue(SelectedItemIDsProperty);
            }
            set
            {
                SetValue(SelectedItemIDsProperty, value);
            }
        }

        private static void SelectedItemIDsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var treemapControl = (TreemapViewControl)d;
            var o = (IReadOnlyList<string>)e.OldValue;
            var n = (IReadOnlyList<string>)e.NewValue;

            // Reassignments that ViewModelUtilities.HasArrayChanged reports as unchanged do not
            // trigger another push to the page.
            if (!ViewModelUtilities.HasArrayChanged(o, n))
            {
                return;
            }

            treemapControl.ChangeSelection();
        }

        /// <summary>
        /// Sends the cached tiles again so the page redraws the selected flags without rebuilding
        /// from Items. With no tiles it does nothing.
        /// </summary>
        private void ChangeSelection()
        {
            if (TreemapItemsData != null && TreemapItemsData.Any()) 
            {
                RunUpdateDataScript(TreemapItemsData);
            }
        }

        /// <summary>
        /// The <see cref="IsDoubleClicked" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty IsDoubleClickedProperty =
            DependencyProperty.Register(nameof(IsDoubleClicked), typeof(bool), typeof(TreemapViewControl), new PropertyMetadata(false));

        /// <summary>
        /// Gets/Sets the Double Clicked state.
        /// </summary>
        public bool IsDoubleClicked
        {
            get
            {
                return (bool)GetValue(IsDoubleClickedProperty);
            }
            set
            {
                SetValue(IsDoubleClickedProperty, value);
            }
        }

        /// <summary>
        /// The <see cref="CreateContextMenu" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty CreateContextMenuProperty =
            DependencyProperty.Register(nameof(CreateContextMenu), typeof(bool), typeof(TreemapViewControl), new PropertyMetadata(false));

        /// <summary>
        /// Gets/Sets the flag if we want to create a context menu.
        /// </summary>
        public bool CreateContextMenu
        {
            get
            {
                return (bool)GetValue(CreateContextMenuProperty);
            }
            set
            {
                SetValue(CreateContextMenuProperty, value);
            }
        }

        /// <summary>
        /// The <see cref="AllowMultipleSelection" /> dependency property.
        /// </summary>
        public static readonly DependencyProperty AllowMultipleSelectionProperty =
            DependencyProperty.Register(nameof(AllowMultipleSelection), typeof(bool), typeof(TreemapViewControl), new PropertyMetadata(true));

        /// <summary>
        /// Gets/sets the flag if we allow multiple selection.
        /// </summary>
        public bool AllowMultipleSelection
        {
            get
            {
                return (bool)GetValue(AllowMultipleSelectionProperty);
            }
            set
            {
                SetValue(AllowMultipleSelectionProperty, value);
            }
        }

        /// <summary>
        /// Event which is triggered when a property has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A helper method for the property changed event.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A helper method for this control changed event.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Each dependency property change is also raised through INotifyPropertyChanged under
            // the same property name.
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        /// <summary>
        /// The <see cref="ExportFilePath"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ExportFilePathProperty =
            DependencyProperty.Register(nameof(ExportFilePath), typeof(string), typeof(TreemapViewControl), new PropertyMetadata(null, ExportFilePathChanged));

        /// <summary>
        /// Get/set export file path.
        /// </summary>
        public string ExportFilePath
        {
            get
            {
                return (string)GetValue(ExportFilePathProperty);
            }
            set
            {
                SetValue(ExportFilePathProperty, value);
            }
        }

        /// <summary>
        /// Export file path changed.
        /// </summary>
        /// <param name="d">Dependency object.</param>
        /// <param name="e">Property changed event args.</param>
        private static void ExportFilePathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (TreemapViewControl)d;
            control.OnExportFilePathChanged((string)e.OldValue, (string)e.NewValue);
        }

        /// <summary>
        /// Export file changed callback.
        /// </summary>
        /// <param name="oldValue">Old value.</param>
        /// <param name="newValue">New value.</param>
        private void OnExportFilePathChanged(string oldValue, string newValue)
        {
            // Clearing the path to null or empty does nothing, so a caller can reset it and then
            // set the same path again to export again.
            if (oldValue != newValue)
            {
                if (!string.IsNullOrEmpty(newValue))
                {
                    ExportToImage(newValue);
                }
            }
        }

        /// <summary>
        /// Export treemap as image.
        /// </summary>
        /// <param name="filePath">File path.</param>
        public async void ExportToImage(string filePath)
        {
            // Fire-and-forget wrapper for the property callback. Callers that need completion or
            // exceptions await ExportToImageAsync instead.
            await ExportToImageAsync(filePath);
        }

        /// <summary>
        /// Export treemap as image; the task ends when the image is written.
        /// </summary>
        /// <param name="filePath">File path.</param>
        public async Task ExportToImageAsync(string filePath)
        {
            // Before WebView2 is initialized, no file is created and nothing is opened.
            if (webView == null || webView.CoreWebView2 == null)
            {
                return;
            }

            // FileMode.Create overwrites an existing file. The stream is disposed before the file
            // is opened, so the PNG is complete on disk.
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                await webView.CoreWebView2.CapturePreviewAsync(CoreWebView2CapturePreviewImageFormat.Png, fs);
            }

            if(File.Exists(filePath))
            {
                // Opens the written image in an external application through
                // StartExternalApplication.
                StartExternalApplication.OpenFileOrUrl(filePath, true);
            }
        }

        /// <summary>
        /// Disable web view browser.
        /// </summary>
        public void DisableWebViewBrowser()
        {
            webViewPanel.FixAirspace = true;
        }

        /// <summary>
        /// Enable web view browser.
        /// </summary>
        public void EnableWebViewBrowser()
        {
            webViewPanel.FixAirspace = false;
        }

        /// <summary>
        /// Mirrors the flags object the page sends through window.clicked. Member names must match
        /// the JSON keys, and button arrives as a string compared against "0" and "2".
        /// </summary>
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

        /// <summary>
        /// Key carries the tile id and Value the click flags, matching the {Key:id,Value:flags}
        /// message set up in CoreWebView2_DOMContentLoaded.
        /// </summary>
        private struct JsonObject
        {
            public string Key { get; set; }
            public JsonObjectValue Value { get; set; }
        }

        public TreemapViewControl()
        {
            // Reads the palette from the current Application's resources, replacing the shared
            // palette for every instance.
            DefaultColors = GetDefaultColors();
            InitializeComponent();
            Loaded += OnTreemapViewControlLoaded;

            // The tick handler is wired once here. The timer starts disabled and only runs after a
            // size change.
            ResizeTimer.Tick += ResizeTimer_Tick;
            UpdatedSize = RenderSize;
        }

        // Initialization

        private Size UpdatedSize;
        /// <summary>
        /// Debounce interval of 1.5 seconds between the last resize and the size script.
        /// </summary>
        private DispatcherTimer ResizeTimer = new() { Interval = new TimeSpan(0, 0, 0, 0, 1500), IsEnabled = false };

        /// <summary>
        /// True until the first data push reaches a ready WebView2, and it drives the loading
        /// indicator swap.
        /// </summary>
        private bool InitialLoad = true;

        private void OnTreemapViewControlLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing makes the page navigation run once per instance, even if the control
            // is loaded again.
            Loaded -= OnTreemapViewControlLoaded;
            ITelemetry.TrackEvent("Feature.Analysis.WordTreeMap");

            // The chart page is looked up next to the entry assembly, falling back to the
            // executing assembly when there is no entry assembly.
            var path = Path.Combine(Path.GetDirectoryName((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location)!, StringExtensions.NlsNeutral("D3Graphs\\index.html"));

            webView.Source = new Uri(path);

            // Resize handling starts only after navigation has begun, so earlier size changes
            // schedule no script.
            SizeChanged += TreemapViewControl_SizeChanged;
        }

        private void TreemapViewControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Stop followed by Start restarts the interval, so the tick fires only 1.5 seconds
            // after the last of a burst of size changes.
            UpdatedSize = e.NewSize;
            ResizeTimer.IsEnabled = true;
            ResizeTimer.Stop();
            ResizeTimer.Start();
        }

        private async void ResizeTimer_Tick(object? sender, EventArgs e)
        {
            // Disabling makes the timer one-shot per burst.
            ResizeTimer.IsEnabled = false;

            if (webView.CoreWebView2 == null)
            {
                return;
            }

            // Only the horizontal DPI scale is passed with the new size.
            var dpi = VisualTreeHelper.GetDpi(this);
            var scale = dpi.DpiScaleX;

            await webView.ExecuteScriptAsync(ChartScripts.UpdateSize(UpdatedSize, scale));
        }

        private void OnCoreWebView2InitializationCompleted(object? sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Page events are hooked only after a successful initialization. Until then the null
            // checks elsewhere skip every script call.
            if (e.IsSuccess && webView.CoreWebView2 != null)
            {
                webView.CoreWebView2.DOMContentLoaded += CoreWebView2_DOMContentLoaded;
                webView.CoreWebView2.Settings.IsZoomControlEnabled = true;
                webView.WebMessageReceived += WebView_WebMessageReceived;
            }
        }

        private void WebView_WebMessageReceived(object? sender, CoreWebView2WebMessageReceivedEventArgs e)
        {
            // Plain strings and click objects both arrive here, so the Enter marker is checked
            // before any JSON parsing.
            if (string.IsNullOrWhiteSpace(e.WebMessageAsJson))
            {
                return;
            }

            // Enter behaves like a double-click on the current selection, but only when something
            // is selected.
            if (e.WebMessageAsJson.Contains(StringExtensions.NlsNeutral("PressedEnter")))
            {
                if (SelectedItemIDs?.Any() == true)
                {
                    IsDoubleClicked = true;
                }

                return;
            }

            JsonObject jsonObject = JsonConvert.DeserializeObject<JsonObject>(e.WebMessageAsJson);

            // A background click clears the selection to an empty array, which RunUpdateDataScript
            // renders as every tile selected.
            if (jsonObject.Value.backgroundClick)
            {
                SelectedItemIDs = new string[0];
            }
            else if (jsonObject.Value.doubleClick)
            {
                // A second double-click on the tile that is already the single selected,
                // double-clicked item resets IsDoubleClicked instead of setting it again. For
                // example, selection ["a"], IsDoubleClicked true and a double-click on "a" make
                // the flag false and leave the selection unchanged.
                if (IsDoubleClicked && SelectedItemIDs.Count == 1 && SelectedItemIDs[0] == jsonObject.Key)
                {
                    IsDoubleClicked = false;
                    return;
                }

                // The selection is set before the flag, so anything reacting to IsDoubleClicked
                // sees the clicked tile as selected.
                SelectedItemIDs = new[] { jsonObject.Key };
                IsDoubleClicked = true;
            }
            // in case of the left click without Ctrl or Shift key, replace the
            // selection with the new item, otherwise we are adding/removing an
            // additional item
            else if (jsonObject.Value.button == StringExtensions.NlsNeutral("0"))
            {
                if (!jsonObject.Value.ctrlKey && !jsonObject.Value.shiftKey)
                {
                    SelectedItemIDs = new[] { jsonObject.Key };
                }
                else if (AllowMultipleSelection)
                {
                    // Ctrl or Shift toggles membership. Selection [a,b] with Ctrl on b gives [a],
                    // and Ctrl on c gives [a,b,c].
                    var result = SelectedItemIDs != null ? SelectedItemIDs.ToList() : new List<string>();

                    if (SelectedItemIDs == null || !SelectedItemIDs.Any(m => m == jsonObject.Key))
                    {
                        result.Add(jsonObject.Key);
                    }
                    else
                    {
                        result.Remove(jsonObject.Key);
                    }

                    SelectedItemIDs = result.AsReadOnly();
                }
                else
                {
                    SelectedItemIDs = new[] { jsonObject.Key };
                }
            }
            else if (jsonObject.Value.button == StringExtensions.NlsNeutral("2"))
            {
                if (SelectedItemIDs == null || !SelectedItemIDs.Any(m => m == jsonObject.Key))
                {
                    SelectedItemIDs = new[] { jsonObject.Key };
                }

                // Inside a GenericListView template, a ContextMenuEventArgs is created through
                // reflection because its constructor is not public. ContextMenuOpening is then
                // raised on the list so its handlers can prepare the menu before it opens.
                if (TemplatedParent is GenericListView control)
                {
                    var contextMenuEventArgs =
                        (ContextMenuEventArgs)Activator.CreateInstance(
                            typeof(ContextMenuEventArgs),
                            BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { control, true }, null);

                    contextMenuEventArgs.RoutedEvent = ContextMenuOpeningEvent;
                    control.RaiseEvent(contextMenuEventArgs);

                    var contextMenu = control.ContextMenu;
                    if (contextMenu != null)
                    {
                        contextMenu.PlacementTarget = control;
                        contextMenu.IsOpen = true;
                        return;
                    }
                }

                // Reached when there is no hosting list or it has no ContextMenu, leaving menu
                // creation to whatever observes CreateContextMenu.
                CreateContextMenu = true;
            }
        }

        /// <summary>
        /// Prepares the page once its DOM exists: background colour, click bridge, chart creation,
        /// initial size and Enter key, then the first data push.
        /// </summary>
        private async void CoreWebView2_DOMContentLoaded(object? sender,
            CoreWebView2DOMContentLoadedEventArgs e)
        {
            var brush = TryFindResource(StringExtensions.NlsNeutral("App.PrimaryArea.Content.BackgroundBrush")) as SolidColorBrush;

            webView.DefaultBackgroundColor = System.Drawing.Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B);

            // The page calls window.clicked(id, flags), which posts {Key, Value} to
            // WebView_WebMessageReceived for deserialization into JsonObject.
            var mesageFunc = StringExtensions.NlsNeutral("window.clicked=(id,flags)=>{window.chrome.webview.postMessage({Key:id,Value:flags});};");

            string colorForBg = string.Empty;

            // The backgroundColor option is added only when the theme brush was found.
            if (brush != null) 
            {
                colorForBg = StringExtensions.NlsNeutral($", backgroundColor: \"#{brush.Color.ToHexString()}\"");
            }

            // Doubled braces in the interpolated string become literal braces, giving
            // window.create(null,{chart: 'TreeMap', backgroundColor: "#..." });.
            var chartSettings = StringExtensions.NlsNeutral($"window.create(null,{{" +
                $"chart: 'TreeMap'" +
                $"{(!string.IsNullOrEmpty(colorForBg) ? colorForBg : string.Empty)}" +
                $" }});");
            var dpi = VisualTreeHelper.GetDpi(this);
            var scale = dpi.DpiScaleX;

            var sizeScript = ChartScripts.UpdateSize(RenderSize, scale);

            // Keydown events during IME composition are ignored. Enter posts the plain
            // "PressedEnter" string instead of a click object.
            var multiSelect = StringExtensions.NlsNeutral("document.body.addEventListener('keydown',event => { if (event.isComposing || event.keyCode === 229) return; if(event.code === \"Enter\") window.chrome.webview.postMessage(\"PressedEnter\"); });");

            // All four scripts are sent in one call, in order, so window.clicked exists before the
            // chart is created.
            await webView.ExecuteScriptAsync(StringExtensions.NlsNeutral($"{mesageFunc} {chartSettings} {sizeScript} {multiSelect}"));
            
            // Sends the current Items now that the scripts above have run, covering pushes dropped
            // before the core was ready.
            UpdateData();
        }
    }
}
