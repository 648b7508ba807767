/*
 * Shows live diagnostic values of a text document viewer. A DispatcherTimer fires every 200 ms; on
 * each tick it calls every Item's Accessor with Viewer and stores the result in Value, and Value
 * raises PropertyChanged for the bound UI. GetItems fixes the item list once, at construction. The
 * timer starts in Init, stops on Unloaded and starts again on Loaded, so polling pauses while the
 * control is unloaded.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Office.History;
using DevExpress.XtraRichEdit;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
    public partial class TextViewerDebugger : UserControl
    {
        #region Fields

        /// <summary>
        /// Created and started in Init, stopped when the control is unloaded and restarted when it
        /// is loaded again; each tick overwrites every item's Value.
        /// </summary>
        private DispatcherTimer UpdateTimer;

        #endregion

        #region Properties

        internal TextDocumentViewer3 Viewer { get; set; }
        public Item[] Items { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// The parameterless constructor leaves Viewer null and Items empty, so Timer_Tick
        /// updates nothing.
        /// </summary>
        public TextViewerDebugger()
        {
            Items = Array.Empty<Item>();
            InitializeComponent();
            Init();
        }

        internal TextViewerDebugger(TextDocumentViewer3 viewer)
        {
            // Viewer and Items are assigned before InitializeComponent, so anything read while the
            // XAML loads already sees them; Items raises no change notification later.
            Viewer = viewer;
            Items = GetItems();
            InitializeComponent();
            Init();
        }

        #endregion

        #region Event handlers

        #endregion

        #region Methods

        private static Item[] GetItems()
        {
            // Each accessor walks its chain with ?., so a missing source, position table or saved
            // content gives null instead of throwing. The two hash codes mark the document
            // objects, so a changed number reveals a changed object.
            return new[]
            {
                new Item("Medium", v => v.Source?.Medium),
                new Item("DT Medium", v => v.DocumentPositionTable?.SavedContent?.DocumentMedium),
                new Item("DT Document", v => v.DocumentPositionTable?.SavedContent?.Document?.GetHashCode()),
                new Item("DT Rich Document", v => ((IMappedContentDiagnostics)v.DocumentPositionTable?.SavedContent)?.RichEditDocument?.GetHashCode()),
                new Item("DX Doc History", v => PrintDocumentHistory(v)),

            };
        }

        /// <summary>
        /// Writes one line per history entry, holding the entry's type name, and prefixes entries
        /// after CurrentIndex with "(R) "; a null entry gives an empty line. For example, with
        /// Count 3 and CurrentIndex 0 the result is A, then (R) B, then (R) C on separate lines.
        /// </summary>
        private static string PrintDocumentHistory(TextDocumentViewer3 viewer)
        {
            DocumentHistory history = viewer.DocumentControl.DocumentModel.History;
            var builder = new StringBuilder();

            for (int i = 0; i < history.Count; i++)
            {
                // The line break goes before every entry except the first, so the string has no
                // trailing newline and an empty history gives an empty string.
                if (i != 0)
                    builder.AppendLine();

                if (i > history.CurrentIndex)
                    builder.Append("(R) ");

                builder.Append(history.Items[i]?.GetType().Name ?? string.Empty);
            }

            return builder.ToString();
        }

        private void Init()
        {
            Unloaded += OnUnloaded;
            Loaded += OnLoaded;
            // The timer starts here, before the first Loaded, and ticks on this thread's
            // dispatcher, so Tick and every accessor run on the UI thread.
            UpdateTimer = new DispatcherTimer();
            UpdateTimer.Tick += Timer_Tick;
            UpdateTimer.Interval = TimeSpan.FromMilliseconds(200);
            UpdateTimer.Start();
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            UpdateTimer.Stop();
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            UpdateTimer.Start();
        }

        /// <summary>
        /// Every value is overwritten on each tick; an accessor that throws lets the exception
        /// leave the Tick handler.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            foreach (var item in Items)
            {
                item.Value = item.Accessor(Viewer);
            }
        }

        #endregion

        public class Item : INotifyPropertyChanged
        {
            #region Fields

            private object _Value;

            #endregion

            #region Properties

            public string Heading { get; }
            internal Func<TextDocumentViewer3, object> Accessor { get; }

            public object Value
            {
                get => _Value;
                set
                {
                    // object == compares references, so a freshly boxed hash code or a newly built
                    // history string counts as a change and raises PropertyChanged on every tick,
                    // while the same instance returned again does not.
                    if (_Value == value) return;

                    _Value = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
                }
            }
            #endregion
            #region Constructor

            internal Item(string header, Func<TextDocumentViewer3, object> accessor)
            {
                Heading = header;
                Accessor = accessor;
            }
            #endregion

            #region Events

            public event PropertyChangedEventHandler PropertyChanged;

            #endregion

            #region Methods

            #endregion
        }
    }
}
