/*
 * Provides a lightweight user control that holds the text viewer slot until a real
 * TextDocumentViewer3 is built. It shows only the loaded source's name and records each load,
 * location, text-match and edit-mode request. Once it is loaded into a host, it creates
 * TextDocumentViewer3, installs it as the host's viewer and replays the recorded state onto it. On
 * the first load in the process, rich-edit types are first warmed up on a background STA thread;
 * later loads create the real viewer straight through the dispatcher. Until then, most viewer
 * queries return empty or negative values and every command reports that it cannot execute.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

#pragma warning disable 1591

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    /// <summary>
    /// Interaktionslogik für TextDocumentViewerPlaceholder3.xaml
    /// </summary>
    internal partial class TextDocumentViewerPlaceholder3 : UserControl, ITextDocumentViewer3, IDocumentViewer, IBasicDocumentViewer, System.ComponentModel.INotifyPropertyChanged, IPopoverInfo, ITextMatchViewer, IEditSupportingDocumentViewer
    {
        /// <summary>
        /// A star width of 1 lets the viewer take the remaining space of its grid column; the
        /// constructor assigns it to DefaultWidth.
        /// </summary>
        public static readonly GridLength DefaultWidthValue = new GridLength(1.0, GridUnitType.Star);

        public string EditModeText { get; private set; } = UiStrings.Global__Edit;

        /// <summary>
        /// No rich-edit control exists yet, so callers reading DocumentControl through
        /// ITextDocumentViewer3 must cope with null.
        /// </summary>
        Internals.Overrides.AtlasRichEditControl? ITextDocumentViewer3.DocumentControl => null;

        public Size DocumentExtent => Size.Empty;

        /// <summary>
        /// Always false, and IsDocumentViewerReadyChanged discards its handlers, so readiness never
        /// changes on this control.
        /// </summary>
        public bool IsDocumentViewerReady => false;

        public Thickness DocumentPadding => default;

        public GridLength DefaultWidth { get; set; }

        private bool _IsLoadingDocument;

        /// <summary>
        /// PropertyChanged is raised only when the value actually differs, so setting the same
        /// value twice causes no extra binding updates.
        /// </summary>
        public bool IsLoadingDocument
        {
            get { return _IsLoadingDocument; }

            set
            {
                if (_IsLoadingDocument != value)
                {
                    _IsLoadingDocument = value;
                    OnPropertyChanged(nameof(IsLoadingDocument));
                }
            }
        }

        /// <summary>
        /// Annotation bounds are never computed here, so adding or removing handlers has no effect
        /// and the event can never fire.
        /// </summary>
        public event EventHandler<AnnotationBoundsChangedEventArgs>? AnnotationBoundsChanged
        {
            add
            {
            }

            remove
            {
            }
        }

        public event EventHandler? IsDocumentViewerReadyChanged
        {
            add
            {
            }

            remove
            {
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// DataContext is set to this control before InitializeComponent so the XAML bindings
        /// resolve against its own properties, such as Commands and ToggleEditButtonImagePath. The
        /// Loaded handler starts the switch to the real viewer.
        /// </summary>
        public TextDocumentViewerPlaceholder3()
        {
            DefaultWidth = DefaultWidthValue;
            Loaded += OnLoaded;
            _ToggleEditButtonImagePath = "UI.Controls/TextEditing/TextEdit".NlsNeutral();
            DataContext = this;
            InitializeComponent();
        }

        /// <summary>
        /// Accepts every source, because the real viewer receives the source later.
        /// </summary>
        public bool CanLoadDocument(Source source)
        {
            return true;
        }

        public bool CanUnloadDocument()
        {
            return true;
        }

        public void DisplayLayers(IEnumerable<Layer> layers)
        {
        }

        public AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context)
        {
            return AnnotationBounds.Invalid;
        }

        /// <summary>
        /// No text layout exists, so no point can be mapped to a text location.
        /// </summary>
        public Internals.DocumentContent.RichEditTextLocation? GetTextLocationFromPoint(Point position, ITextLocation oppositeLocation, bool oppositeLocationAtStart)
        {
            return null;
        }

        /// <summary>
        /// Kept only so that LoadRealViewer can pass the same source and layers to the real viewer.
        /// </summary>
        private Source? CurrentSource;

        private IEnumerable<Layer>? CurrentLayers;

        /// <summary>
        /// Unloading first clears the location, match and label left from a previous source, so
        /// none of it is replayed with the new one. A Document shows its number and name through a
        /// localized format and sets IsLoadingDocument; a Memo gets an "M: " prefix and clears it.
        /// Any other source type leaves the label empty and IsLoadingDocument unchanged.
        /// </summary>
        public void LoadDocument(Source source, IEnumerable<Layer>? layers)
        {
            (this as IDocumentViewer).UnloadDocument(false);

            CurrentSource = source;
            CurrentLayers = layers;

            if (source is Document document)
            {
                DocumentName.Text = String.Format(UiStrings.TextDocumentViewerPlaceholder3__D_〳0〳Colon〵D〵〳Colon〵_〳1〵, document.Number, document.Name);
                IsLoadingDocument = true;
            }
            else if (source is Memo memo)
            {
                DocumentName.Text = $"M: {memo.Name}";
                IsLoadingDocument = false;
            }
        }

        /// <summary>
        /// OnLoaded returns early while this is null, so the host must be set before the control is
        /// loaded, or the real viewer is never created.
        /// </summary>
        private DocumentViewerHost DocumentViewerHost;

        public void SetDocumentViewerHost(DocumentViewerHost host)
        {
            DocumentViewerHost = host;
        }

        private ILocation? CurrentLocation;

        private bool AllowDocumentViewerToTakeFocus;

        /// <summary>
        /// The host's focus permission is captured at request time, defaulting to true when there
        /// is no host, so the replay can use the same permission the original call had.
        /// </summary>
        public void ShowLocation(ILocation location)
        {
            CurrentLocation = location;
            AllowDocumentViewerToTakeFocus = DocumentViewerHost?.AllowDocumentViewerToTakeFocus ?? true;
        }

        private ILocation? CurrentTextMatch;

        private ILocation? CurrentIndicatedLocation;

        public void ShowTextMatch(ILocation location)
        {
            CurrentTextMatch = location;
        }

        /// <summary>
        /// Clearing these fields means no location or text match is replayed when the real viewer
        /// is created.
        /// </summary>
        public void ClearSelection()
        {
            CurrentLocation = null;
            CurrentTextMatch = null;
            CurrentIndicatedLocation = null;
        }

        /// <summary>
        /// forceUnload is not used: every recorded field and the label are cleared on each call.
        /// </summary>
        public void UnloadDocument(bool forceUnload)
        {
            CurrentSource = null;
            CurrentLayers = null;
            CurrentLocation = null;
            CurrentTextMatch = null;
            CurrentIndicatedLocation = null;

            DocumentName.Text = string.Empty;
        }

        void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium? oldMedium, Medium? newMedium)
        {
        }

        /// <summary>
        /// The target rectangle is first clipped to this control's own size. For example,
        /// (-10,0,50,20) on a 100×100 control becomes (0,0,40,20) before positioning with the fixed
        /// 5. Any exception from positioning yields null instead of a position.
        /// </summary>
        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            try
            {
                relativeToRectangle.Intersect(new Rect(RenderSize));

                return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize, 5);
            }
            catch (Exception)
            {
                // Not our problem. Not something we can handle.
                // The real solution should most likely not throw up, so the viewer placeholder would know that the
                // value it got is bogus.
                return null;
            }
        }

        bool IBasicDocumentViewer.IsDocumentFullyLoaded => false;

        public bool ShowDummyMarginGridSplitter => false;

        public bool RestrictViewerHeight => false;

        public bool ShowSearchDialog => false;

        /// <summary>
        /// Takes one of two paths: start the one-time background preload, or queue the real
        /// viewer's creation directly.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DocumentViewerHost == null)
            {
                return;
            }

            // The flag is set before the thread starts, so only the first placeholder loaded in
            // the process starts a preload. Later placeholders do not wait for it to finish.
            if (!AreRichEditAssembliesLoaded)
            {
                AreRichEditAssembliesLoaded = true;

                // Below-normal priority keeps the warm-up from competing with the UI thread. The
                // culture is copied so that code running on the thread sees the same culture as
                // the UI.
                var assemblyLoaderThread = new System.Threading.Thread(LoadRichEditAssemblies)
                {
                    Priority = System.Threading.ThreadPriority.BelowNormal,
                    CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture,
                };
                // WPF controls can only be constructed on an STA thread, and the preload creates
                // rich-edit control instances.
                assemblyLoaderThread.SetApartmentState(System.Threading.ApartmentState.STA);
                // The placeholder is passed as the thread argument so the static worker can
                // dispatch back to this control's own dispatcher.
                assemblyLoaderThread.Start(this);
            }
            else
            {
                // Input priority runs after pending render and Loaded work, so the placeholder is
                // drawn before the heavier viewer is built.
                Dispatcher.InvokeAsync(LoadRealViewer, System.Windows.Threading.DispatcherPriority.Input);
            }
        }

        private void LoadRealViewer()
        {
            var host = DocumentViewerHost;
            // Without a host session no real viewer can be built, and the placeholder stays in
            // place.
            if (host?.Session == null)
            {
                return;
            }

            ITextDocumentViewer3 viewer = new TextDocumentViewer3(host.Session);

            // Defaults to false when there is no primary item, session or stored setting.
            viewer.ShowParagraphNumbers = DocumentViewerHost?.PrimaryItem?.Session?.GetSetting<bool>(TextDocumentViewer3.ShowParagraphNumbersSetting) ?? false;
            // The real viewer is installed in the host before any state is replayed, so the
            // replayed calls act on the viewer the host now shows.
            host.DocumentViewer = viewer;

            if (CurrentSource != null)
            {
                (viewer as IDocumentViewer).LoadDocument(CurrentSource, CurrentLayers);
            }

            // The host's focus flag is set to the recorded value only for the duration of
            // ShowLocation. The finally block restores the previous value even if the call throws.
            if (CurrentLocation != null)
            {
                var oldValue = host.AllowDocumentViewerToTakeFocus;
                try
                {
                    host.AllowDocumentViewerToTakeFocus = AllowDocumentViewerToTakeFocus;

                    (viewer as IDocumentViewer)?.ShowLocation(CurrentLocation);
                }
                finally
                {
                    host.AllowDocumentViewerToTakeFocus = oldValue;
                }
            }

            if (CurrentTextMatch != null)
            {
                (viewer as ITextMatchViewer)?.ShowTextMatch(CurrentTextMatch);
            }

            if (CurrentIndicatedLocation != null)
            {
                (viewer as IDocumentViewer)?.ShowLocation(CurrentIndicatedLocation);
            }

            // Edit mode is re-enabled last, after the source and locations have been passed on.
            if (IsInEditMode)
            {
                (viewer as IEditSupportingDocumentViewer)?.EnableEditing();
            }
        }

        /// <summary>
        /// Static, so it is shared by every placeholder in the process and set only once.
        /// </summary>
        internal static bool AreRichEditAssembliesLoaded { get; set; }

        /// <summary>
        /// Runs on the background thread. Building throwaway instances and running the static
        /// constructors of a few library types loads and initializes their assemblies ahead of use.
        /// The inner finally queues LoadRealViewer even when warming up throws. The outer catch
        /// keeps an exception on this thread from ending the process.
        /// </summary>
        private static void LoadRichEditAssemblies(object param)
        {
            var This = (TextDocumentViewerPlaceholder3)param;

            try
            {
                try
                {
                    GC.KeepAlive(new Internals.Overrides.AtlasRichEditControl());
                    GC.KeepAlive(TextDocumentViewer3.CreatePreloadInstance());

                    LoadType(typeof(DevExpress.Data.EntityBindingSource));
                    LoadType(typeof(DevExpress.Xpf.Core.Controller));
                    LoadType(typeof(DevExpress.Xpf.Layout.Core.LayoutElementCollection));
                }
                finally
                {
                    This.Dispatcher.InvokeAsync(This.LoadRealViewer, System.Windows.Threading.DispatcherPriority.Input);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// RunClassConstructor runs a type's static constructor at most once, so calling it again
        /// for the same type does nothing more.
        /// </summary>
        private static void LoadType(Type type)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
        }

        public bool ShowParagraphNumbers { get; set; }


        /// <summary>
        /// Changed only through the IEditSupportingDocumentViewer methods and read when the real
        /// viewer is created.
        /// </summary>
        public bool IsInEditMode { get; private set; }

        private string _ToggleEditButtonImagePath;

        /// <summary>
        /// The new value is always stored, but PropertyChanged is raised only when it differs from
        /// the old one.
        /// </summary>
        public string ToggleEditButtonImagePath
        {
            get { return _ToggleEditButtonImagePath; }

            set
            {
                var changed = _ToggleEditButtonImagePath != value;

                _ToggleEditButtonImagePath = value;

                if (changed)
                    OnPropertyChanged(nameof(ToggleEditButtonImagePath));
            }
        }

        public bool ShowAllQuotations { get; set; }


        public object? RichEditControl => null;

        public CommandsImplementation Commands => CommandsImplementation.Current;

        /// <summary>
        /// A single shared instance serves every placeholder. Each command's canExecute returns
        /// false and its action does nothing. The list and font commands use FakeTextCommand so
        /// that bindings reading their extra state properties still find them.
        /// </summary>
        public class CommandsImplementation
        {
            public static readonly CommandsImplementation Current = new CommandsImplementation();

            public ICommand ToggleEditModeCommand { get; }
            public ICommand ExitEditModeCommand { get; }

            public ICommand SaveCommand { get; }
            public ICommand PasteClearTextCommand { get; }
            public ICommand UndoCommand { get; }
            public ICommand RedoCommand { get; }
            public ICommand InsertHyperlinkCommand { get; }
            public ICommand InsertDateTimeCommand { get; }
            public ICommand RemoveListCommand { get; }
            public ICommand InsertQuotationCommand { get; }

            public ICommand UnorderedListDiscCommand { get; }
            public ICommand UnorderedListCirceCommand { get; }
            public ICommand UnorderedListBoxCommand { get; }
            public ICommand UnorderedListSquareCommand { get; }
            public ICommand OrderedListNumericCommand { get; }
            public ICommand OrderedListLowerRomanCommand { get; }
            public ICommand OrderedListUpperRomanCommand { get; }
            public ICommand OrderedListLowerAlphaCommand { get; }
            public ICommand OrderedListUpperAlphaCommand { get; }
            public ICommand SetFontFaceCommand { get; }
            public ICommand SetFontSizeCommand { get; }
            public ICommand SetForegroundCommand { get; }
            public ICommand SetBackgroundCommand { get; }

            public CommandsImplementation()
            {
                ToggleEditModeCommand = new GenericCommand(() => false, () => { });
                ExitEditModeCommand = new GenericCommand(() => false, () => { });
                SaveCommand = new GenericCommand(() => false, () => { });
                PasteClearTextCommand = new GenericCommand(() => false, () => { });
                UndoCommand = new GenericCommand(() => false, () => { });
                RedoCommand = new GenericCommand(() => false, () => { });
                InsertHyperlinkCommand = new GenericCommand(() => false, () => { });
                InsertDateTimeCommand = new GenericCommand(() => false, () => { });
                RemoveListCommand = new GenericCommand(() => false, () => { });
                InsertQuotationCommand = new GenericCommand(() => false, () => { });

                UnorderedListDiscCommand = new FakeTextCommand(() => false, () => { });
                UnorderedListCirceCommand = new FakeTextCommand(() => false, () => { });
                UnorderedListBoxCommand = new FakeTextCommand(() => false, () => { });
                UnorderedListSquareCommand = new FakeTextCommand(() => false, () => { });
                OrderedListNumericCommand = new FakeTextCommand(() => false, () => { });
                OrderedListLowerAlphaCommand = new FakeTextCommand(() => false, () => { });
                OrderedListUpperAlphaCommand = new FakeTextCommand(() => false, () => { });
                OrderedListLowerRomanCommand = new FakeTextCommand(() => false, () => { });
                OrderedListUpperRomanCommand = new FakeTextCommand(() => false, () => { });
                SetFontFaceCommand = new FakeTextCommand(() => false, () => { });
                SetFontSizeCommand = new FakeTextCommand(() => false, () => { });
                SetForegroundCommand = new FakeTextCommand(() => false, () => { });
                SetBackgroundCommand = new FakeTextCommand(() => false, () => { });
            }
        }

        bool IEditSupportingDocumentViewer.GetIsInEditMode()
        {
            return IsInEditMode;
        }

        void IEditSupportingDocumentViewer.EnableEditing()
        {
            IsInEditMode = true;
        }

        void IEditSupportingDocumentViewer.DisableEditing()
        {
            IsInEditMode = false;
        }

        void IEditSupportingDocumentViewer.HostingWindowIsKeyboardFocusWithinChanged(bool hasFocus)
        {
        }

        /// <summary>
        /// Adds the state properties that formatting bindings read, with neutral defaults: black
        /// colors, an empty size, the default font and empty font and size lists.
        /// </summary>
        public class FakeTextCommand : GenericCommand
        {
            public string CurrentSize { get; set; } = string.Empty;

            public Color? LastSetFillColor { get; set; } = Colors.Black;

            public Color? LastSetStrokeColor { get; set; } = Colors.Black;

            public Color? CurrentColor { get; set; } = Colors.Black;

            public FakeTextCommand(Func<bool> canExecute, Action execute)
                : base(canExecute, execute)
            {
            }

            public bool IsOn { get; set; }

            public TextDocumentViewer3.CommandsImplementation.FontInfo CurrentFont { get; set; } = default;

            public TextDocumentViewer3.CommandsImplementation.FontInfo[] AvailableFontFamilies =>
                Array.Empty<TextDocumentViewer3.CommandsImplementation.FontInfo>();

            public string[] AvailableFontSizes => Array.Empty<string>();
        }
    }
}
