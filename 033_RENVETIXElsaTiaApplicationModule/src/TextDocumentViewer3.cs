/*
 * Shows a text Source in a rich-edit control (DocumentControl) hosted by a DocumentViewerHost, and
 * reports where annotations sit in its layout. LoadDocument records the Source and queues
 * LoadDocumentWorker, which builds a position table through DocumentControl.LoadDocument. Layout
 * events from the rich-edit control feed LayoutCache and queue AnnotationBoundsChanged
 * notifications, and bounds requests are handed to AnnotationBoundsCalculator together with this
 * viewer. After the document is formatted, the viewer updates padding and extent, shows any
 * deferred location, and may refresh paragraph numbers. SetDocumentViewerHost must run before the
 * loaded flag changes, because the host is used without null checks there and in LoadDocument.
 */
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Layout;
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.ParagraphNumbering;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.Text;
using RENVETIX.ElsaTia.UI.TranscriptNavigation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text {
	internal partial class TextDocumentViewer3 : UserControl, IBoundsResolvingDocumentViewer, IAsyncCapableBoundsResolvingDocumentViewer, ITextDocumentViewer3, IDocumentViewer, IBasicDocumentViewer, INotifyPropertyChanged, IPopoverInfo, ITextMatchViewer, IEditSupportingDocumentViewer, IDropClient, IDocumentPositionTableOwner, ITranscriptTextSupport, ITranscriptSupport, IMouseDiagnosticItem, IProjectLibraryRelatedObject {
        /// <summary>
        /// Built in the public constructor from DocumentControl.DocumentLayout. Page-formatted
        /// events add pages to it, layout invalidation clears it, and formatting completion hands
        /// it the document range.
        /// </summary>
        readonly AnnotationBoundsCalculator.LayoutCache LayoutCache;
        bool StartAutoSaveTimerAfterReplace;
        DocumentViewerHost _DocumentViewerHost;
        Source _Source;
        IDocumentPositionTable _DocumentPositionTable;
        bool _IsDocumentLoaded;
        /// <summary>
        /// Read once formatting has finished: if it is set, the selection and the viewport are
        /// moved to this location, and DeferredShowLocationAllowTakingFocus decides whether the
        /// caret is shown first.
        /// </summary>
        ILocation DeferredShowLocation;
        bool DeferredShowLocationAllowTakingFocus;
        bool HasBeenLayouted;
        bool DeferredEnableEditing;
        bool AreEventsRegistered;
        bool SaveDocumentPending;
        bool IsIndicationDisabled;
        DocumentRange TranscriptIndicatedSelection;
        DispatcherOperation CurrentOperation;
        /// <summary>
        /// Checked at ContextIdle priority after each formatting pass; UpdateParagraphNumbers only
        /// runs when this flag is set.
        /// </summary>
        bool HasDeferredUpdateParagraphNumbers;
        internal bool EnableCalculatorDiagnostics;
        StringBuilder ShowLocationDiagnostics;
        volatile bool IsSaving;
        bool CurrentSaveMarker;
        bool _IsInEditMode;
        readonly SelectionTracker Tracker;
        LocationBasedAnnotationGroup ObservedSelection;

        #region AnnotationBoundsChanged

        public event EventHandler<AnnotationBoundsChangedEventArgs> AnnotationBoundsChanged;

        /// <summary>
        /// Raising the event is queued at Background priority through InvokeAsyncOnce, keyed by
        /// this method's name. A null changedAnnotations is passed into the event args unchanged.
        /// </summary>
        void OnAnnotationBoundsChanged(TextAnnotationBoundsChangedEventArgs.ReasonEnum reason, IEnumerable<AnnotationGroup> changedAnnotations = null) {
            InvokeAsyncOnce(nameof(OnAnnotationBoundsChanged), DispatcherPriority.Background, () => {
                AnnotationBoundsChanged?.Invoke(this, new TextAnnotationBoundsChangedEventArgs(reason, changedAnnotations));
            });
        }

        /// <summary>
        /// Single-location form: the calculator receives this viewer, the location, a true flag and
        /// the caller's context.
        /// </summary>
        AnnotationBounds IDocumentViewer.GetAnnotationBounds(
	        ILocation location,
	        AnnotationRefreshAndLayoutContext context
        ){
	        return AnnotationBoundsCalculator.CalculateAnnotationBounds(
				this,
				location,
				true,
				context
			);
        }

        #endregion
        #region IBasicDocumentViewer

        /// <summary>
        /// Mirrors IsDocumentLoaded. IsDocumentViewerReadyChanged is raised from
        /// OnDocumentLoadCompleted, not from the IsDocumentLoaded setter.
        /// </summary>
        bool IBasicDocumentViewer.IsDocumentViewerReady =>
            IsDocumentLoaded;

        public event EventHandler IsDocumentViewerReadyChanged;

        #endregion IBasicDocumentViewer

        #region IBoundsResolvingDocumentViewer

        void IBoundsResolvingDocumentViewer.GetAnnotationBounds(
            AnnotationBoundsRequest[] annotationRequests,
            AnnotationRefreshAndLayoutContext context
        ) {
            AnnotationBoundsCalculator.CalculateAnnotationBounds(this, annotationRequests, context);
        }

        /// <summary>
        /// Groups without a text location sort first. For example, A without a location and B with
        /// one gives -1, so A goes before B. Two groups without a location compare as 0. Text
        /// locations are ordered by StartsBefore, and if neither starts before the other the result
        /// is 0.
        /// </summary>
        void IBoundsResolvingDocumentViewer.PreSortAnnotationGroups(ISortableList<AnnotationGroup> annotationGroups, AnnotationRefreshAndLayoutContext context) {
            annotationGroups.Sort((a, b) => {
                var aLocation = (a as LocationBasedAnnotationGroup)?.Location as ITextLocation;
                var bLocation = (b as LocationBasedAnnotationGroup)?.Location as ITextLocation;

                if (aLocation == null) {
                     return bLocation == null ? 0 : -1;
                }

                if (bLocation == null) {
                    return 1;
                }

                if (aLocation.StartsBefore(bLocation)) {
                    return -1;
                }

                if (bLocation.StartsBefore(aLocation)) {
                    return 1;
                }

                return 0;
            });
        }

        #endregion
        
        #region IAsyncCapableBoundsResolvingDocumentViewer

        /// <summary>
        /// Returns the calculator's delegate for this viewer, so bounds can be worked out in
        /// batches later instead of inside this call.
        /// </summary>
        Action<AnnotationRefreshAndLayoutContext, AnnotationBoundsRequest[], double> IAsyncCapableBoundsResolvingDocumentViewer.GetAsyncAnnotationBoundsDelegate() {
            return AnnotationBoundsCalculator.GetAsyncAnnotationBoundsCalculator(this);
        }

        #endregion
        /// <summary>
        /// Subscribes the three layout handlers; UnregisterLayoutEvents removes exactly the same
        /// set.
        /// </summary>
        void RegisterLayoutEvents() {
            DocumentControl.DocumentLayout.DocumentFormatted += DocumentLayout_DocumentFormatted;
            DocumentControl.DocumentLayout.DocumentLayoutInvalidated += DocumentLayout_DocumentLayoutInvalidated;
            DocumentControl.DocumentLayout.PageFormatted += DocumentLayout_PageFormatted;
        }

        void UnregisterLayoutEvents() {
            // Returns early when the control or its layout is already gone, so teardown can call
            // this without a guard.
            if (DocumentControl?.DocumentLayout == null) {
                return;
            }

            DocumentControl.DocumentLayout.DocumentFormatted -= DocumentLayout_DocumentFormatted;
            DocumentControl.DocumentLayout.DocumentLayoutInvalidated -= DocumentLayout_DocumentLayoutInvalidated;
            DocumentControl.DocumentLayout.PageFormatted -= DocumentLayout_PageFormatted;
        }

        void DocumentLayout_PageFormatted(object sender, PageFormattedEventArgs e) {
            // Each formatted page index is recorded so that later bounds lookups can find that
            // page in the cache.
            LayoutCache.CreatePage(e.PageIndex);
        }

        void DocumentLayout_DocumentLayoutInvalidated(object sender, DocumentLayoutInvalidatedEventArgs e) {
            DocumentViewerHost?.DiagnosticsTimer.Completed("TextDocumentViewer3", "DocumentLayoutInvalidated", $"{e.PageIndex}");
            // The cache is cleared at once, while the bounds notification is only queued, so no
            // bounds request can read stale pages in between.
            LayoutCache.Invalidate();
            InvokeAsyncOnce(nameof(DocumentLayout_DocumentLayoutInvalidated), () => {
                OnAnnotationBoundsChanged(TextAnnotationBoundsChangedEventArgs.ReasonEnum.DocumentLayoutInvalidated);
            });
        }
        
        void DocumentLayout_DocumentFormatted(object sender, EventArgs e) {
            DocumentViewerHost?.DiagnosticsTimer.Completed("TextDocumentViewer3", "DocumentFormatted", string.Empty);
            // Send is the highest dispatcher priority, so this runs ahead of the work queued below
            // and ShowLocation finds the range already in place.
            Dispatcher.InvokeAsync(() => LayoutCache.FormattingCompleted(DocumentControl?.Document?.Range), DispatcherPriority.Send); /* layout cache is needed during navigation to target document */
            InvokeAsyncOnce(nameof(DocumentLayout_DocumentFormatted), () => {
                 DocumentViewerHost?.DiagnosticsTimer.Completed("TextDocumentViewer3", "DocumentFormatted", "**".NlsNeutral());
                // Set before padding and extent are recalculated, which is where those routines
                // can check it.
                HasBeenLayouted = true;
                SetDocumentPadding();
                SetDocumentExtent();

                OnAnnotationBoundsChanged(TextAnnotationBoundsChangedEventArgs.ReasonEnum.DocumentFormatted);

                // The caret is displayed before the selection is drawn and the location scrolled
                // into view. A location that is not an ITextLocation reaches DisplaySelection as
                // null through the as cast.
                if (DeferredShowLocation != null) {
                    if (DeferredShowLocationAllowTakingFocus) {
                        DisplayCaret();
                    }

                    Tracker.DisplaySelection(DeferredShowLocation as ITextLocation, true);
                    ShowLocation(DeferredShowLocation, DeferredShowLocationAllowTakingFocus);
                }
                

                // ContextIdle is lower than Background, so renumbering waits until the bounds
                // notification and pending rendering have run.
                Dispatcher.InvokeAsync(() => {
                    if (HasDeferredUpdateParagraphNumbers) {
                        UpdateParagraphNumbers();
                    }
                }, DispatcherPriority.ContextIdle);
            });
        }

        /// <summary>
        /// The bounds notification is queued, while the ready event is raised at once, so listeners
        /// to the ready event run before the bounds refresh.
        /// </summary>
        void OnDocumentLoadCompleted() {
            OnAnnotationBoundsChanged(TextAnnotationBoundsChangedEventArgs.ReasonEnum.LoadCompleted);
            IsDocumentViewerReadyChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Field initializers run for every constructor, so both timers also exist on the preload
        /// instance.
        /// </summary>
        DispatcherTimer SaveDocumentTimer = new DispatcherTimer {
            Interval = TimeSpan.FromMilliseconds(500)
        };

		DispatcherTimer AutoSaveTimer = new DispatcherTimer {
			Interval = TimeSpan.FromSeconds(90)
		};

		string _ToggleEditButtonImagePath = "UI.Controls/TextEditing/TextEdit".NlsNeutral();

		/// <summary>
		/// Skips InitializeComponent, so DocumentControl, LayoutCache, Tracker, Commands and
		/// Session keep their default values on an instance made this way.
		/// </summary>
		private TextDocumentViewer3() {
        }

        internal static object CreatePreloadInstance() {
            return new TextDocumentViewer3();
        }

		/// <summary>
		/// InitializeComponent must run before LayoutCache, Tracker and the bindings, since all of
		/// them read DocumentControl. The four scroll-bar bindings feed dependency properties whose
		/// change callbacks recompute DocumentExtent.
		/// </summary>
		public TextDocumentViewer3(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, nameof(session));

            Session = session;
            DataContext = this;
            AllowDrop = true;
            Loaded += OnLoaded;
            InitializeComponent();

            LayoutCache = new AnnotationBoundsCalculator.LayoutCache(DocumentControl.DocumentLayout);
            Tracker = new SelectionTracker(this);
            this.Bind(HorizontalScrollBarMaximumProperty, DocumentControl, richEdit => richEdit.HorizontalScrollBar.Maximum);
            this.Bind(HorizontalScrollBarViewportSizeProperty, DocumentControl, richEdit => richEdit.HorizontalScrollBar.ViewportSize);
            this.Bind(VerticalScrollBarMaximumProperty, DocumentControl, richEdit => richEdit.VerticalScrollBar.Maximum);
            this.Bind(VerticalScrollBarViewportSizeProperty, DocumentControl, richEdit => richEdit.VerticalScrollBar.ViewportSize);
            this.Bind(DocumentViewerHostLeftSupplementaryContentProperty, this, self => self.DocumentViewerHost.LeftSupplementaryContent);

            Commands = new CommandsImplementation(this);
            Commands.InitializeColorCommands();
            // With no modifier keys set, a hyperlink is followed on a plain click.
            DocumentControl.HyperlinkOptions = new DevExpress.Xpf.RichEdit.DXRichEditHyperlinkOptions { ModifierKeys = System.Windows.Forms.Keys.None };
            DocumentControl.ContentChanged += OnDocumentControl_ContentChanged;
            // handledEventsToo lets OnKeyDown also see keys that the rich-edit control has already
            // marked handled.
            AddHandler(KeyDownEvent, new RoutedEventHandler(OnKeyDown), handledEventsToo: true);

            // The setting value becomes a star width, so it acts as a proportion of the shared
            // space, not as pixels.
            DefaultWidth = new GridLength(DocumentViewerWidthSetting.GetValue(Session.ApplicationSession), GridUnitType.Star);
        }

        RENVETIX.ElsaTia.UI.TranscriptNavigation.TranscriptNavigator TranscriptNavigator { get; set; }

        #region IPopoverInfo

        public ProjectUiSession Session { get; }
        #endregion

        #region IEditSupportingDocumentViewer

        public IRichEditControl RichEditControl => DocumentControl;

        #endregion

        #region DocumentViewerHost

        public DocumentViewerHost DocumentViewerHost {
            get => _DocumentViewerHost;
            // Primary-item events are moved from the old host to the new one on every assignment,
            // even the same host. The change hook and PropertyChanged fire only when the reference
            // differs.
            set {
                var oldValue = _DocumentViewerHost;
                var hasValueChanged = (oldValue != value);

                UnregisterPrimaryItemEvents(_DocumentViewerHost?.PrimaryItem);
                _DocumentViewerHost = value;
                RegisterPrimaryItemEvents(_DocumentViewerHost?.PrimaryItem);

                if (hasValueChanged) {
                    OnDocumentViewerHostChanged(oldValue, value);
                    OnPropertyChanged(nameof(TextDocumentViewer3.DocumentViewerHost));
                }
            }
        }

        void OnDocumentViewerHostChanged(DocumentViewerHost oldValue, DocumentViewerHost newValue) {
        }

        #endregion DocumentViewerHost

        #region DocumentViewerHostLeftSupplementaryContent

        public object DocumentViewerHostLeftSupplementaryContent {
            get { return (object)GetValue(DocumentViewerHostLeftSupplementaryContentProperty); }
            set { SetValue(DocumentViewerHostLeftSupplementaryContentProperty, value); }
        }

        /// <summary>
        /// Only ParagraphNumberControl values are wired. The old control loses its click handler,
        /// and the new one gets the current edit mode, the click handler and the insert-quotation
        /// command.
        /// </summary>
        static void DocumentViewerHostLeftSupplementaryContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var viewer = (TextDocumentViewer3)d;

            if (e.OldValue is ParagraphNumberControl oldParagraphNumberControl) {
                oldParagraphNumberControl.ParagraphClicked -= viewer.ParagraphNumberControl_ParagraphClicked;
            }

            if (e.NewValue is ParagraphNumberControl newParagraphNumberControl) {
                newParagraphNumberControl.IsInEditMode = viewer.IsInEditMode;
                newParagraphNumberControl.ParagraphClicked += viewer.ParagraphNumberControl_ParagraphClicked;
                newParagraphNumberControl.InsertQuotationCommand = viewer.Commands.InsertQuotationCommand;
            }
        }
        #endregion DocumentViewerHostLeftSupplementaryContent

        #region ITextDocumentViewer2

        #region Source

        /// <summary>
        /// PropertyChanged is raised only when a different reference is assigned; assigning the
        /// same Source again is silent.
        /// </summary>
        public Source Source {
            get => _Source;
            set {
                var hasValueChanged = (_Source != value);
                _Source = value;
                if (hasValueChanged) {
                    OnPropertyChanged(nameof(TextDocumentViewer3.Source));
                }
            }
        }

        internal IDocumentPositionTable DocumentPositionTable {
            get => _DocumentPositionTable;
            set {
                var hasValueChanged = (_DocumentPositionTable != value);
                _DocumentPositionTable = value;
                if (hasValueChanged) {
                    OnPropertyChanged(nameof(TextDocumentViewer3.DocumentPositionTable));
                }
            }
        }

        /// <summary>
        /// On a real change the commands and the host are told, and IsDocumentFullyLoaded is
        /// announced as well. The host is used without a null check, so it must be set before this
        /// flag changes.
        /// </summary>
        public bool IsDocumentLoaded {
            get { return _IsDocumentLoaded; }
            set {
                var hasValueChanged = (_IsDocumentLoaded != value);
                _IsDocumentLoaded = value;
                if (hasValueChanged) {
                    OnPropertyChanged(nameof(TextDocumentViewer3.IsDocumentLoaded));

                    Commands.OnDocumentLoadedChanged();
                    DocumentViewerHost.OnDocumentLoadedChanged();
                    OnPropertyChanged(nameof(IBasicDocumentViewer.IsDocumentFullyLoaded));
                }
            }
        }

        #endregion Source

        #region HorizontalScrollBarMaximum

        public double HorizontalScrollBarMaximum =>
            (double)(GetValue(HorizontalScrollBarMaximumProperty));

        /// <summary>
        /// All four scroll-bar callbacks do the same thing: any change in maximum or viewport size
        /// recomputes DocumentExtent.
        /// </summary>
        static void HorizontalScrollBarMaximumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((TextDocumentViewer3)d).SetDocumentExtent();
        }

        #endregion HorizontalScrollBarMaximum

        #region HorizontalScrollBarViewportSize

        public double HorizontalScrollBarViewportSize =>
            (double)(GetValue(HorizontalScrollBarViewportSizeProperty));

        static void HorizontalScrollBarViewportSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((TextDocumentViewer3)d).SetDocumentExtent();
        }

        #endregion HorizontalScrollBarViewportSize

        #region VerticalScrollBarMaximum

        public double VerticalScrollBarMaximum =>
            (double)(GetValue(VerticalScrollBarMaximumProperty));

        static void VerticalScrollBarMaximumChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((TextDocumentViewer3)d).SetDocumentExtent();
        }

        #endregion VerticalScrollBarMaximum

        #region VerticalScrollBarViewportSize

        public double VerticalScrollBarViewportSize =>
            (double)(GetValue(VerticalScrollBarViewportSizeProperty));

        static void VerticalScrollBarViewportSizeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            ((TextDocumentViewer3)d).SetDocumentExtent();
        }

        #endregion VerticalScrollBarViewportSize

        #endregion ITextDocumentViewer2

        #region IDocumentPositionTableOwner

        /// <summary>
        /// Returns null until loading has finished, so the position table never reads a document
        /// that is still being built.
        /// </summary>
        DevExpress.XtraRichEdit.API.Native.Document IDocumentPositionTableOwner.GetRichEditDocument() {
            if (!IsDocumentLoaded) {
                return null;
            }

            return DocumentControl?.Document;
        }

        IUiService IDocumentPositionTableOwner.UiService =>
            DocumentViewerHost.UiService;

        #endregion IDocumentPositionTableOwner

        #region DocumentExtent

        public Size DocumentExtent {
            get => (Size)GetValue(DocumentExtentProperty);
            set => SetValue(DocumentExtentProperty, value);
        }

        #endregion DocumentExtent

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Forwards every dependency-property change as PropertyChanged under the property's name,
        /// so bound values such as the scroll metrics also reach INotifyPropertyChanged listeners.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        #endregion INotifyPropertyChanged
        #region IBasicDocumentViewer

        bool IBasicDocumentViewer.CanLoadDocument(Source source) { return true; }
        bool IBasicDocumentViewer.CanUnloadDocument() { return true; }
        void IDocumentViewer.DisplayLayers(IEnumerable<Layer> layers) { }

        /// <summary>
        /// Source and the cleared table are set at once, while loading is queued. The transcript
        /// check runs immediately; if the host session is not a ProjectSession, the service
        /// receives null.
        /// </summary>
        void IBasicDocumentViewer.LoadDocument(Source source, IEnumerable<Layer> layers) {
            Source = source;
            DocumentPositionTable = null;
            InvokeAsyncOnce(nameof(LoadDocumentWorker), LoadDocumentWorker);

            if (Source is RENVETIX.ElsaTia.Model.CoreModel.Document && ((RENVETIX.ElsaTia.Model.CoreModel.Document)Source).IsTranscript) {
                var v = TranscriptNavigationService.Execute(DocumentViewerHost.Session as RENVETIX.ElsaTia.Model.Core.ProjectSession);
                TranscriptNavigator = v.Result;
            }
        }

        void LoadDocumentWorker() {
	        // Source is read when the worker runs, not when LoadDocument was called. When the
	        // host, the session or a document source is missing, an empty document is created with
	        // hasFinishedLoading false, and the table stays null.
	        var textDocumentSource = DocumentViewerHost?.Session?.GetTextDocumentSource(Source?.Medium, true, false);

			if (textDocumentSource == null) {
                DocumentPositionTable = null;
                DocumentControl.CreateNewDocument(hasFinishedLoading: false);
                return;
            }

			AtlasRichEditDestinationParameters parameters = new AtlasRichEditDestinationParameters();
            parameters.DocumentPositionTableOwner = this;
            parameters.ListStyleModelManager = Commands.ListStyleModelManager;
            // The first family name of the control's FontFamily, or null if it lists none.
            parameters.GenericUserInterfaceFontName = FontFamily.GetFontFamilyNames().FirstOrDefault();
            parameters.DocumentMedium = Source?.Medium;

            // A null table means loading failed. The error shows the exception message, which is
            // passed as null when no exception came back.
            DocumentPositionTable = DocumentControl.LoadDocument(textDocumentSource, parameters, out Exception exception) ;
			if (DocumentPositionTable == null) {
				DocumentViewerHost?.PrimaryItem?.UiService?.Error("Failed to load document.\n\n{0}".UiString(exception?.Message), "Open Document".UiString());
			}
        }

        void IBasicDocumentViewer.SetDocumentViewerHost(DocumentViewerHost host) {
            // Assigning the current host again changes nothing, so handlers are never added twice
            // for it.
            if (DocumentViewerHost == host) {
                return;
            }

            if (DocumentViewerHost != null) {
                DocumentViewerHost.ScrollOffsetChanged -= DocumentScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged -= DocumentZoomFactorChanged;

                DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.CollectionChanged -= SelectedAnnotationGroupsChanged;
                DocumentViewerHost.AnnotationManager.HighlightedAnnotationGroups.CollectionChanged -= HighlightedAnnotationGroupsChanged;
                DocumentViewerHost.AnnotationManager.Layouted -= AnnotationManagerLayouted;
                DocumentViewerHost.AnnotationManager.ShowAllQuotationsChanged -= AnnotationManager_ShowAllQuotationsChanged;
            }

            // The property setter also moves primary-item handlers, so host-level handlers are
            // dropped before this line and added after it.
            DocumentViewerHost = host;

            if (DocumentViewerHost != null) {
                DocumentViewerHost.ScrollOffsetChanged += DocumentScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged += DocumentZoomFactorChanged;

                DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.CollectionChanged += SelectedAnnotationGroupsChanged;
                DocumentViewerHost.AnnotationManager.HighlightedAnnotationGroups.CollectionChanged += HighlightedAnnotationGroupsChanged;
                DocumentViewerHost.AnnotationManager.Layouted += AnnotationManagerLayouted;
                DocumentViewerHost.AnnotationManager.ShowAllQuotationsChanged += AnnotationManager_ShowAllQuotationsChanged;
            }

            // Run even when the host is null, so selection and highlight state always match the
            // current host's collections.
            SelectedAnnotationGroupsChanged();
            HighlightedAnnotationGroupsChanged();

            // Falls back to false when the session, the application session or the setting is
            // unavailable.
            ShowAllQuotations = Session?.ApplicationSession?.GetSetting<bool>(ShowAllQuotationsTEXTSetting) ?? false;
        }

        #endregion IBasicDocumentViewer
    }
}
