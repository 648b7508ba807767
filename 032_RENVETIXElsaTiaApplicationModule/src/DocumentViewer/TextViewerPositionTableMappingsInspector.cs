/*
 * Lists the run mappings of a text document viewer's saved position table, one Mapping wrapper per
 * run, and can select the document range that the chosen runs cover. Loading creates a change
 * listener on the document model and fills the list; each later model change syncs the existing
 * collection, while Refresh rebuilds it from scratch. Unloading disposes the listener, and the
 * next load creates a new one. The host must set DocumentViewer before loading, or Mappings stays
 * null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer
{
    public partial class TextViewerPositionTableMappingsInspector : UserControl, INotifyPropertyChanged
    {

        public class Mapping : INotifyPropertyChanged
        {

            /// <summary>
            /// The cast throws if the mapping does not also implement IRunMappingDiagnostic.
            /// </summary>
            internal Mapping(IRunMapping mapping, IMappedContentDiagnostics mappedContent)
            {
                Model = (IRunMappingDiagnostic)mapping;
                MappedContent = mappedContent;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Called with null during syncing, which WPF bindings read as every property having
            /// changed.
            /// </summary>
            public void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            internal IRunMappingDiagnostic Model { get; }
            readonly IMappedContentDiagnostics MappedContent;



            public int RunId => Model.RunId;

            public string Type => Model.GetType().Name;

            public int? RunStartOffset => Model.RichEditRunStartOffset;
            public int? RunEndOffset => Model.RichEditRunEndOffset;
            public int? Length => Model.RichEditLength;

            public int? Start => Model.RichEditStart;
            public int? End => Model.RichEditEnd;

            public string Text => MappedContent.GetTextForRunId(RunId);

            /// <summary>
            /// For text run mappings this gives the offset after @ and the length after λ; for any
            /// other mapping it is empty.
            /// </summary>
            public string Info
            {
                get
                {
                    string s = string.Empty;
                    if (Model is ITextRunMapping textMapping)
                    {
                        s += $"@{textMapping.ATextRunOffset}  λ{textMapping.ATextLength}";
                    }
                    return s;
                }
            }

            /// <summary>
            /// Paragraph index and run index, only for mappings that derive from MappingBase.
            /// </summary>
            public string DocumentInfo
            {
                get
                {
                    if (Model is MappingBase mb)
                    {
                        return $" #{mb.RichEditRun.Paragraph.Paragraph.Index.ToInt()} / {mb.RichEditRun.Run.GetRunIndex().ToInt()}";
                    }
                    return string.Empty;
                }
            }



            public bool IsDeleted => Model.IsDeleted;

        }



        public TextViewerPositionTableMappingsInspector()
        {
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;

            InitializeComponent();
        }

        /// <summary>
        /// Clearing the field lets the next Loaded create a fresh listener, since
        /// EnsureChangeListener does nothing while one exists.
        /// </summary>
        void OnUnloaded(object sender, RoutedEventArgs e)
        {
            if (ChangeListener != null)
            {
                ChangeListener.Dispose();
                ChangeListener = null;
            }
        }

        void OnLoaded(object sender, RoutedEventArgs e)
        {
            EnsureChangeListener();
            SetMappings();
        }





        public event PropertyChangedEventHandler PropertyChanged;

        private ModelChangeListener ChangeListener;



        internal TextDocumentViewer3 DocumentViewer { get; set; }


        public ObservableCollection<Mapping> Mappings { get; private set; }



        void Refresh_Click(object sender, RoutedEventArgs e)
        {
            SetMappings();
        }


        void EnsureChangeListener()
        {
            if (ChangeListener != null)
                return;

            // A listener is created only for an AtlasDocumentModel; otherwise none exists and each
            // SetMappings tries again.
            if (DocumentViewer?.DocumentControl?.DocumentModel is not AtlasDocumentModel model)
                return;

            ChangeListener = new ModelChangeListener(model);
            ChangeListener.Changed += OnDocumentChanged;
        }
        void OnDocumentChanged(object sender, EventArgs e)
        {
            var content = DocumentViewer?.DocumentPositionTable?.SavedContent as IMappedContentDiagnostics;
            // Passes the current run mappings and the existing collection, with each wrapper's
            // Model as its key, a factory for new wrappers and a full refresh for kept ones;
            // content is null if the saved content lacks the diagnostics interface.
            TextViewerPositionTableDocumentInspector.SyncCollections(content?.RichEditDocument?.RunMappings, Mappings, m => m.Model, m => new Mapping(m, content), m => m.OnPropertyChanged(null));
        }


        void SetMappings()
        {
            EnsureChangeListener();
            // Unlike the as-cast in OnDocumentChanged, this cast throws when saved content exists
            // but lacks the diagnostics interface.
            IMappedContentDiagnostics content = (IMappedContentDiagnostics)DocumentViewer?.DocumentPositionTable?.SavedContent;
            if (content == null)
            {
                Mappings = null;
            }
            else
            {
                Mappings = new ObservableCollection<Mapping>(content.RichEditDocument.RunMappings.Select(m => new Mapping(m, content)));
            }
            // The setter raises nothing, so the change is announced by hand after the whole
            // collection is replaced.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Mappings"));
        }

        void ShowSelection_Click(object sender, RoutedEventArgs e)
        {
            UpdateSelection();
        }

        void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateSelection();
        }


        /// <summary>
        /// Acts only when a document control exists, the ShowSelection box is checked, and every
        /// selected mapping has a Start.
        /// </summary>
        void UpdateSelection()
        {
            if (DocumentViewer?.DocumentControl is not { } control)
                return;
            if (ShowSelection.IsChecked != true)
                return;


            if (ItemsList.SelectedItems is not { } list)
                return;

            var sms = list.OfType<Mapping>();
            if (sms is null || !sms.Any() || !sms.All(sm => sm.Start != null))
                return;

            var sortedSpecialMappings = new List<Mapping>(sms);
            // After sorting by Start, the first mapping sets start, and length is recomputed for
            // each mapping that has an End, so the last one wins. For example, selected runs 10–14
            // and 20–29 give start 10 and length 29 - 10 + 1 = 20.
            sortedSpecialMappings.Sort((m1, m2) => m1.Start.Value.CompareTo(m2.Start.Value));

            int start = int.MaxValue;
            int length = 0;

            foreach (var map in sortedSpecialMappings)
            {
                if (map.Start.Value < start)
                {
                    start = map.Start.Value;
                }
                if (map.End != null)
                    length = map.End.Value - start + 1;
            }

            // If no selected mapping has an End, length stays 0 and only the caret moves; a
            // negative length changes nothing.
            if (length > 0)
            {
                var range = control.Document.CreateRange(start, length);
                control.Document.SetArbitrarySelection(range);

            }
            else if (length == 0)
            {
                var pos = control.Document.CreatePosition(start);
                // Caret placement and focus run later on the dispatcher at Background priority
                // rather than inline.
                Dispatcher.InvokeAsync(
                    () =>
                    {
                        control.Document.CaretPosition = pos;
                        control.Focus();

                        //this fixes caret display not being updated automatically when we programatically set the caret position!
                        control.IsCaretVisible = false;
                        control.IsCaretVisible = true;
                    }
                    , System.Windows.Threading.DispatcherPriority.Background);
            }
        }

    }
}
