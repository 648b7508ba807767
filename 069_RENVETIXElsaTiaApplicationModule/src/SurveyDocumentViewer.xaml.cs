/*
 * Displays a survey, a DataTable loaded by the view model, in a read-only DataGrid. Participants
 * can be rows and questions columns, or the grid can be transposed. Grid cells are mapped to and
 * from SurveyLocation values: the host asks for annotation bounds, quotation highlights are shown
 * as text selections inside cell text boxes, and a user's text selection is published back as a
 * free location. A LayoutUpdated watcher compares a rounded geometry signature. When the layout
 * changed or a correction was requested, it refreshes the padding and the filler column, marks the
 * viewer ready and queues one coalesced AnnotationBoundsChanged raise on the dispatcher.
 * Filtering, single-participant mode, column-header selection and zoom rebuild or restyle the
 * grid, and scroll offsets are mirrored between the grid's scroll viewer and the host, divided or
 * multiplied by the zoom factor. SetDocumentViewerHost must run before LoadDocument, because
 * loading reads the medium through the host's session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime;

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

using TextBox = System.Windows.Controls.TextBox;

using RENVETIX.ElsaTia.ApplicationModules.Common.Surveys;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey.Filter;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;

using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    public partial class SurveyDocumentViewer : UserControl,
                                                IDocumentViewer, IBasicDocumentViewer, INotifyPropertyChanged,
                                                IPopoverInfo, IBoundsResolvingDocumentViewer,
                                                ISurveyDocumentViewer, ITextMatchViewer
    {
        /// <summary>
        /// Holds the loaded SurveyData table and the SurveyTable object. The SurveyTable reference
        /// is compared in OnParticipantStepped to detect that a different survey was loaded while a
        /// scroll was still queued.
        /// </summary>
        private readonly SurveyDocumentViewModel _viewModel;
        /// <summary>
        /// Rebuilt by PopulateGrid for the current orientation. It translates between
        /// SurveyLocation values, realised rows and cells, column keys and document coordinates,
        /// and is cleared whenever the grid is repopulated or the document unloaded.
        /// </summary>
        private readonly SurveyRowGeometry _rowGeometry;
        /// <summary>
        /// Reset on key presses, scrolls, focus loss, filter changes, cell activation and
        /// repopulation, so a click sequence never carries over from one of those events to the
        /// next.
        /// </summary>
        private readonly SurveyCellClickLadder _cellClickLadder;

        /// <summary>
        /// Its IsVisible value is copied into _filterState.IsApplied by ApplyFilterWhileItIsShown,
        /// so the filter only restricts the grid while its panel is shown.
        /// </summary>
        private readonly SurveyFilterVisibility _filterVisibility 
            = new SurveyFilterVisibility();
        /// <summary>
        /// Raises Changed and ParticipantStepped, both subscribed in the constructor, and answers
        /// every IsQuestionVisible or IsParticipantVisible question used to build and filter the
        /// grid.
        /// </summary>
        private readonly SurveyFilterState _filterState 
            = new SurveyFilterState();

        /// <summary>
        /// Normal puts one DataRowView per participant in the rows and one column per question.
        /// Transposed puts one SurveyQuestionRow per question in the rows and one column per
        /// participant, so it decides which of the index arrays below are filled.
        /// </summary>
        private SurveyOrientation _orientation;
        /// <summary>
        /// True only while host scroll offsets are being pushed into the grid, so
        /// OnGridScrollChanged does not echo the same movement back to the host.
        /// </summary>
        private bool _isUpdatingScrollPosition;
        /// <summary>
        /// Cached lazily by GetGridScrollViewer and set to null on Unloaded, so the visual tree is
        /// searched again after the control is reloaded.
        /// </summary>
        private ScrollViewer _gridScrollViewer;
        /// <summary>
        /// The grid's extent divided by the zoom factor, in document units. DocumentExtent reports
        /// Size.Empty while both values are zero or negative.
        /// </summary>
        private double _gridExtentHeight;
        private double _gridExtentWidth;
        /// <summary>
        /// Set at the end of LoadDocument and cleared in UnloadDocument. While it is false, layout
        /// updates, filter application, participant stepping and the summaries all do nothing.
        /// </summary>
        private bool _isDocumentLoaded;

        /// <summary>
        /// The trailing template column that soaks up free viewport width. It is excluded from zoom
        /// scaling and is null until a table has been populated.
        /// </summary>
        private DataGridColumn _fillerColumn;
        /// <summary>
        /// False from the start of a (re)population until the next post-layout update. It gates
        /// bounds queries, point lookups, highlighting, transposing and the IsDocumentViewerReady
        /// report.
        /// </summary>
        private bool _isGridMeasurable;

        /// <summary>
        /// A compact snapshot of the grid's layout. Consecutive LayoutUpdated passes that produce
        /// an equal signature are treated as "nothing moved", which keeps the post-layout work from
        /// running on every pass.
        /// </summary>
        private readonly struct GridGeometrySignature : IEquatable<GridGeometrySignature>
        {
            private readonly double _zoom;
            private readonly double _extentHeight;
            private readonly double _gridWidth;
            private readonly double _gridHeight;
            private readonly int _realisedRowCount;
            private readonly double _realisedRowHeightSum;

            internal GridGeometrySignature(double zoom, double extentHeight, 
                                           double gridWidth, double gridHeight, 
                                           int realisedRowCount, double realisedRowHeightSum)
            {
                // Zoom is rounded to four decimals and sizes to the nearest half pixel, so
                // sub-pixel jitter between layout passes does not count as a change.
                _zoom               = Math.Round(zoom, 4);
                _extentHeight       = RoundToHalfPixel(extentHeight);
                _gridWidth          = RoundToHalfPixel(gridWidth);
                _gridHeight         = RoundToHalfPixel(gridHeight);
                _realisedRowCount   = realisedRowCount;
                _realisedRowHeightSum = RoundToHalfPixel(realisedRowHeightSum);
            }

            public bool Equals(GridGeometrySignature other)
                => _realisedRowCount == other._realisedRowCount
                && _zoom             == other._zoom
                && _extentHeight     == other._extentHeight
                && _gridWidth        == other._gridWidth
                && _gridHeight       == other._gridHeight
                && _realisedRowHeightSum == other._realisedRowHeightSum;

            public override bool Equals(object obj) 
                => obj is GridGeometrySignature signature && Equals(signature);

            /// <summary>
            /// Combines exactly the fields compared by Equals, so equal signatures always hash
            /// equally.
            /// </summary>
            public override int GetHashCode()
                => HashCode.Combine(_zoom, _extentHeight, 
                                    _gridWidth, _gridHeight, 
                                    _realisedRowCount, _realisedRowHeightSum);

            /// <summary>
            /// Doubles the value, rounds away from zero and halves it again. Example: 100.26
            /// becomes 200.52, then 201, then 100.5, while 100.24 becomes 200.48, then 200, then
            /// 100.0.
            /// </summary>
            private static double RoundToHalfPixel(double value)
                => Math.Round(value * 2.0, MidpointRounding.AwayFromZero) / 2.0;
        }

        /// <summary>
        /// Null until the first layout after loading, and again after ResetMarginWatcher, so the
        /// next layout pass always runs the post-layout update.
        /// </summary>
        private GridGeometrySignature? _lastGeometrySignature;
        /// <summary>
        /// Forces one post-layout update on the next layout pass even when the signature is
        /// unchanged.
        /// </summary>
        private bool   _correctionRequested;
        /// <summary>
        /// Carries the discard flag to post-layout updates. It stays set across successive geometry
        /// changes and is cleared only by a pass that finds stable geometry with no request
        /// pending.
        /// </summary>
        private bool   _discardUntilResolved;
        /// <summary>
        /// Its top equals the column-header height, and the other sides stay zero.
        /// RefreshDocumentPadding keeps it in step.
        /// </summary>
        private Thickness _documentPadding;

        /// <summary>
        /// Subtracted from the filler target width. Example: a viewport of 1000 with 800 used by
        /// the other columns gives a filler width of 199, not 200.
        /// </summary>
        private const double FillerRoundingAllowance = 1.0;

        /// <summary>
        /// Coalescing state for InvalidateAnnotationBounds. The first flag marks that a dispatcher
        /// raise is queued, the second ORs together the discard requests that arrived before that
        /// raise, and the third exposes the merged value only while the event is being raised.
        /// </summary>
        private bool   _isAnnotationBoundsInvalidationPending;
        private bool   _pendingDiscardUnresolved;
        private bool   _discardUnresolvedForActiveRaise;

        /// <summary>
        /// Set by BeginResizeDrag. While it is active, Escape cancels the drag through the
        /// callback, and host scroll syncing and mouse-wheel forwarding are suppressed.
        /// </summary>
        private bool _isResizeDragActive;
        private Action _cancelResizeDrag;

        /// <summary>
        /// The location and realised text box of the current quotation highlight. The location is
        /// kept even when no text box is realised, so the highlight can be reapplied after
        /// scrolling or layout.
        /// </summary>
        private SurveyLocation _highlightedLocation;
        private TextBox _highlightedCell;
        private LocationBasedAnnotationGroup _observedSelection;
        /// <summary>
        /// Requests that the next successful highlight also selects the row and focuses the cell.
        /// It stays set while the target row is not realised, so a later reapply can still activate
        /// it.
        /// </summary>
        private bool _isCellActivationPending;
        /// <summary>
        /// Raised while DisplayQuotationHighlight selects text, so NotifyCellSelectionChanged
        /// ignores selection changes it causes itself.
        /// </summary>
        private bool _isDisplayingQuotationHighlight;
        /// <summary>
        /// Raised while PublishSelection runs. The resulting selection change from the host does
        /// not then re-select or focus the cell the user is already working in.
        /// </summary>
        private bool _isPublishingSelection;
        /// <summary>
        /// The orientation, filter visibility and participant check states captured when
        /// single-participant mode was entered through the command. LeaveSingleParticipantMode
        /// restores them.
        /// </summary>
        private SurveySingleParticipantEntry _singleParticipantEntry;
        /// <summary>
        /// The text box whose user selection was last reported. Its selection is cleared when
        /// another cell takes over or a quotation highlight lands elsewhere.
        /// </summary>
        private TextBox _selectionSource;
        /// <summary>
        /// Coalesces SchedulePublishSelection calls into one queued PublishSelection.
        /// </summary>
        private bool _isSelectionPublishPending;
        /// <summary>
        /// Raised while ClearCellHighlight collapses a selection, so that change is not reported as
        /// a new user selection.
        /// </summary>
        private bool _isClearingCellHighlight;

        /// <summary>
        /// Resource key for the background of cells in selected columns. It is looked up as a
        /// resource reference, so theme changes apply without repainting.
        /// </summary>
        private const string SelectedColumnCellBackgroundKey = "SurveySelectedColumnCellBackground";

        /// <summary>
        /// Becomes true at the first painted column and is reset only by PopulateGrid. From then
        /// on, every newly loaded row is repainted, which also clears backgrounds left over from an
        /// earlier selection.
        /// </summary>
        private bool _hasPaintedAnyColumn;
        private bool _isColumnHeaderDragActive;

        /// <summary>
        /// Indexed by DataColumn ordinal in Normal orientation. The name column's slot and unused
        /// slots stay null.
        /// </summary>
        private DataGridColumn[] _columnByQuestionIndex = Array.Empty<DataGridColumn>();
        /// <summary>
        /// Indexed by DataColumn ordinal in Transposed orientation, with a null slot for the name
        /// column. Filtering selects from this array to build ItemsSource.
        /// </summary>
        private SurveyQuestionRow[] _rowByQuestionIndex = Array.Empty<SurveyQuestionRow>();
        /// <summary>
        /// Indexed by the DataTable row position. A slot is null when the table's default view does
        /// not contain that row.
        /// </summary>
        private DataRowView[] _rowViewByParticipantIndex = Array.Empty<DataRowView>();
        /// <summary>
        /// The reverse of _rowViewByParticipantIndex. It is used for row headers and for finding
        /// the participant of the selected grid row.
        /// </summary>
        private IReadOnlyDictionary<DataRowView, int> _participantIndexByRowView = new Dictionary<DataRowView, int>();
        /// <summary>
        /// The ordinal of the column treated as participant names, or -1 before population. That
        /// column is skipped when questions are turned into columns or rows.
        /// </summary>
        private int _nameColumnIndex = -1;
        /// <summary>
        /// Indexed by participant (row position) in Transposed orientation. It is empty in Normal
        /// orientation, so the participant-width helpers then do nothing.
        /// </summary>
        private DataGridColumn[] _columnByParticipantIndex = Array.Empty<DataGridColumn>();
        /// <summary>
        /// The participant index whose column currently carries the wide single-participant width,
        /// or -1 when none does.
        /// </summary>
        private int _widenedParticipantColumnKey = -1;
        /// <summary>
        /// The current column-header selection, built and changed only through
        /// SurveyColumnSelectionRule.
        /// </summary>
        private SurveyColumnSelection _columnSelection = SurveyColumnSelection.Empty;
        /// <summary>
        /// The column keys painted by the last ApplyColumnSelection. They are compared with the new
        /// selection, so only columns that left it are unpainted.
        /// </summary>
        private HashSet<int> _paintedColumnKeys = new HashSet<int>();
        /// <summary>
        /// The key of the header under the pointer during a header drag, or -1. It keeps ExtendTo
        /// from running again while the pointer stays on the same header.
        /// </summary>
        private int _draggedColumnKey = -1;

        /// <summary>
        /// The persisted viewer width setting, whose default value of 60 also seeds
        /// DefaultWidthProperty.
        /// </summary>
        public static readonly ApplicationSetting<double> DocumentViewerWidthSetting =
            new ApplicationSetting<double>(new DoubleSettingDefinition(new Guid("{9E4EA002-7D29-4730-B694-2B1A16283B1C}".NlsNeutral()), 60d));

        /// <summary>
        /// Set by ApplyZoom to 12 times the zoom factor.
        /// </summary>
        public static readonly DependencyProperty ScaledHeaderFontSizeProperty = DependencyProperty.Register(nameof(ScaledHeaderFontSize),
                                                                                                             typeof(double),
                                                                                                             typeof(SurveyDocumentViewer),
                                                                                                             new FrameworkPropertyMetadata(12d));

        public static readonly DependencyProperty ScaledCellFontSizeProperty = DependencyProperty.Register(nameof(ScaledCellFontSize),
                                                                                                           typeof(double),
                                                                                                           typeof(SurveyDocumentViewer),
                                                                                                           new FrameworkPropertyMetadata(12d));

        /// <summary>
        /// Commands are created before InitializeComponent. The row geometry and click ladder need
        /// the named grid, so they are created after it.
        /// </summary>
        public SurveyDocumentViewer()
        {
            _viewModel = new SurveyDocumentViewModel();

            TransposeCommand = new GenericCommand(TransposeCommand_CanExecute, 
                                                  TransposeCommand_Execute);

            ShowFilterCommand = new GenericCommand(ShowFilterCommand_CanExecute,
                                                   ShowFilterCommand_Execute);

            SingleParticipantCommand = new GenericCommand(SingleParticipantCommand_CanExecute,
                                                          SingleParticipantCommand_Execute);

            InitializeComponent();
            _rowGeometry       = new SurveyRowGeometry(grid);
            _cellClickLadder   = new SurveyCellClickLadder(grid);

            // The grid is read-only, selects whole rows and copies nothing to the clipboard. Text
            // interaction happens inside the cell text boxes instead.
            grid.IsReadOnly = true;
            grid.SelectionUnit = DataGridSelectionUnit.FullRow;
            grid.ClipboardCopyMode = DataGridClipboardCopyMode.None;

            // Added with AddHandler so scroll events bubbling from any inner scroll viewer arrive
            // here. OnGridScrollChanged ignores those not coming from the grid's own viewer.
            grid.AddHandler(ScrollViewer.ScrollChangedEvent, 
                            new ScrollChangedEventHandler(OnGridScrollChanged));

            grid.PreviewKeyDown             += OnGridPreviewKeyDown;
            grid.PreviewMouseLeftButtonDown += OnGridPreviewMouseLeftButtonDown;
            grid.PreviewMouseLeftButtonUp   += OnGridPreviewMouseLeftButtonUp;
            grid.PreviewMouseMove           += OnGridPreviewMouseMove;

            grid.IsKeyboardFocusWithinChanged += OnGridIsKeyboardFocusWithinChanged;

            grid.LoadingRow += OnGridLoadingRow;

            // Changed reapplies the filters. ParticipantStepped scrolls the stepped participant
            // into view.
            _filterState.Changed += OnFilterStateChanged;
            _filterState.ParticipantStepped += OnParticipantStepped;

            // The LayoutUpdated watcher is attached only while the control is loaded.
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        public double ScaledHeaderFontSize
        {
            get => (double)GetValue(ScaledHeaderFontSizeProperty);
            set => SetValue(ScaledHeaderFontSizeProperty, value);
        }

        public double ScaledCellFontSize
        {
            get => (double)GetValue(ScaledCellFontSizeProperty);
            set => SetValue(ScaledCellFontSizeProperty, value);
        }

        public DocumentViewerHost DocumentViewerHost { get; private set; }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the named property, including names of explicit interface
        /// members such as IsDocumentFullyLoaded.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Every dependency property change is also raised as PropertyChanged under the property's
        /// registered name, so bindings relying on INotifyPropertyChanged see ScaledCellFontSize
        /// and similar values change.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        public event System.EventHandler<AnnotationBoundsChangedEventArgs> AnnotationBoundsChanged;

        /// <param name="discardUnresolved">
        /// Whether annotations whose geometry is unavailable are dropped rather than retained.
        /// <c>true</c> where the bounds may have gone stale, namely after orientation, filter or zoom changes.
        /// </param>
        private void InvalidateAnnotationBounds(bool discardUnresolved)
        {
            // Discard requests are ORed. Example: calls with false, then true, before the queued
            // callback runs produce one raise in which unresolved groups are discarded.
            _pendingDiscardUnresolved |= discardUnresolved;

            // At most one raise is queued at a time. Later calls only contribute their discard
            // flag.
            if (_isAnnotationBoundsInvalidationPending)
            {
                return;
            }

            _isAnnotationBoundsInvalidationPending = true;

            // Background priority lets pending layout finish before the host asks for bounds
            // again.
            Dispatcher.InvokeAsync(() =>
            {
                _isAnnotationBoundsInvalidationPending = false;

                // The merged flag is moved into the field read by the batch GetAnnotationBounds,
                // and the pending flag is reset, so requests arriving during the raise queue a
                // fresh one.
                _discardUnresolvedForActiveRaise = _pendingDiscardUnresolved;
                _pendingDiscardUnresolved = false;

                try
                {
                    AnnotationBoundsChanged?.Invoke(this, new AnnotationBoundsChangedEventArgs());
                }
                finally
                {
                    // Cleared in finally, so a throwing handler cannot leave later, unrelated
                    // bounds queries discarding groups.
                    _discardUnresolvedForActiveRaise = false;
                }
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// Layers play no part in this viewer.
        /// </summary>
        void IDocumentViewer.DisplayLayers(IEnumerable<Layer> layers)
        {
            // NA
        }

        /// <summary>
        /// Reported to the host in document units. Size.Empty stands for "not measured yet" rather
        /// than a zero size.
        /// </summary>
        public Size DocumentExtent
        {
            get
            {
                if (_gridExtentHeight <= 0.0 && _gridExtentWidth <= 0.0)
                {
                    return Size.Empty;
                }

                return new(_gridExtentWidth, _gridExtentHeight);
            }
        }

        /// <summary>
        /// Resolves a single location against the rows realised right now. It returns Invalid until
        /// the first post-layout update has marked the grid measurable.
        /// </summary>
        public AnnotationBounds GetAnnotationBounds(ILocation location, 
                                                    AnnotationRefreshAndLayoutContext context)
        {
            if (!_isGridMeasurable)
            {
                return AnnotationBounds.Invalid;
            }

            return ResolveBounds(location, _rowGeometry.GetRealisedRows(), context);
        }

        /// <summary>
        /// The retry applies only to <see cref="SurveyCellExtentSource.WholeCell"/> and only under
        /// <see cref="AnnotationRefreshAndLayoutReason.ScrollingRangeChanged"/>.
        /// </summary>
        /// <returns>
        /// Null-safe on <paramref name="context"/> — a null context yields false.
        /// </returns>
        internal static bool ShouldRetryAfterLayout(SurveyCellExtentSource source,
                                                    AnnotationRefreshAndLayoutContext context)
        {
            // Only a WholeCell extent is considered provisional, meaning the text range could not
            // be measured and the cell's box was used. During a scrolling-range refresh,
            // ResolveBounds then returns Invalid and queues another non-discarding bounds refresh.
            if (source != SurveyCellExtentSource.WholeCell)
            {
                return false;
            }

            return context is not null
                   && context.LayoutReason == AnnotationRefreshAndLayoutReason.ScrollingRangeChanged;
        }

        void IBoundsResolvingDocumentViewer.GetAnnotationBounds(AnnotationBoundsRequest[] annotationRequests,
                                                                AnnotationRefreshAndLayoutContext context)
        {
            // A null or empty batch leaves nothing to resolve.
            if (annotationRequests is null || annotationRequests.Length == 0)
            {
                return;
            }

            // Before the grid is measurable, the requests keep whatever bounds they already had.
            if (!_isGridMeasurable)
            {
                return;
            }

            // The realised rows are enumerated once for the whole batch.
            SurveyRowGeometry.RealisedRows realisedRows = _rowGeometry.GetRealisedRows();

            // Read once, so every request in this batch is treated the same. It is only true
            // during a raise whose pending requests asked for discarding.
            bool discardUnresolved = _discardUnresolvedForActiveRaise;

            for (int i = 0; i < annotationRequests.Length; i++)
            {
                // A group that is not location-based yields a null location, which ResolveBounds
                // turns into Invalid.
                ILocation location = (annotationRequests[i].AnnotationGroup as LocationBasedAnnotationGroup)?.Location;

                annotationRequests[i].Bounds = ResolveBounds(location, realisedRows, context);

                if (discardUnresolved && annotationRequests[i].Bounds.Kind == AnnotationBounds.AnnotationBoundsKind.Invalid)
                {
                    // An unresolvable group contributes no region while unresolved bounds are discarded.
                    annotationRequests[i].IsCollapsed = true;
                }
            }
        }


        void IBoundsResolvingDocumentViewer.PreSortAnnotationGroups(ISortableList<AnnotationGroup> annotationGroups,
                                                                    AnnotationRefreshAndLayoutContext context)
        {
            // Groups without a SurveyLocation sort ahead of all others. Two survey locations
            // compare by StartsBefore in both directions, and neither starting before the other
            // counts as equal. Example: (no location, A, B) with A starting before B stays in that
            // order.
            annotationGroups?.Sort((a, b) =>
            {
                SurveyLocation aSurveyLocation = (a as LocationBasedAnnotationGroup)?.Location as SurveyLocation;
                SurveyLocation bSurveyLocation = (b as LocationBasedAnnotationGroup)?.Location as SurveyLocation;

                if (aSurveyLocation == null)
                {
                    return bSurveyLocation == null ? 0 : -1;
                }

                if (bSurveyLocation == null)
                {
                    return 1;
                }

                if (aSurveyLocation.StartsBefore(bSurveyLocation))
                {
                    return -1;
                }

                if (bSurveyLocation.StartsBefore(aSurveyLocation))
                {
                    return 1;
                }

                return 0;
            });
        }

        /// <summary>
        /// Returns <see cref="AnnotationBounds.Invalid"/> where no valid document point can be resolved.
        /// </summary>
        private AnnotationBounds ResolveBounds(ILocation location,
                                               SurveyRowGeometry.RealisedRows realisedRows,
                                               AnnotationRefreshAndLayoutContext context)
        {
            // Only SurveyLocation values can be mapped onto grid cells.
            if (location is not SurveyLocation surveyLocation)
            {
                return AnnotationBounds.Invalid;
            }

            // A location whose row or column is not realised, because it is scrolled out of
            // virtualised range or filtered away, has no cell and resolves to Invalid.
            if (!realisedRows.TryGetCell(surveyLocation, out DataGridCell cell))
            {
                return AnnotationBounds.Invalid;
            }

            ScrollContentPresenter presenter = _rowGeometry.GetScrollContentPresenter();

            // Without a host the zoom is taken as 1.0 and offsets as zero, so document and grid
            // coordinates coincide.
            double zoom = DocumentViewerHost?.ZoomFactor ?? 1.0;
            ScrollViewer gridScrollViewer = GetGridScrollViewer();

            // Measures the character range FirstIndex to LastIndex inside the cell. The current
            // scroll offsets and zoom turn grid pixels into document coordinates, and the source
            // output says whether real text geometry or the whole cell was used.
            if (!SurveyRowGeometry.TryGetTextExtent(cell,
                                                    surveyLocation.FirstIndex,
                                                    surveyLocation.LastIndex,
                                                    presenter,
                                                    gridScrollViewer?.HorizontalOffset ?? 0.0,
                                                    gridScrollViewer?.VerticalOffset   ?? 0.0,
                                                    zoom,
                                                    out Point topLeft,
                                                    out Point bottomRight,
                                                    out SurveyCellExtentSource cellExtentSource))
            {
                return AnnotationBounds.Invalid;
            }

            // A whole-cell fallback during scrolling is reported as Invalid for now, and a
            // non-discarding refresh is queued, so the group is asked again once layout settles.
            if (ShouldRetryAfterLayout(cellExtentSource, context))
            {
                InvalidateAnnotationBounds(false);

                return AnnotationBounds.Invalid;
            }

            // The vertical range is the min and max of the two corner Y values, so it stays
            // ordered even if the points are swapped.
            return new AnnotationBounds(AnnotationBounds.AnnotationBoundsKind.Valid, topLeft, bottomRight,
                                        Math.Min(topLeft.Y, bottomRight.Y), Math.Max(topLeft.Y, bottomRight.Y), null);
        }

        /// <summary>
        /// Scrolls the location's item into view, plus its column when one is resolvable. A
        /// location without a resolvable item does not scroll.
        /// </summary>
        public void ShowLocation(ILocation location)
        {
            if (location is not SurveyLocation surveyLocation)
            {
                return;
            }

            object item = _rowGeometry.GetItem(surveyLocation);

            if (item == null)
            {
                return;
            }

            DataGridColumn column = _rowGeometry.GetColumn(surveyLocation);

            if (column == null)
            {
                grid.ScrollIntoView(item);
                return;
            }

            grid.ScrollIntoView(item, column);
        }

        public Thickness DocumentPadding => _documentPadding;

        /// <summary>
        /// Uses the header height as top padding. It returns true only when that height changed,
        /// and only then raises PropertyChanged. The comparison is exact, so any change in header
        /// height counts.
        /// </summary>
        private bool RefreshDocumentPadding()
        {
            Thickness documentPadding = new(0, _rowGeometry.GetColumnHeaderHeight(), 0, 0);

            if (documentPadding.Top.Equals(_documentPadding.Top))
            {
                return false;
            }

            _documentPadding = documentPadding;
            OnPropertyChanged(nameof(DocumentPadding));

            return true;
        }

        /// <summary>
        /// Defaults to the persisted setting's default width, and changes are written back through
        /// OnDefaultWidthChanged.
        /// </summary>
        public static readonly DependencyProperty DefaultWidthProperty = DependencyProperty.Register(nameof(DefaultWidth),
                                                                                                     typeof(GridLength),
                                                                                                     typeof(SurveyDocumentViewer),
                                                                                                     new FrameworkPropertyMetadata(new GridLength(((DoubleSettingDefinition)DocumentViewerWidthSetting.SettingDefinition).DefaultValue),
                                                                                                                                   FrameworkPropertyMetadataOptions.None,
                                                                                                                                   OnDefaultWidthChanged));
        public GridLength DefaultWidth
        {
            get => (GridLength)GetValue(DefaultWidthProperty);
            set => SetValue(DefaultWidthProperty, value);
        }

        /// <summary>
        /// The new width is stored in the application session only while a host is attached.
        /// Changes made without one are not persisted.
        /// </summary>
        private static void OnDefaultWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SurveyDocumentViewer documentViewer = (SurveyDocumentViewer)d;

            if (documentViewer.DocumentViewerHost != null)
            {
                DocumentViewerWidthSetting.SetValue(documentViewer.DocumentViewerHost.Session.ApplicationSession, ((GridLength)e.NewValue).Value);
            }
        }

        public bool ShowDummyMarginGridSplitter => false;

        /// <summary>
        /// The rectangle arrives in document coordinates. Subtracting the host scroll offsets and
        /// scaling by the zoom gives viewer pixels, which are then clipped to the rendered size.
        /// Example: x = 200, offset 50, zoom 2 gives (200 - 50) * 2 = 300. Any exception, including
        /// one caused by a missing host, yields null.
        /// </summary>
        FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, Rect relativeToRectangle)
        {
            try
            {
                relativeToRectangle.Offset(-DocumentViewerHost.HorizontalScrollOffset,
                                           -DocumentViewerHost.VerticalScrollOffset);

                relativeToRectangle.Scale(DocumentViewerHost.ZoomFactor, DocumentViewerHost.ZoomFactor);

                relativeToRectangle.Intersect(new Rect(RenderSize));

                return FloatingPosition.GetPositionForRelativeWindow(this, relativeToRectangle, desiredSize, 5d);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Used while the end of a location is being dragged. The pointer is hit-tested against the
        /// text box of the opposite, fixed end, so the result stays within that cell. It returns
        /// null whenever a piece cannot be resolved or SurveyResizeRule rejects the new range.
        /// </summary>
        SurveyLocation ISurveyDocumentViewer.GetSurveyLocationFromPoint(Point position,
                                                                        SurveyLocation oppositeLocation,
                                                                        bool oppositeLocationAtStart)
        {
            if (oppositeLocation == null || !_isGridMeasurable)
            {
                return null;
            }

            TextBox textBox = _rowGeometry.GetRealisedRows().GetTextBox(oppositeLocation);

            if (textBox == null)
            {
                return null;
            }

            ScrollContentPresenter presenter = _rowGeometry.GetScrollContentPresenter();

            if (presenter == null)
            {
                return null;
            }

            ScrollViewer gridScrollViewer = GetGridScrollViewer();

            // Converts the document point back into grid pixels with the same offsets and zoom
            // that ResolveBounds uses in the other direction.
            Point pointerInCellCoordinates = SurveyRowGeometry.FromDocumentPoint(position,
                                                                                 gridScrollViewer?.HorizontalOffset ?? 0.0,
                                                                                 gridScrollViewer?.VerticalOffset ?? 0.0,
                                                                                 DocumentViewerHost?.ZoomFactor ?? 1.0);

            if (!SurveyRowGeometry.TryGetCaretIndexFromPoint(textBox, pointerInCellCoordinates, presenter, out int pointerCharacterIndex))
            {
                return null;
            }

            // The cell's text length lets the resize rule keep the new end inside the text.
            return SurveyResizeRule.TryResize(oppositeLocation,
                                              pointerCharacterIndex,
                                              oppositeLocationAtStart,
                                              textBox.Text?.Length ?? 0,
                                              out SurveyLocation resizedLocation)
                   ? resizedLocation
                   : null;
        }

        /// <summary>
        /// Stores the callback that Escape invokes to cancel the drag.
        /// </summary>
        void ISurveyDocumentViewer.BeginResizeDrag(Action cancelDrag)
        {
            _isResizeDragActive = true;
            _cancelResizeDrag = cancelDrag;
        }

        void ISurveyDocumentViewer.EndResizeDrag()
        {
            _isResizeDragActive = false;
            _cancelResizeDrag = null;
        }

        /// <summary>
        /// A drag whose left button is no longer pressed ends itself here, so a release outside the
        /// control does not leave scrolling and wheel handling suppressed.
        /// </summary>
        private bool IsResizeDragActive()
        {
            if (!_isResizeDragActive)
            {
                return false;
            }

            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                return true;
            }

            ((ISurveyDocumentViewer)this).EndResizeDrag();
            return false;
        }

        #region Quotation Highlight

        private void OnSelectedAnnotationGroupsChanged(object sender, 
                                                       NotifyCollectionChangedEventArgs e)
        {
            OnSelectedAnnotationGroupsChanged();
        }

        /// <summary>
        /// Only the first selected group is followed. Activation is requested only when it carries
        /// a SurveyLocation, so a selection made elsewhere focuses its cell, while a null or
        /// foreign selection just clears the highlight.
        /// </summary>
        private void OnSelectedAnnotationGroupsChanged()
        {
            LocationBasedAnnotationGroup selection 
                = DocumentViewerHost?.AnnotationManager?.SelectedAnnotationGroups.FirstItem
                             as LocationBasedAnnotationGroup;

            ObserveSelection(selection);

            _isCellActivationPending = selection?.Location is SurveyLocation;
            DisplayQuotationHighlight(selection?.Location as SurveyLocation);
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the previous group to the new one. The same
        /// reference is a no-op, so the handler is never attached twice.
        /// </summary>
        private void ObserveSelection(LocationBasedAnnotationGroup selection)
        {
            if (ReferenceEquals(selection, _observedSelection))
            {
                return;
            }

            if (_observedSelection != null)
            {
                _observedSelection.PropertyChanged
                    -= OnSelectionPropertyChanged;
            }

            _observedSelection = selection;

            if (_observedSelection != null)
            {
                _observedSelection.PropertyChanged
                    += OnSelectionPropertyChanged;
            }
        }

        /// <summary>
        /// Events from a group that is no longer observed are ignored. A moved Location redraws the
        /// highlight without requesting activation, so focus stays where it is.
        /// </summary>
        private void OnSelectionPropertyChanged(object sender,
                                                PropertyChangedEventArgs e)
        {
            if (!ReferenceEquals(sender, _observedSelection))
            {
                return;
            }

            if (e.PropertyName == nameof(LocationBasedAnnotationGroup.Location))
            {
                DisplayQuotationHighlight(
                    _observedSelection.Location as SurveyLocation);
            }
        }

        /// <summary>
        /// Stores the location first, so ReapplyQuotationHighlight can retry after scrolling or
        /// layout even when no cell is realised now.
        /// </summary>
        private void DisplayQuotationHighlight(SurveyLocation location)
        {
            _highlightedLocation = location;

            _isDisplayingQuotationHighlight = true;

            try
            {
                TextBox cell = null;
                DataGridRow row = null;

                // A text box is found only when the grid is measurable and the location's row is
                // realised.
                if (location != null && _isGridMeasurable)
                {
                    SurveyRowGeometry.RealisedRows realisedRows = _rowGeometry.GetRealisedRows();

                    if (realisedRows.TryGetRow(location, out row))
                    {
                        cell = realisedRows.GetTextBox(location);
                    }
                }

                // The previous highlight is cleared only when the highlight moves to a different
                // text box, so redrawing the same cell does not flicker.
                if (!ReferenceEquals(cell, _highlightedCell))
                {
                    ClearCellSelection(_highlightedCell);
                }

                _highlightedCell = cell;

                // With no cell or no location, the method stops here, but _isCellActivationPending
                // is left as is, so a later reapply can still activate the cell once it is
                // realised.
                if (cell == null || location == null)
                {
                    return;
                }

                // A user selection in another cell is cleared, so only one cell shows selected
                // text.
                if (!ReferenceEquals(cell, _selectionSource))
                {
                    ClearCellSelection(_selectionSource);
                }

                // The selection being displayed is the one this viewer just published.
                // Re-selecting it would overwrite the user's own selection in the cell.
                if (_isPublishingSelection)
                {
                    // An internal selection must not be shown as an external highlight.
                    _isCellActivationPending = false;
                    return;
                }

                if (_isCellActivationPending)
                {
                    _isCellActivationPending = false;
                    ActivateCell(row, cell);
                }

                // The range is clamped into the text. Example: text length 10, FirstIndex 7,
                // LastIndex 15 gives Select(7, 3). A FirstIndex of 12 gives first = last = 10, an
                // empty selection.
                int textLength = cell.Text?.Length ?? 0;

                int localFirstIndex = Math.Max(0,
                                               Math.Min(location.FirstIndex,
                                                        textLength));

                int localLastIndex = Math.Max(localFirstIndex,
                                              Math.Min(location.LastIndex,
                                                       textLength));

                cell.Select(localFirstIndex,
                            localLastIndex - localFirstIndex);
            }
            finally
            {
                _isDisplayingQuotationHighlight = false;
            }
        }

        /// <summary>
        /// Selects the row, focuses the text box unless it already holds focus, and restarts the
        /// click ladder so the activation does not count as a click.
        /// </summary>
        private void ActivateCell(DataGridRow row,
                                  TextBox cell)
        {
            SelectRowOfCell(row);

            if (!cell.IsKeyboardFocusWithin)
            {
                cell.Focus();
            }

            _cellClickLadder.Reset();
        }

        /// <summary>
        /// Does nothing for a row without an item or one already selected, so repeated highlights
        /// do not raise redundant selection changes.
        /// </summary>
        private void SelectRowOfCell(DataGridRow row)
        {
            if (row?.Item == null || row.IsSelected)
            {
                return;
            }

            grid.SelectedItem = row.Item;
            grid.CurrentItem = row.Item;
        }

        /// <summary>
        /// Runs after layout and scrolling, because the text box realised for the stored location
        /// can change. It also runs when only a stale cell remains, to clear it.
        /// </summary>
        private void ReapplyQuotationHighlight()
        {
            if (_highlightedLocation == null
                && _highlightedCell is null)
            {
                return;
            }

            DisplayQuotationHighlight(_highlightedLocation);
        }

        /// <summary>
        /// Collapses the selection to a caret at its start. Unlike ClearCellHighlight, it does not
        /// mark the change as self-made.
        /// </summary>
        private static void ClearCellSelection(TextBox textBox)
        {
            if (textBox == null
                || textBox.SelectionLength == 0)
            {
                return;
            }

            textBox.Select(textBox.SelectionStart,
                           length: 0);
        }

        /// <summary>
        /// Scrolls first so the row is more likely to be realised, then highlights with activation
        /// requested. If the row is not realised yet, the pending activation is picked up by a
        /// later reapply.
        /// </summary>
        void ITextMatchViewer.ShowTextMatch(ILocation location)
        {
            SurveyLocation surveyLocation
                = location as SurveyLocation;

            if (surveyLocation == null)
            {
                return;
            }

            ShowLocation(surveyLocation);

            _isCellActivationPending = true;
            DisplayQuotationHighlight(surveyLocation);
        }

        /// <summary>
        /// Drops any pending activation and falls back to the host's current selection, or clears
        /// the highlight when there is none.
        /// </summary>
        void ITextMatchViewer.ClearSelection()
        {
            _isCellActivationPending = false;

            LocationBasedAnnotationGroup selection
                = DocumentViewerHost?.AnnotationManager
                             ?.SelectedAnnotationGroups.FirstItem
                      as LocationBasedAnnotationGroup;

            DisplayQuotationHighlight(
                selection?.Location as SurveyLocation);
        }

        #endregion Quotation Highlight

        #region IBasicDocumentViewer

        /// <summary>
        /// Any source is accepted, and unloading is never refused.
        /// </summary>
        bool IBasicDocumentViewer.CanLoadDocument(Source source)
        {
            return true;
        }

        bool IBasicDocumentViewer.CanUnloadDocument()
        {
            return true;
        }

        /// <summary>
        /// Ready means measured: it becomes true after the first post-layout update following a
        /// load or repopulation.
        /// </summary>
        bool IBasicDocumentViewer.IsDocumentViewerReady => _isGridMeasurable;

        public event System.EventHandler IsDocumentViewerReadyChanged;

        bool IBasicDocumentViewer.IsDocumentFullyLoaded => _isDocumentLoaded;

        bool IBasicDocumentViewer.RestrictViewerHeight => false;

        /// <summary>
        /// Events are detached from the previous host before the new one is stored. The closing
        /// call syncs the highlight with the new host's selection, or clears it when the host is
        /// null.
        /// </summary>
        void IBasicDocumentViewer.SetDocumentViewerHost(DocumentViewerHost host)
        {
            if (DocumentViewerHost != null)
            {
                DocumentViewerHost.ScrollOffsetChanged -= OnScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged -= OnZoomFactorChanged;
                DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.CollectionChanged 
                    -= OnSelectedAnnotationGroupsChanged;
            }

            DocumentViewerHost = host;

            if (DocumentViewerHost != null)
            {
                DocumentViewerHost.ScrollOffsetChanged += OnScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged += OnZoomFactorChanged;
                DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.CollectionChanged 
                    += OnSelectedAnnotationGroupsChanged;

                AttachStatusBar(DocumentViewerHost.StatusBar);
            }

            OnSelectedAnnotationGroupsChanged();
        }

        /// <summary>
        /// Bindings on the status bar and on each item that is a FrameworkElement resolve against
        /// this viewer, for example to SurveySummary or IsTransposed. Items that are not
        /// FrameworkElements are left alone.
        /// </summary>
        private void AttachStatusBar(Fluent.StatusBar statusBar)
        {
            if (statusBar is null)
            {
                return;
            }

            // Bindings in the status bar's items resolve against this viewer.
            statusBar.DataContext = this;

            foreach (object item in statusBar.Items)
            {
                if (item is FrameworkElement element)
                {
                    element.DataContext = this;
                }
            }
        }

        /// <summary>
        /// The grid becomes unmeasurable before it is rebuilt. The filter state is reset from the
        /// new table only after population, then loaded state and command availability are
        /// announced.
        /// </summary>
        void IBasicDocumentViewer.LoadDocument(Source source, IEnumerable<Layer> layers)
        {
            SetGridMeasurable(false);
            string contentFileName = DocumentViewerHost.Session.GetContentReadAccess(source.Medium).GetContentFileName();

            _viewModel.Load(contentFileName);

            PopulateGrid();

            _filterState.Reset(_viewModel.SurveyData, _viewModel.SurveyTable);

            _isDocumentLoaded = true;
            OnPropertyChanged(nameof(IBasicDocumentViewer.IsDocumentFullyLoaded));
            ReportSurveyCounts();
            TransposeCommand.OnCanExecuteChanged();
            ShowFilterCommand.OnCanExecuteChanged();
            SingleParticipantCommand.OnCanExecuteChanged();

            // Guarantees that the first layout pass after loading runs the post-layout update,
            // without discarding unresolved groups.
            RequestMarginCorrection(false);
        }

        /// <summary>
        /// Notifications are sent only on a real change. They update readiness, the command states
        /// and the host's loaded state.
        /// </summary>
        private void SetGridMeasurable(bool isMeasurable)
        {
            if (_isGridMeasurable == isMeasurable)
            {
                return;
            }

            _isGridMeasurable = isMeasurable;

            OnPropertyChanged(nameof(IBasicDocumentViewer.IsDocumentViewerReady));
            IsDocumentViewerReadyChanged?.Invoke(this, EventArgs.Empty);
            TransposeCommand.OnCanExecuteChanged();
            SingleParticipantCommand.OnCanExecuteChanged();

            DocumentViewerHost?.OnDocumentLoadedChanged();
            ShowFilterCommand.OnCanExecuteChanged();
        }

        /// <summary>
        /// The flag replaces any earlier pending value instead of being ORed.
        /// </summary>
        private void RequestMarginCorrection(bool discardUnresolved)
        {
            _discardUntilResolved = discardUnresolved;
            _correctionRequested = true;
        }

        /// <summary>
        /// Runs on every layout pass of the grid while it is loaded. The post-layout update runs
        /// when there is no signature (no scroll viewer yet), no previous signature, a different
        /// signature, or a pending request. A pass that finds everything stable only clears the
        /// discard flag.
        /// </summary>
        private void OnGridGeometryLayoutUpdated(object sender, EventArgs e)
        {
            if (!_isDocumentLoaded)
            {
                return;
            }

            // Example: a zoom change requests a discarding correction. The next pass runs the
            // update with discard set, and any further geometry change keeps discarding until a
            // pass finds the signature unchanged.
            GridGeometrySignature? signature = ComputeGridGeometrySignature();

            if (!signature.HasValue
                || !_lastGeometrySignature.HasValue
                || !signature.Value.Equals(_lastGeometrySignature.Value)
                || _correctionRequested)
            {
                _lastGeometrySignature = signature;
                _correctionRequested = false;

                RunPostLayoutUpdate(discardUnresolved: _discardUntilResolved);
                return;
            }

            _discardUntilResolved = false;
        }

        /// <summary>
        /// Padding and filler width are settled first, since they can change the layout. The grid
        /// is then marked ready, and a bounds refresh is queued.
        /// </summary>
        private void RunPostLayoutUpdate(bool discardUnresolved)
        {
            RefreshDocumentPadding();
            UpdateFillerColumnWidth();

            SetGridMeasurable(true);
            InvalidateAnnotationBounds(discardUnresolved);

            // Re-applies the highlight from the stored location so it lands
            // at the correct position after the layout.
            ReapplyQuotationHighlight();
        }

        /// <summary>
        /// Forgets the last geometry and any pending correction, so the next loaded layout starts
        /// from scratch.
        /// </summary>
        private void ResetMarginWatcher()
        {
            _lastGeometrySignature = null;
            _correctionRequested = false;
            _discardUntilResolved = false;
        }

        /// <summary>
        /// Returns null until the grid's scroll viewer exists. The realised rows' count and total
        /// height catch row-height changes that leave the extent unchanged.
        /// </summary>
        private GridGeometrySignature? ComputeGridGeometrySignature()
        {
            ScrollViewer scrollViewer = GetGridScrollViewer();

            if (scrollViewer is null)
            {
                return null;
            }

            _rowGeometry.GetRealisedRows().GetHeightFootprint(out int rowCount, out double rowHeightSum);

            return new GridGeometrySignature(DocumentViewerHost?.ZoomFactor ?? 1.0,
                                             scrollViewer.ExtentHeight,
                                             grid.ActualWidth,
                                             grid.ActualHeight,
                                             rowCount,
                                             rowHeightSum);
        }

        /// <summary>
        /// Returns the control to its initial state: no layout watching, no highlight or observed
        /// selection, Normal orientation, hidden filter (so IsApplied becomes false), no
        /// single-participant entry and an empty filter state, each with its change notification.
        /// </summary>
        void IBasicDocumentViewer.UnloadDocument(bool forceUnload)
        {
            ResetMarginWatcher();
            SetGridMeasurable(false);

            _rowGeometry.Clear();
            _cellClickLadder.Reset();
            ObserveSelection(null);
            _highlightedCell = null;
            _highlightedLocation = null;
            _isCellActivationPending = false;

            if (_orientation != SurveyOrientation.Normal)
            {
                _orientation = SurveyOrientation.Normal;
                OnPropertyChanged(nameof(IsTransposed));
            }

            if (_filterVisibility.Hide())
            {
                OnPropertyChanged(nameof(IsFilterVisible));
            }

            ApplyFilterWhileItIsShown();
            _singleParticipantEntry = null;

            _isDocumentLoaded = false;

            _filterState.Reset(null, null);

            OnPropertyChanged(nameof(IBasicDocumentViewer.IsDocumentFullyLoaded));
            ReportSurveyCounts();
            TransposeCommand.OnCanExecuteChanged();
            ShowFilterCommand.OnCanExecuteChanged();
            SingleParticipantCommand.OnCanExecuteChanged();
        }

        void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium)
        {
        }

        #endregion IBasicDocumentViewer

        #region Orientation

        /// <summary>
        /// Changing orientation rebuilds every column and row. Bounds computed for the old layout
        /// are stale, so the correction discards unresolved groups, and single-participant mode is
        /// re-evaluated because it depends on orientation.
        /// </summary>
        private void SetOrientation(SurveyOrientation orientation)
        {
            if (_orientation == orientation)
            {
                return;
            }

            _orientation = orientation;
            SetGridMeasurable(false);

            PopulateGrid();
            RequestMarginCorrection(true);

            RefreshSingleParticipantMode();
        }

        #endregion Orientation

        #region Filter

        /// <summary>
        /// Reapplies visibility, refreshes both summaries and re-evaluates single-participant mode,
        /// which can end when the last shown participant is unchecked.
        /// </summary>
        private void OnFilterStateChanged(object sender, EventArgs e)
        {
            ApplyFilters();
            ReportSurveyCounts();

            RefreshSingleParticipantMode();
        }

        private void ReportSurveyCounts()
        {
            OnPropertyChanged(nameof(SurveySummary));
            OnPropertyChanged(nameof(FilteredSurveySummary));
        }

        /// <summary>
        /// The participant index and the current SurveyTable are captured now, but the scroll runs
        /// at background priority, after pending layout. It is dropped if the document was unloaded
        /// or replaced in between, or if no participant is current.
        /// </summary>
        private void OnParticipantStepped(object sender, EventArgs e)
        {
            if (!_isDocumentLoaded)
            {
                return;
            }

            int participantIndex = _filterState.Participants.CurrentParticipantIndex;

            if (participantIndex < 0)
            {
                return;
            }

            object steppedSurvey = _viewModel.SurveyTable;

            Dispatcher.InvokeAsync(() =>
            {
                if (!_isDocumentLoaded
                    || !ReferenceEquals(_viewModel.SurveyTable, steppedSurvey))
                {
                    return;
                }

                ScrollParticipantIntoView(participantIndex);
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// In Normal orientation, the participant's row is scrolled to. In Transposed orientation,
        /// the first row is scrolled together with the participant's column. Out-of-range indices
        /// or null slots do nothing.
        /// </summary>
        private void ScrollParticipantIntoView(int participantIndex)
        {
            switch (_orientation)
            {
                case SurveyOrientation.Normal:
                    DataRowView rowView = participantIndex < _rowViewByParticipantIndex.Length
                                          ? _rowViewByParticipantIndex[participantIndex]
                                          : null;

                    if (rowView != null)
                    {
                        grid.ScrollIntoView(rowView);
                        return;
                    }

                    break;
                case SurveyOrientation.Transposed:
                    DataGridColumn column = participantIndex < _columnByParticipantIndex.Length
                                            ? _columnByParticipantIndex[participantIndex]
                                            : null;

                    object firstRow = grid.Items.Count > 0 ? grid.Items[0] : null;

                    if (column != null && firstRow != null)
                    {
                        grid.ScrollIntoView(firstRow, column);
                        return;
                    }

                    break;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Normal orientation collapses question columns and replaces the participant rows.
        /// Transposed orientation does the reverse. Afterwards, state tied to cells or columns that
        /// may now be hidden is cleared, a discarding correction is requested and the
        /// single-participant column width is updated.
        /// </summary>
        private void ApplyFilters()
        {
            if (!_isDocumentLoaded)
            {
                return;
            }

            switch (_orientation)
            {
                case SurveyOrientation.Normal:
                    ApplyQuestionFilterToColumns();
                    ApplyParticipantFilterToRows();
                    break;
                case SurveyOrientation.Transposed:
                    ApplyParticipantFilterToColumns();
                    ApplyQuestionFilterToRows();
                    break;
                default:
                    throw new NotSupportedException();
            }

            _cellClickLadder.Reset();
            ClearHighlightOfHiddenCell();
            ClearColumnSelectionOfHiddenColumns();

            RequestMarginCorrection(true);
            UpdateSingleParticipantColumnWidth(DocumentViewerHost?.ZoomFactor ?? 1.0);
        }

        /// <summary>
        /// Visibility is assigned only when it changes, to avoid needless column relayout.
        /// </summary>
        private void ApplyQuestionFilterToColumns()
        {
            for (int questionIndex = 0; questionIndex < _columnByQuestionIndex.Length; questionIndex++)
            {
                DataGridColumn column = _columnByQuestionIndex[questionIndex];
                
                if (column != null)
                {
                    Visibility visibility = _filterState.IsQuestionVisible(questionIndex)
                                                ? Visibility.Visible
                                                : Visibility.Collapsed;

                    if (column.Visibility != visibility)
                    {
                        column.Visibility = visibility;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new list each time and assigns it as ItemsSource. Hidden questions are left out
        /// rather than collapsed.
        /// </summary>
        private void ApplyQuestionFilterToRows()
        {
            List<SurveyQuestionRow> shownQuestionRows 
                = new(_rowByQuestionIndex.Length);

            for (int questionIndex = 0; questionIndex < _rowByQuestionIndex.Length; questionIndex++)
            {
                SurveyQuestionRow row = _rowByQuestionIndex[questionIndex];

                if (row != null && _filterState.IsQuestionVisible(questionIndex))
                {
                    shownQuestionRows.Add(row);
                }
            }

            grid.ItemsSource = shownQuestionRows;
        }

        private void ApplyParticipantFilterToRows()
        {
            grid.ItemsSource = CollectVisibleParticipantRowViews();
        }

        /// <summary>
        /// Filtered participants are collapsed rather than removed, so _columnByParticipantIndex
        /// stays valid.
        /// </summary>
        private void ApplyParticipantFilterToColumns()
        {
            for (int participantIndex = 0; 
                 participantIndex < _columnByParticipantIndex.Length;
                 participantIndex++)
            {
                DataGridColumn column = _columnByParticipantIndex[participantIndex];

                if (column != null)
                {
                    Visibility visibility
                        = _filterState.IsParticipantVisible(participantIndex)
                          ? Visibility.Visible
                          : Visibility.Collapsed;

                    if (column.Visibility != visibility)
                    {
                        column.Visibility = visibility;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps participant order. Null slots, meaning rows missing from the default view, are
        /// skipped.
        /// </summary>
        private List<DataRowView> CollectVisibleParticipantRowViews()
        {
            List<DataRowView> shownRowViews 
                = new(_rowViewByParticipantIndex.Length);

            for (int participantIndex = 0; 
                 participantIndex < _rowViewByParticipantIndex.Length;
                 participantIndex++)
            {
                DataRowView rowView = _rowViewByParticipantIndex[participantIndex];

                if (rowView != null && _filterState.IsParticipantVisible(participantIndex))
                {
                    shownRowViews.Add(rowView);
                }
            }

            return shownRowViews;
        }

        /// <summary>
        /// The location's Column is checked as a question index and its Row as a participant index
        /// in both orientations, so a highlight survives filtering only when both are still
        /// visible.
        /// </summary>
        private void ClearHighlightOfHiddenCell()
        {
            if (_highlightedLocation == null)
            {
                return;
            }

            bool cellIsStillVisible
                = _filterState.IsQuestionVisible(_highlightedLocation.Column)
                  && _filterState.IsParticipantVisible(_highlightedLocation.Row);

            if (cellIsStillVisible)
            {
                return;
            }

            ClearCellSelection(_highlightedCell);
            _highlightedCell = null;
            _highlightedLocation = null;
        }

        public string SurveySummary
        {
            get
            {
                if (!_isDocumentLoaded)
                {
                    return string.Empty;
                }

                // Reports the total participant and question counts known to the filter state, not
                // the grid's visible counts.
                return string.Format(CultureInfo.CurrentCulture,
                                     UiStrings.Global__〳0〵_participants_and_〳1〵_questions.UiString(),
                                     _filterState.ParticipantCount,
                                     _filterState.QuestionCount);
            }
        }

        public string FilteredSurveySummary
        {
            get
            {
                // Stays empty unless a document is loaded, the filter is applied (its panel is
                // shown) and something is actually filtered out.
                if (!_isDocumentLoaded
                    || !_filterState.IsApplied
                    || !_filterState.IsAnythingFiltered)
                {
                    return string.Empty;
                }

                return string.Format(CultureInfo.CurrentCulture,
                                     UiStrings.Global__〳0〵_filtered_participants_and_〳1〵_filtered_questions.UiString(),
                                     _filterState.VisibleParticipantCount,
                                     _filterState.VisibleQuestionCount);
            }
        }

        #endregion Filter

        #region Transpose

        public bool IsTransposed => _orientation == SurveyOrientation.Transposed;

        public GenericCommand TransposeCommand { get; }

        /// <summary>
        /// Requires a measured grid and a table with at least one column and one row.
        /// SingleParticipantCommand reuses this check.
        /// </summary>
        private bool TransposeCommand_CanExecute()
        {
            if (!_isDocumentLoaded || !_isGridMeasurable)
            {
                return false;
            }

            DataTable table = _viewModel.SurveyData;

            return table != null && table.Columns.Count > 0 && table.Rows.Count > 0;
        }

        /// <summary>
        /// Flips between the two orientations. IsTransposed is announced after the grid has been
        /// rebuilt.
        /// </summary>
        private void TransposeCommand_Execute()
        {
            SetOrientation(_orientation == SurveyOrientation.Normal
                               ? SurveyOrientation.Transposed
                               : SurveyOrientation.Normal);

            OnPropertyChanged(nameof(IsTransposed));
        }

        #endregion Transpose

        #region Filter Command

        public GenericCommand ShowFilterCommand { get; }

        public bool IsFilterVisible => _filterVisibility.IsVisible;

        internal SurveyFilterState FilterState => _filterState;

        /// <summary>
        /// Availability depends only on whether a document is loaded.
        /// </summary>
        private bool ShowFilterCommand_CanExecute() => SurveyFilterVisibility.CanToggle(_isDocumentLoaded);
        

        private void ShowFilterCommand_Execute()
        {
            _filterVisibility.Toggle();
            OnPropertyChanged(nameof(IsFilterVisible));
            ApplyFilterWhileItIsShown();
        }

        /// <summary>
        /// IsApplied mirrors the panel's visibility, so hiding the panel lifts the filter without
        /// clearing it here.
        /// </summary>
        private void ApplyFilterWhileItIsShown() => _filterState.IsApplied = _filterVisibility.IsVisible;

        #endregion Filter Command

        #region Single Participant Command

        public GenericCommand SingleParticipantCommand { get; }

        /// <summary>
        /// Derived each time from loaded state, filter visibility, orientation and the number of
        /// checked participants. It is not stored, so leaving any of those conditions ends the
        /// mode.
        /// </summary>
        public bool IsSingleParticipantMode => SurveySingleParticipantMode.IsActive(_isDocumentLoaded,
                                                                                    _filterVisibility.IsVisible,
                                                                                    IsTransposed,
                                                                                    _filterState.Participants.CheckedParticipantCount);

        /// <summary>
        /// Combines transpose availability with the participant count.
        /// </summary>
        private bool SingleParticipantCommand_CanExecute() => SurveySingleParticipantMode.CanToggle(TransposeCommand_CanExecute(),
                                                                                                    _filterState.ParticipantCount);

        /// <summary>
        /// Toggles according to the derived mode, then announces the result.
        /// </summary>
        private void SingleParticipantCommand_Execute()
        {
            if (IsSingleParticipantMode)
            {
                LeaveSingleParticipantMode();
            }
            else
            {
                EnterSingleParticipantMode();
            }

            OnPropertyChanged(nameof(IsSingleParticipantMode));
        }

        /// <summary>
        /// A negative target means no participant can be shown alone, so nothing changes. The entry
        /// captures the state before the filter is opened or checks are changed.
        /// </summary>
        private void EnterSingleParticipantMode()
        {
            int participantIndex = ResolveParticipantToShowAlone();

            if (participantIndex < 0)
            {
                return;
            }

            SurveySingleParticipantEntry entry
                = new SurveySingleParticipantEntry(_orientation,
                                                       _filterVisibility.IsVisible,
                                                       _filterState.Participants.CaptureCheckStates());

            bool filterOpened = _filterVisibility.Show();

            if (filterOpened)
            {
                OnPropertyChanged(nameof(IsFilterVisible));
                ApplyFilterWhileItIsShown();
            }

            SurveyParticipantFilter participants = _filterState.Participants;

            // ShowOnly is skipped when exactly that participant is already the only one checked
            // and current, avoiding a redundant filter change.
            if (filterOpened
                || participants.CheckedParticipantCount != 1
                || participants.CurrentParticipantIndex != participantIndex)
            {
                participants.ShowOnly(participantIndex);
            }

            // Does nothing when already transposed. Otherwise it rebuilds the grid.
            SetOrientation(SurveyOrientation.Transposed);

            OnPropertyChanged(nameof(IsTransposed));

            // Stored last. The refreshes triggered by ShowOnly and SetOrientation, while the mode
            // is not yet active, would otherwise clear it.
            _singleParticipantEntry = entry;
        }

        /// <summary>
        /// Without a captured entry (the mode was reached by filtering by hand), every participant
        /// is checked again. Otherwise the checks, the filter visibility and the orientation
        /// captured on entry are restored.
        /// </summary>
        private void LeaveSingleParticipantMode()
        {
            SurveySingleParticipantEntry entry = _singleParticipantEntry;
            _singleParticipantEntry = null;

            if (entry == null)
            {
                _filterState.Participants.AllParticipantsState = true;
                return;
            }

            _filterState.Participants.RestoreCheckStates(entry.CheckStates);

            // The filter is hidden only if it was hidden on entry and is visible now, so a panel
            // the user opened beforehand stays open.
            if (!entry.WasFilterVisible && _filterVisibility.Hide())
            {
                OnPropertyChanged(nameof(IsFilterVisible));
                ApplyFilterWhileItIsShown();
            }

            SetOrientation(entry.Orientation);

            OnPropertyChanged(nameof(IsTransposed));
        }

        /// <summary>
        /// Covers every transition out of the mode that the command callbacks never see: unchecking the last
        /// shown participant, leaving transposed orientation and closing the filter.
        /// </summary>
        private void RefreshSingleParticipantMode()
        {
            // Any path out of the mode drops the captured entry, so a later Leave does not restore
            // stale state.
            if (!IsSingleParticipantMode)
            {
                _singleParticipantEntry = null;
            }

            OnPropertyChanged(nameof(IsSingleParticipantMode));
        }

        /// <summary>
        /// Three candidates are passed to ResolveTarget: the cell holding the user's selection, the
        /// grid's row or column selection, and the first visible participant, together with the
        /// participant count. It returns a participant index or a negative value.
        /// </summary>
        private int ResolveParticipantToShowAlone()
        {
            return SurveySingleParticipantMode.ResolveTarget(ParticipantOfSelectedCell(),
                                                             ParticipantOfGridSelection(),
                                                             FirstShownParticipant(),
                                                             _filterState.ParticipantCount);
        }

        /// <summary>
        /// The address of the cell containing the last selection source. Only the participant part
        /// is used.
        /// </summary>
        private int ParticipantOfSelectedCell()
        {
            if (_selectionSource == null)
            {
                return -1;
            }

            DataGridCell cell = FindVisualParent<DataGridCell>(_selectionSource);

            return _rowGeometry.TryGetAddress(cell,
                                              out int participantIndex,
                                              out _)
                   ? participantIndex
                   : -1;
        }

        private int ParticipantOfGridSelection()
        {
            switch (_orientation)
            {
                case SurveyOrientation.Normal:
                    // In Normal orientation, the selected row view is mapped back to its
                    // participant index.
                    return grid.SelectedItem is DataRowView row
                           && _participantIndexByRowView.TryGetValue(row, 
                                                                     out int participantIndex)
                           ? participantIndex
                           : -1;

                case SurveyOrientation.Transposed:
                    // In Transposed orientation, column keys are participant indices. Exactly one
                    // selected column gives its index. Example: {3} gives 3, and {3, 5} gives -1.
                    HashSet<int> selection = _columnSelection.ToSet();

                    return selection.Count == 1 ? selection.First() : -1;

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Scans participant indices in order and returns the first visible one, or -1 when all are
        /// filtered out.
        /// </summary>
        private int FirstShownParticipant()
        {
            for (int participantIndex = 0; participantIndex < _filterState.ParticipantCount; participantIndex++)
            {
                if (_filterState.IsParticipantVisible(participantIndex))
                {
                    return participantIndex;
                }
            }

            return -1;
        }

        #endregion Single Participant Command

        #region Populate

        /// <summary>
        /// Drops all columns, rows, index maps, the highlighted cell and the column selection
        /// before rebuilding, so no reference to the previous grid remains. The highlight location
        /// itself is kept for reapplying.
        /// </summary>
        private void PopulateGrid()
        {
            DataTable table = _viewModel.SurveyData;

            grid.ItemsSource = null;
            grid.Columns.Clear();

            _columnByQuestionIndex = Array.Empty<DataGridColumn>();
            _rowByQuestionIndex = Array.Empty<SurveyQuestionRow>();
            _rowViewByParticipantIndex = Array.Empty<DataRowView>();
            _participantIndexByRowView = new Dictionary<DataRowView, int>();
            _columnByParticipantIndex = Array.Empty<DataGridColumn>();
            _widenedParticipantColumnKey = -1;
            _fillerColumn = null;

            _rowGeometry.Clear();
            _cellClickLadder.Reset();
            _highlightedCell = null;

            _columnSelection = SurveyColumnSelection.Empty;
            _paintedColumnKeys = new HashSet<int>();
            _hasPaintedAnyColumn = false;

            _nameColumnIndex = -1;

            // With no table, the grid stays empty and every map stays empty.
            if (table == null)
            {
                return;
            }

            _nameColumnIndex = SurveyParticipantCaption.FindNameColumnIndex(table);

            SurveyCellStyles cellStyles = SurveyCellStyles.FromResources(this);

            // After the columns exist, the current zoom sizes them and the single-participant
            // width is reapplied.
            switch (_orientation)
            {
                case SurveyOrientation.Normal:
                    PopulateQuestionColumns(table, cellStyles);
                    break;
                case SurveyOrientation.Transposed:
                    PopulateParticipantColumns(table, cellStyles);
                    break;
                default:
                    throw new NotSupportedException();
            }

            if (DocumentViewerHost != null)
            {
                ApplyZoom(DocumentViewerHost.ZoomFactor);
            }

            UpdateSingleParticipantColumnWidth(DocumentViewerHost?.ZoomFactor ?? 1.0);
        }

        private void PopulateQuestionColumns(DataTable table, SurveyCellStyles cellStyles)
        {
            // No frozen columns: the grid stays one scroller, so its coordinates
            // are the whole-document coordinates.
            grid.FrozenColumnCount = 0;

            // Sized by column count, so a slot's index is the question's DataColumn ordinal.
            DataGridColumn[] columnByQuestionIndex = new DataGridColumn[table.Columns.Count];

            foreach (DataColumn column in table.Columns)
            {
                if (column.Ordinal == _nameColumnIndex)
                {
                    continue;
                }

                // Binds the whole row view, with path ".". The converter receives the column name
                // as its parameter and extracts the value.
                Binding binding = new(".".NlsPropertyPath())
                {
                    Mode = BindingMode.OneWay,
                    Converter = SurveyColumnValueConverter.Default,
                    ConverterParameter = column.ColumnName
                };

                SurveyCellColumn surveyColumn = new(SurveyCellPresentationRule.ResolveForColumn(column), 
                                                               cellStyles)
                {
                    Header = SurveyGridLabels.Combine(SurveyGridLabels.QuestionLabel(column.Ordinal,
                                                                                                _nameColumnIndex),
                                                                    column.ColumnName),
                    Binding = binding,
                    Visibility = _filterState.IsQuestionVisible(column.Ordinal)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed
                };

                // The filler is added after all question columns so it stays at the far right.
                columnByQuestionIndex[column.Ordinal] = surveyColumn;
                grid.Columns.Add(surveyColumn);
            }

            _columnByQuestionIndex = columnByQuestionIndex;

            _fillerColumn = CreateFillerColumn();
            grid.Columns.Add(_fillerColumn);

            // The row-view maps are built before ItemsSource is set, because OnGridLoadingRow
            // reads them to label each row.
            _rowViewByParticipantIndex = MapParticipantRowViews(table);
            _participantIndexByRowView = MapRowsToParticipants(_rowViewByParticipantIndex);

            grid.ItemsSource = CollectVisibleParticipantRowViews();

            // The geometry receives every participant row, including filtered ones, so addresses
            // match data indices.
            _rowGeometry.Rebuild(SurveyOrientation.Normal, CollectParticipantRows(table), columnByQuestionIndex);
        }

        private void PopulateParticipantColumns(DataTable table, SurveyCellStyles cellStyles)
        {
            // Indexed by DataColumn ordinal. Only questions visible under the current filter go
            // into the initial items.
            SurveyQuestionRow[] rowByQuestionIndex = new SurveyQuestionRow[table.Columns.Count];
            List<SurveyQuestionRow> shownQuestionRows = new(table.Columns.Count);

            foreach (DataColumn column in table.Columns)
            {
                if (column.Ordinal == _nameColumnIndex)
                {
                    continue;
                }

                SurveyQuestionRow row = new(column, _nameColumnIndex);

                rowByQuestionIndex[column.Ordinal] = row;

                if (_filterState.IsQuestionVisible(column.Ordinal))
                {
                    shownQuestionRows.Add(row);
                }
            }

            _rowByQuestionIndex = rowByQuestionIndex;

            // No frozen columns: the grid stays one scroller, so its coordinates
            // are the whole-document coordinates.
            grid.FrozenColumnCount = 0;

            DataRowView[] rowViewByParticipantIndex = MapParticipantRowViews(table);
            DataGridColumn[] columnByParticipantIndex = new DataGridColumn[table.Rows.Count];

            for (int participantIndex = 0; participantIndex < table.Rows.Count; participantIndex++)
            {
                // Each participant column is built over that participant's row view. Reordering is
                // disabled for these columns.
                SurveyCellColumn surveyColumn = new(rowViewByParticipantIndex[participantIndex], 
                                                               cellStyles)
                {
                    Header = SurveyGridLabels.Combine(SurveyGridLabels.ParticipantLabel(participantIndex),
                                                                    SurveyParticipantCaption.For(table,
                                                                                                            _nameColumnIndex,
                                                                                                            participantIndex)),
                    CanUserReorder = false,
                    Visibility = _filterState.IsParticipantVisible(participantIndex)
                                                 ? Visibility.Visible
                                                 : Visibility.Collapsed
                };

                columnByParticipantIndex[participantIndex] = surveyColumn;                
                grid.Columns.Add(surveyColumn);
            }

            _columnByParticipantIndex = columnByParticipantIndex;

            _fillerColumn = CreateFillerColumn();
            grid.Columns.Add(_fillerColumn);

            // The geometry receives the full question array, including null slots, not only the
            // shown rows.
            grid.ItemsSource = shownQuestionRows;

            _rowGeometry.Rebuild(SurveyOrientation.Transposed, rowByQuestionIndex, columnByParticipantIndex);
        }

        /// <summary>
        /// The DataRows in table order, so position equals participant index.
        /// </summary>
        private static IReadOnlyList<object> CollectParticipantRows(DataTable table)
        {
            object[] rows = new object[table.Rows.Count];

            for (int participantIndex = 0; participantIndex < table.Rows.Count; participantIndex++)
            {
                rows[participantIndex] = table.Rows[participantIndex];
            }

            return rows;
        }

        /// <summary>
        /// The default view can order rows differently, so each view is placed by its DataRow's
        /// table position. Example: if the view lists table row 2 first, that view lands in slot 2.
        /// </summary>
        private static DataRowView[] MapParticipantRowViews(DataTable table)
        {
            Dictionary<DataRow, int> participantIndexByRow = new(table.Rows.Count);

            for (int participantIndex = 0; participantIndex < table.Rows.Count; participantIndex++)
            {
                participantIndexByRow[table.Rows[participantIndex]] = participantIndex;
            }

            DataRowView[] rowViewByParticipantIndex = new DataRowView[table.Rows.Count];

            foreach (object item in table.DefaultView)
            {
                if (item is DataRowView rowView
                    && participantIndexByRow.TryGetValue(rowView.Row, 
                                                         out int participantIndex))
                {
                    rowViewByParticipantIndex[participantIndex] = rowView;
                }
            }

            return rowViewByParticipantIndex;
        }

        /// <summary>
        /// Null slots are skipped, so lookups for rows missing from the view fail instead of
        /// mapping to null.
        /// </summary>
        private static IReadOnlyDictionary<DataRowView, int> MapRowsToParticipants(DataRowView[] rowViewByParticipantIndex)
        {
            Dictionary<DataRowView, int> participantIndexByRowView = new(rowViewByParticipantIndex.Length);

            for (int participantIndex = 0; participantIndex < rowViewByParticipantIndex.Length; participantIndex++)
            {
                DataRowView rowView = rowViewByParticipantIndex[participantIndex];

                if (rowView != null)
                {
                    participantIndexByRowView[rowView] = participantIndex;
                }
            }

            return participantIndexByRowView;
        }

        private void UpdateFillerColumnWidth()
        {
            // The filler fills the viewport width that the other columns leave free.
            // The filler column's actual width is measured, not derived.
            if (_fillerColumn == null)
            {
                return;
            }

            ScrollViewer scrollViewer = GetGridScrollViewer();

            if (scrollViewer == null || scrollViewer.ExtentWidth <= 0.0)
            {
                return;
            }

            // The extent minus the filler's measured width is the width used by all other columns.
            // Example: extent 900 with filler 100 gives 800. A viewport of 1000 then gives a
            // target of 1000 - 800 - 1 = 199, and columns wider than the viewport give 0.
            double fillerExtent = scrollViewer.ExtentWidth - _fillerColumn.ActualWidth;

            double targetWidth = Math.Max(0.0, 
                                          scrollViewer.ViewportWidth 
                                          - fillerExtent 
                                          - FillerRoundingAllowance);

            DataGridLength currentWidth = _fillerColumn.Width;

            // Differences under half a pixel are ignored, so setting the width cannot start a
            // layout loop.
            if (currentWidth.IsAbsolute && Math.Abs(currentWidth.Value - targetWidth) < 0.5)
            {
                return;
            }

            _fillerColumn.Width = new(targetWidth);
        }

        /// <summary>
        /// Builds an inert column: an empty header and empty cells painted with the default
        /// background, no border, and no resizing, reordering or sorting.
        /// </summary>
        private DataGridTemplateColumn CreateFillerColumn()
        {
            DataTemplate emptyCellTemplate = new();

            FrameworkElementFactory emptyCellContent 
                = new(typeof(Border));
            emptyCellContent.SetResourceReference(Border.BackgroundProperty, "DefaultBackgroundBrush");
            emptyCellTemplate.VisualTree = emptyCellContent;

            // Header and cell templates override the grid-wide styles.
            ControlTemplate emptyHeaderTemplate = new(typeof(DataGridColumnHeader));

            FrameworkElementFactory emptyHeaderContent = new(typeof(Border));
            emptyHeaderContent.SetResourceReference(Border.BackgroundProperty, "DefaultBackgroundBrush");
            emptyHeaderTemplate.VisualTree = emptyHeaderContent;

            Style emptyHeaderStyle = new(typeof(DataGridColumnHeader));
            emptyHeaderStyle.Setters.Add(new Setter(Control.TemplateProperty, emptyHeaderTemplate));

            Style emptyCellStyle = new(typeof(DataGridCell));
            emptyCellStyle.Setters.Add(new Setter(Control.BorderThicknessProperty, new Thickness(0)));

            return new()
            {
                Width = new(0),
                CellTemplate = emptyCellTemplate,
                HeaderStyle = emptyHeaderStyle,
                CellStyle = emptyCellStyle,
                IsReadOnly = true,
                CanUserResize = false,
                CanUserReorder = false,
                CanUserSort = false
            };
        }

        #endregion Populate

        #region Cell Selection

        private void OnGridPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape during a resize drag cancels it and goes no further.
            if (e.Key == Key.Escape && IsResizeDragActive())
            {
                _cancelResizeDrag?.Invoke();
                e.Handled = true;
                return;
            }

            _cellClickLadder.Reset();

            // Ctrl+A selects text inside a text cell only; anywhere else in the
            // grid it is swallowed.
            if (e.Key == Key.A
                && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                && Keyboard.FocusedElement is not TextBox)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A button release also ends any column-header drag and commits the selection.
        /// </summary>
        private void OnGridPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            _cellClickLadder.HandleMouseUp(e);
            EndColumnHeaderDrag();
        }

        private void OnGridIsKeyboardFocusWithinChanged(object sender,
                                                        DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue)
            {
                _cellClickLadder.Reset();
            }
        }

        /// <summary>
        /// Each newly realised row is left-aligned and labelled. Once any column has been painted,
        /// its cells are painted or cleared to match the current selection.
        /// </summary>
        private void OnGridLoadingRow(object sender, DataGridRowEventArgs e)
        {
            e.Row.HorizontalAlignment = HorizontalAlignment.Left;

            e.Row.Header = BuildRowHeader(e.Row.Item);

            if (_hasPaintedAnyColumn)
            {
                PaintColumnSelectionInRow(e.Row);
            }
        }

        /// <summary>
        /// Question rows show their labelled question name. Participant rows show a caption built
        /// from the survey data, and items that cannot be mapped get no header.
        /// </summary>
        private String BuildRowHeader(Object item)
        {
            if (item is SurveyQuestionRow questionRow)
            {
                return questionRow.LabelledQuestionColumnName;
            }

            if (item is DataRowView rowView
                && _participantIndexByRowView.TryGetValue(rowView, out int participantIndex))
            {
                return SurveyRowHeaderCaption.ForParticipant(_viewModel.SurveyData,
                                                             _nameColumnIndex,
                                                             participantIndex);
            }

            return null;
        }

        /// <summary>
        /// Cells of selected columns get the selection background. All others have their background
        /// cleared, which removes colouring left on a reused row.
        /// </summary>
        private void PaintColumnSelectionInRow(DataGridRow row)
        {
            foreach (DataGridCell cell in SurveyRowGeometry.GetRealisedCells(row))
            {
                if (_rowGeometry.TryGetColumnKey(cell.Column, out int columnKey)
                    && _columnSelection.Contains(columnKey))
                {
                    cell.SetResourceReference(Control.BackgroundProperty, SelectedColumnCellBackgroundKey);
                }
                else
                {
                    cell.ClearValue(Control.BackgroundProperty);
                }
            }
        }

        /// <summary>
        /// Selects the row first, then lets the click ladder handle the press on the text box.
        /// </summary>
        internal void HandleCellClick(DataGridRow row, TextBox cell, MouseButtonEventArgs e)
        {
            SelectRowOfCell(row);
            _cellClickLadder.HandleCellMouseDown(cell, e);
        }

        /// <summary>
        /// Changes caused by this viewer's own clearing or highlighting are ignored. A new source
        /// clears the previous cell's selection, and publishing is coalesced onto the dispatcher.
        /// </summary>
        internal void NotifyCellSelectionChanged(TextBox source)
        {
            if (_isClearingCellHighlight)
            {
                return;
            }

            if (_isDisplayingQuotationHighlight)
            {
                return;
            }

            if (!ReferenceEquals(source, _selectionSource))
            {
                ClearCellHighlight(_selectionSource);
            }

            _selectionSource = source;

            SchedulePublishSelection();
        }

        /// <summary>
        /// Like ClearCellSelection, but marks the change as self-made so NotifyCellSelectionChanged
        /// ignores it.
        /// </summary>
        private void ClearCellHighlight(TextBox textBox)
        {
            if (textBox == null || textBox.SelectionLength == 0)
            {
                return;
            }

            _isClearingCellHighlight = true;

            try
            {
                textBox.Select(textBox.SelectionStart, length: 0);
            }
            finally
            {
                _isClearingCellHighlight = false;
            }
        }

        #endregion Cell Selection

        #region Column Selection

        /// <summary>
        /// Registered as "IsColumnSelected". PaintColumn sets it on both the column and its header.
        /// </summary>
        public static readonly DependencyProperty IsColumnSelectedProperty =
            DependencyProperty.RegisterAttached(nameof(IsColumnSelectedProperty).Replace("Property", string.Empty),
                                                typeof(bool), typeof(SurveyDocumentViewer),
                                                new FrameworkPropertyMetadata(false));

        /// <summary>
        /// A null target reads as false, and setting on null does nothing.
        /// </summary>
        public static bool GetIsColumnSelected(DependencyObject column) => column != null && (bool)column.GetValue(IsColumnSelectedProperty);

        public static void SetIsColumnSelected(DependencyObject column, bool value)
        {
            column?.SetValue(IsColumnSelectedProperty, value);
        }

        /// <summary>
        /// Keys of all selectable columns, arranged by the user's display order.
        /// </summary>
        private IReadOnlyList<int> BuildSelectableColumnKeys()
        {
            // Visible columns are taken in DisplayIndex order. Columns without a key in the row
            // geometry are skipped.
            List<int> columnKeys = new(grid.Columns.Count);

            foreach (DataGridColumn column in grid.Columns.OrderBy(column => column.DisplayIndex))
            {
                if (column.Visibility == Visibility.Visible
                    && _rowGeometry.TryGetColumnKey(column, out int columnKey))
                {
                    columnKeys.Add(columnKey);
                }
            }

            return columnKeys;
        }

        /// <summary>
        /// Maps a key to the column array of the current orientation. Out-of-range keys give null.
        /// </summary>
        private DataGridColumn ColumnForKey(int columnKey)
        {
            DataGridColumn[] columnByKey = _orientation == SurveyOrientation.Normal
                                               ? _columnByQuestionIndex
                                               : _columnByParticipantIndex;

            return columnKey >= 0 && columnKey < columnByKey.Length
                   ? columnByKey[columnKey]
                   : null;
        }

        /// <summary>
        /// Walks up from the clicked element. Reaching a Thumb (the header's resize grip) returns
        /// null, so resizing a column does not select it.
        /// </summary>
        private static DataGridColumnHeader FindClickedColumnHeader(DependencyObject source)
        {
            for (DependencyObject current = source; current != null; current = VisualTreeHelper.GetParent(current))
            {
                if (current is Thumb)
                {
                    return null;
                }

                if (current is DataGridColumnHeader header)
                {
                    return header;
                }
            }

            return null;
        }

        /// <summary>
        /// Starts a new selection from the modifier gesture. A drag only begins when the clicked
        /// column ends up selected, so Ctrl-clicking a selected column off does not start one. Row
        /// selection is cleared so the two kinds do not mix.
        /// </summary>
        private void SelectColumnFromHeader(DataGridColumnHeader header)
        {
            if (!_rowGeometry.TryGetColumnKey(header.Column, out int columnKey))
            {
                return;
            }

            _columnSelection = SurveyColumnSelectionRule.Begin(_columnSelection,
                                                                BuildSelectableColumnKeys(),
                                                                columnKey,
                                                                ReadColumnGesture());

            _isColumnHeaderDragActive = _columnSelection.Contains(columnKey);
            _draggedColumnKey = columnKey;

            grid.UnselectAll();
            ApplyColumnSelection();
        }

        /// <summary>
        /// While the button is held, the selection grows to each new header under the pointer.
        /// Releasing the button outside the grid is noticed here and ends the drag.
        /// </summary>
        private void OnGridPreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_isColumnHeaderDragActive)
            {
                return;
            }

            if (e.LeftButton != MouseButtonState.Pressed)
            {
                EndColumnHeaderDrag();
                return;
            }

            DataGridColumnHeader header = FindColumnHeaderUnder(e.GetPosition(grid));

            if (header is null || !_rowGeometry.TryGetColumnKey(header.Column, out int columnKey))
            {
                return;
            }

            if (columnKey == _draggedColumnKey)
            {
                return;
            }

            _draggedColumnKey = columnKey;

            _columnSelection = SurveyColumnSelectionRule.ExtendTo(_columnSelection,
                                                                   BuildSelectableColumnKeys(),
                                                                   columnKey);
            ApplyColumnSelection();
        }

        /// <summary>
        /// Commit finalises the selection built during the gesture.
        /// </summary>
        private void EndColumnHeaderDrag()
        {
            _isColumnHeaderDragActive = false;
            _draggedColumnKey = -1;

            _columnSelection = SurveyColumnSelectionRule.Commit(_columnSelection);
        }

        /// <summary>
        /// Hit-tests at the header's mid height, with only the pointer's X position kept, so a
        /// pointer below the headers still finds its column's header.
        /// </summary>
        private DataGridColumnHeader FindColumnHeaderUnder(Point point)
        {
            double headerHeight = _rowGeometry.GetColumnHeaderHeight();

            // Only the column axis is examined, so a point past the last row
            // still reports its column rather than falling through to nothing.
            Point hit = headerHeight > 0.0
                            ? new(point.X, headerHeight / 2.0)
                            : point;

            HitTestResult hitResult = VisualTreeHelper.HitTest(grid, hit);

            return hitResult != null
                       ? FindClickedColumnHeader(hitResult.VisualHit)
                       : null;
        }

        /// <summary>
        /// Ctrl adds Toggle and Shift adds Extend. Both together give both flags.
        /// </summary>
        private static SurveyColumnGesture ReadColumnGesture()
        {
            SurveyColumnGesture gesture = SurveyColumnGesture.None;

            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                gesture |= SurveyColumnGesture.Toggle;
            }

            if ((Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                gesture |= SurveyColumnGesture.Extend;
            }

            return gesture;
        }

        /// <summary>
        /// Returns early only when nothing is selected and nothing is painted.
        /// </summary>
        private void ClearColumnSelection()
        {
            if (_columnSelection.IsEmpty
                && _paintedColumnKeys.Count == 0)
            {
                return;
            }

            _columnSelection = SurveyColumnSelection.Empty;
            ApplyColumnSelection();
        }

        private void ApplyColumnSelection()
        {
            HashSet<int> selectedColumnKeys = _columnSelection.ToSet();

            // Without a measured grid only the column and header flags change. Cells are repainted
            // later by LoadingRow or ReapplyColumnSelection.
            SurveyRowGeometry.RealisedRows realisedRows
                = _isGridMeasurable ? _rowGeometry.GetRealisedRows() : null;

            // Un-painting first keeps a shift extension from painting a column
            // and un-painting it in the same pass.
            foreach (int paintedColumnKey in _paintedColumnKeys)
            {
                if (!selectedColumnKeys.Contains(paintedColumnKey))
                {
                    PaintColumn(paintedColumnKey, false, realisedRows);
                }
            }

            foreach (int selectedColumnKey in selectedColumnKeys)
            {
                PaintColumn(selectedColumnKey, true, realisedRows);
            }

            // The set just applied becomes the painted set for the next comparison.
            _paintedColumnKeys = selectedColumnKeys;

            if (selectedColumnKeys.Count > 0)
            {
                _hasPaintedAnyColumn = true;
            }
        }

        /// <summary>
        /// After scrolling, newly realised rows may not be painted yet, so every painted column is
        /// painted again.
        /// </summary>
        private void ReapplyColumnSelection()
        {
            if (_paintedColumnKeys.Count == 0 || !_isGridMeasurable)
            {
                return;
            }

            SurveyRowGeometry.RealisedRows realisedRows = _rowGeometry.GetRealisedRows();

            foreach (int paintedColumnKey in _paintedColumnKeys)
            {
                PaintColumn(paintedColumnKey, true, realisedRows);
            }
        }

        /// <summary>
        /// Sets the selection flag on the column and its header, then paints or clears that
        /// column's realised cells.
        /// </summary>
        private void PaintColumn(int columnKey, bool isSelected, SurveyRowGeometry.RealisedRows realisedRows)
        {
            DataGridColumn column = ColumnForKey(columnKey);

            if (column is null)
            {
                return;
            }

            SetIsColumnSelected(column, isSelected);
            SetIsColumnSelected(_rowGeometry.GetColumnHeader(column), isSelected);

            if (realisedRows is null)
            {
                return;
            }

            foreach (DataGridRow row in realisedRows.Rows)
            {
                if (realisedRows.TryGetCell(row, column, out DataGridCell cell))
                {
                    if (isSelected)
                    {
                        cell.SetResourceReference(Control.BackgroundProperty, SelectedColumnCellBackgroundKey);
                    }
                    else
                    {
                        cell.ClearValue(Control.BackgroundProperty);
                    }
                }
            }
        }

        /// <summary>
        /// Removes columns that filtering hid or made unselectable, then repaints.
        /// </summary>
        private void ClearColumnSelectionOfHiddenColumns()
        {
            if (_columnSelection.IsEmpty)
            {
                return;
            }

            _columnSelection = SurveyColumnSelectionRule.RetainSelectable(_columnSelection,
                                                                           BuildSelectableColumnKeys());
            ApplyColumnSelection();
        }

        #endregion Column Selection

        /// <summary>
        /// Any press in the grid clears the host's annotation selection. A header press selects a
        /// column, and any other press clears the column selection.
        /// </summary>
        private void OnGridPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DocumentViewerHost?.AnnotationManager?.SelectedAnnotationGroups.Clear();

            DataGridColumnHeader clickedColumnHeader 
                = FindClickedColumnHeader(e.OriginalSource as DependencyObject);

            if (clickedColumnHeader != null)
            {
                SelectColumnFromHeader(clickedColumnHeader);
            }
            else
            {
                ClearColumnSelection();
            }

            TextBox clickedTextBox
                = FindVisualParent<TextBox>(e.OriginalSource as DependencyObject);

            // A press outside every text box removes focus from the cell being edited.
            if (clickedTextBox == null)
            {
                DeactivateFocusedCell();
            }

            // A press in the current source cell leaves the reported selection alone. Otherwise
            // the new text box, or null, becomes the source.
            if (ReferenceEquals(clickedTextBox, _selectionSource))
            {
                return;
            }

            NotifyCellSelectionChanged(clickedTextBox);
        }

        /// <summary>
        /// Clears keyboard focus only when the focused text box belongs to this viewer, never one
        /// elsewhere in the window.
        /// </summary>
        private void DeactivateFocusedCell()
        {
            if (Keyboard.FocusedElement is not TextBox focusedCell)
            {
                return;
            }

            if (!ReferenceEquals(FindVisualParent<SurveyDocumentViewer>(focusedCell), this))
            {
                return;
            }

            Keyboard.ClearFocus();
            _cellClickLadder.Reset();
        }

        /// <summary>
        /// Only one publish is queued. It runs at background priority and reads _selectionSource at
        /// that time, so rapid changes publish the latest state once.
        /// </summary>
        private void SchedulePublishSelection()
        {
            if (_isSelectionPublishPending)
            {
                return;
            }

            _isSelectionPublishPending = true;

            // Publishing after the pointer handling has completed keeps any
            // resulting layout change out of the middle of it.
            Dispatcher.InvokeAsync(() =>
            {
                _isSelectionPublishPending = false;
                PublishSelection();
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// Sends the current selection, or null when it names no location, to the document logic.
        /// The flag is held during the call so the echoed selection does not re-highlight.
        /// </summary>
        private void PublishSelection()
        {
            DocumentBusinessLogic documentBusinessLogic 
                = DocumentViewerHost?.DocumentBusinessLogic;

            if (documentBusinessLogic == null)
            {
                return;
            }

            _isPublishingSelection = true;

            try
            {
                documentBusinessLogic.SelectFreeLocation(GetSelectionLocation(_selectionSource));
            }
            finally
            {
                _isPublishingSelection = false;
            }
        }

        /// <summary>
        /// A selection yields a location only when the text box sits in a data cell of codable
        /// presentation with a known participant and question address, and the mapper accepts the
        /// range.
        /// </summary>
        private SurveyLocation GetSelectionLocation(TextBox textBox)
        {
            if (textBox == null)
            {
                return null;
            }

            DataGridCell cell = FindVisualParent<DataGridCell>(textBox);

            if (cell == null)
            {
                return null;
            }

            // Only cells whose presentation is codable name a location.
            if (!SurveyCellPresentationRule.IsCodable(SurveyCellColumn.GetPresentation(cell)))
            {
                return null;
            }

            if (!_rowGeometry.TryGetAddress(cell, out int participantIndex, out int questionIndex))
            {
                return null;
            }

            return SurveySelectionMapper.TryCreateSurveyLocation(participantIndex,
                                                                 questionIndex,
                                                                 textBox.Text,
                                                                 textBox.SelectionStart,
                                                                 textBox.SelectionLength,
                                                                 out SurveyLocation location)
                   ? location
                   : null;
        }

        #region Annotation Context Menu

        /// <summary>
        /// Deferred to background priority, so the menu opens after the current input handling
        /// finishes.
        /// </summary>
        internal void ShowCellContextMenu()
        {
            Dispatcher.InvokeAsync(OpenCellContextMenu, DispatcherPriority.Background);
        }

        /// <summary>
        /// No menu opens without document logic, without selected selection or quotation groups, or
        /// when the logic returns no menu.
        /// </summary>
        private void OpenCellContextMenu()
        {
            DocumentBusinessLogic logic = DocumentViewerHost?.DocumentBusinessLogic;

            if (logic == null)
            {
                return;
            }

            IEnumerable<AnnotationGroup> annotations = GetSelectedAnnotationGroups();
            
            if (!annotations.Any())
            {
                return;
            }

            ContextMenu menu = logic.GetContextMenu(annotations, asSubMenu: false);

            if (menu == null)
            {
                return;
            }

            menu.PlacementTarget = grid;
            menu.IsOpen = true;
        }

        /// <summary>
        /// Reads the host's annotation manager directly, so a host must be attached. Only selection
        /// and quotation groups are kept, with duplicates removed.
        /// </summary>
        private IEnumerable<AnnotationGroup> GetSelectedAnnotationGroups()
        {
            HashSet<AnnotationGroup> annotations = new();

            AnnotationManager annotationManager = DocumentViewerHost.AnnotationManager;

            if (annotationManager.SelectedAnnotationGroups.Count > 0)
            {
                foreach (AnnotationGroup currentSelectedAnnotationGrouop in annotationManager.SelectedAnnotationGroups)
                {
                    if (currentSelectedAnnotationGrouop is SelectionAnnotationGroup 
                        || currentSelectedAnnotationGrouop is RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations.QuotationAnnotationGroup)
                    {
                        annotations.Add(currentSelectedAnnotationGrouop);
                    }
                }
            }

            return annotations;
        }

        /// <summary>
        /// Anchor is Rect.Empty unless the cell is realised and measurable. Note that the vertical
        /// offset is passed before the horizontal one here.
        /// </summary>
        internal bool TryGetCellAnchorRect(SurveyLocation location, out Rect anchor)
        {
            anchor = Rect.Empty;

            if (location == null || !_isGridMeasurable)
            {
                return false;
            }

            if (!_rowGeometry.GetRealisedRows().TryGetCell(location, out DataGridCell cell))
            {
                return false;
            }

            ScrollViewer scrollViewer = GetGridScrollViewer();

            return SurveyRowGeometry.TryGetCellAnchorRect(cell,
                                                          _rowGeometry.GetScrollContentPresenter(),
                                                          scrollViewer?.VerticalOffset ?? 0.0,
                                                          scrollViewer?.HorizontalOffset ?? 0.0,
                                                          DocumentViewerHost?.ZoomFactor ?? 1.0,
                                                          out anchor);
        }

        #endregion Annotation Context Menu

        #region Visual Tree

        /// <summary>
        /// Includes the element itself and walks visual parents only, so elements outside the
        /// visual tree find nothing beyond themselves.
        /// </summary>
        private static T FindVisualParent<T>(DependencyObject element) where T : DependencyObject
        {
            for (DependencyObject current = element; current != null; current = VisualTreeHelper.GetParent(current))
            {
                if (current is T typed)
                {
                    return typed;
                }
            }

            return default;
        }

        #endregion Visual Tree

        #region API

        /// <summary>
        /// Counts every table column, the name column included.
        /// </summary>
        internal int QuestionCount => _viewModel?.SurveyData?.Columns.Count ?? 0;

        /// <summary>
        /// Out-of-range indices, a missing table and null or DBNull values all give an empty
        /// string.
        /// </summary>
        internal string GetAnswerText(int row, int column)
        {
            DataTable data = _viewModel.SurveyData;

            if (data == null)
            {
                return string.Empty;
            }

            if (row < 0 || row >= data.Rows.Count)
            {
                return string.Empty;
            }

            if (column < 0 || column >= data.Columns.Count)
            {
                return string.Empty;
            }

            object value = data.Rows[row][column];

            return value is null || value is DBNull
                   ? string.Empty
                   : value.ToString();
        }

        private ScrollViewer GetGridScrollViewer()
        {
            return _gridScrollViewer ??= FindVisualChild<ScrollViewer>(grid);
        }

        /// <summary>
        /// Depth-first, returning the first match in child order, which for the grid is its own
        /// scroll viewer before any nested ones.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject d) where T : DependencyObject
        {
            int childCount = VisualTreeHelper.GetChildrenCount(d);

            for (int i = 0; i < childCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(d, i);

                if (child is T typed)
                {
                    return typed;
                }

                if (FindVisualChild<T>(child) is T nested)
                {
                    return nested;
                }
            }

            return null;
        }

        /// <summary>
        /// Host offsets are in document units, so they are multiplied by the zoom. Example: offset
        /// 100 at zoom 1.5 scrolls the grid to 150. Nothing moves during a resize drag.
        /// </summary>
        private void OnScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
        {
            if (!e.HasVerticalScrollOffsetChanged
                && !e.HasHorizontalScrollOffsetChanged)
            {
                return;
            }

            if (IsResizeDragActive())
            {
                return;
            }

            _isUpdatingScrollPosition = true;

            try
            {
                double zoomFactor = e.ZoomFactor;

                ScrollViewer gridScrollViewer = GetGridScrollViewer();

                if (e.HasVerticalScrollOffsetChanged)
                {
                    gridScrollViewer?.ScrollToVerticalOffset(e.NewVerticalScrollOffset * zoomFactor);
                }

                if (e.HasHorizontalScrollOffsetChanged)
                {
                    gridScrollViewer?.ScrollToHorizontalOffset(e.NewHorizontalScrollOffset * zoomFactor);
                }
            }
            finally
            {
                _isUpdatingScrollPosition = false;
            }
        }

        /// <summary>
        /// Width and font changes move every cell, so a discarding correction follows.
        /// </summary>
        private void OnZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
        {
            ApplyZoom(e.NewZoomFactor);
            RequestMarginCorrection(true);
        }

        /// <summary>
        /// Every column except the filler, and the row header, get 150 × zoom, and both font sizes
        /// get 12 × zoom. Example: zoom 1.25 gives width 187.5 and font 15.
        /// </summary>
        private void ApplyZoom(double zoom)
        {
            const double BaseColumnWidth = 150.0;

            DataGridLength dataGridLength = new(BaseColumnWidth * zoom);

            foreach (DataGridColumn column in grid.Columns)
            {
                if (column != _fillerColumn)
                {
                    DataGridLength currentWidth = column.Width;

                    if (!currentWidth.IsAbsolute || currentWidth.Value != dataGridLength.Value)
                    {
                        column.Width = dataGridLength;
                    }
                }
            }

            const double rowHeaderWidth = BaseColumnWidth * 1.0;
            double rowHeaderWidthAtZoom = rowHeaderWidth * zoom;

            if (grid.RowHeaderWidth != rowHeaderWidthAtZoom)
            {
                grid.RowHeaderWidth = rowHeaderWidthAtZoom;
            }

            const double BaseCellFontSize = 12;
            const double BaseHeaderFontSize = 12;
            ScaledCellFontSize = BaseCellFontSize * zoom;
            ScaledHeaderFontSize = BaseHeaderFontSize * zoom;

            // The loop above overwrote the widened column, so the key is reset to make the next
            // call widen it again.
            _widenedParticipantColumnKey = -1;
            UpdateSingleParticipantColumnWidth(zoom);
        }

        /// <summary>
        /// Widens the single visible participant's column to 450 × zoom and returns the previously
        /// widened one to 150 × zoom. An unchanged target does nothing.
        /// </summary>
        private void UpdateSingleParticipantColumnWidth(double zoom)
        {
            const double SingleParticipantColumnWidth = 450.0;

            int participantIndex = SurveySingleParticipantMode.IsShowingSingleParticipantColumn(IsTransposed,
                                                                                                 _filterState.VisibleParticipantCount)
                                       ? FirstShownParticipant()
                                       : -1;

            if (participantIndex == _widenedParticipantColumnKey)
            {
                return;
            }

            SetParticipantColumnWidth(_widenedParticipantColumnKey, 150.0 * zoom);
            SetParticipantColumnWidth(participantIndex, SingleParticipantColumnWidth * zoom);
            _widenedParticipantColumnKey = participantIndex;
        }

        /// <summary>
        /// Ignores -1 and indices outside the participant columns, which covers Normal orientation.
        /// </summary>
        private void SetParticipantColumnWidth(int participantIndex, double width)
        {
            if (participantIndex < 0 || participantIndex >= _columnByParticipantIndex.Length)
            {
                return;
            }

            DataGridColumn column = _columnByParticipantIndex[participantIndex];

            if (column != null)
            {
                column.Width = new(width);
            }
        }

        /// <summary>
        /// Wheel input goes to the host's scrolling and zooming rather than the grid. During a
        /// resize drag it is swallowed.
        /// </summary>
        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            if (IsResizeDragActive())
            {
                e.Handled = true;
                return;
            }

            if (DocumentViewerHost == null)
            {
                return;
            }

            DocumentViewerHost.ForwardOnMouseWheel(this, e);
            e.Handled = true;
        }

        private void OnGridScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Scroll events from nested viewers, such as cell text boxes, are ignored.
            if (!ReferenceEquals(e.OriginalSource, GetGridScrollViewer()))
            {
                return;
            }

            if (e.VerticalChange != 0 || e.HorizontalChange != 0)
            {
                _cellClickLadder.Reset();
            }

            // Scrolling can realise new rows and cells, so the highlight and column painting are
            // reapplied. A bounds refresh is queued only for vertical or extent changes.
            ReapplyQuotationHighlight();
            ReapplyColumnSelection();

            if (e.VerticalChange != 0 || e.ExtentHeightChange != 0)
            {
                InvalidateAnnotationBounds(discardUnresolved: false);
            }

            double zoomFactor = DocumentViewerHost?.ZoomFactor ?? 1.0;

            // Extents are stored in document units. Example: an extent width of 3000 at zoom 2
            // gives 1500.
            double verticalCoordinateExtent = e.ExtentWidth / zoomFactor;
            double horizontalCoordinateExtent = e.ExtentHeight / zoomFactor;

            if (_gridExtentWidth != verticalCoordinateExtent
                || _gridExtentHeight != horizontalCoordinateExtent)
            {
                _gridExtentWidth = verticalCoordinateExtent;
                _gridExtentHeight = horizontalCoordinateExtent;

                OnPropertyChanged(nameof(DocumentExtent));
            }

            UpdateFillerColumnWidth();

            // A scroll started by the host is not echoed back to it.
            if (_isUpdatingScrollPosition || DocumentViewerHost is null)
            {
                return;
            }

            RENVETIX.ElsaTia.UI.Documents.Internals.ScrollAndZoomManager scrollAndZoomManager = DocumentViewerHost.ScrollAndZoomManager;

            // Offsets divided by the zoom are pushed to the host only when they differ by more
            // than half a unit, which keeps the two sides from chasing rounding differences.
            if (e.VerticalChange != 0
                && Math.Abs(scrollAndZoomManager.VerticalOffset 
                            - e.VerticalOffset / zoomFactor) > 0.5)
            {
                scrollAndZoomManager.SetVerticalOffset(e.VerticalOffset / zoomFactor);
            }

            if (e.HorizontalChange != 0
                && Math.Abs(scrollAndZoomManager.HorizontalOffset 
                            - e.HorizontalOffset / zoomFactor) > 0.5)
            {
                scrollAndZoomManager.SetHorizontalOffset(e.HorizontalOffset / zoomFactor);
            }
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Detaching before attaching keeps repeated Loaded events from adding the handler
            // twice.
            grid.LayoutUpdated -= OnGridGeometryLayoutUpdated;
            grid.LayoutUpdated += OnGridGeometryLayoutUpdated;
        }

        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            grid.LayoutUpdated -= OnGridGeometryLayoutUpdated;
            // Forgets the cached scroll viewer so the next lookup searches the visual tree again.
            _gridScrollViewer = null;
        }

        #endregion API
    }
}
