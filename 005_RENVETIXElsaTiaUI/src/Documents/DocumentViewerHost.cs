using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Margin;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Documents
{
	/// <summary>
	/// The primary content that shows one document: the document viewer with the overlay for
	/// selections on top of it, the margin with the annotations beside it, and optional content left
	/// and right of them. It owns the annotation manager and the scroll and zoom manager, loads the
	/// document into viewer, margin and business logic, and forwards the changes of its parts as
	/// events to the business logic.
	/// </summary>
	public class DocumentViewerHost : PrimaryContentControl, IAnnotationManagerHost, IDocumentMarginHost
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Whether the margin shows a trash can that annotations can be dropped on.
		/// </summary>
		public static readonly ApplicationSetting<bool> ShowTrashCanSetting = new ApplicationSetting<bool>("DocumentViewerHost.ShowTrashCan".NlsNeutral());

		/// <summary>
		/// The factory that creates the contexts of annotation refreshes and layouts, unless a host has its own.
		/// </summary>
		public static IAnnotationRefreshAndLayoutContextFactory DefaultAnnotationRefreshAndLayoutContextFactory { get; set; }

		#region Dependency properties

		public static readonly DependencyProperty DocumentViewerProperty = DependencyProperty.Register(nameof(DocumentViewer), typeof(IDocumentViewer), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).OnDocumentViewerChanged((IDocumentViewer)e.OldValue, (IDocumentViewer)e.NewValue)));

		public static readonly DependencyProperty SecondaryDocumentViewerProperty = DependencyProperty.Register(nameof(SecondaryDocumentViewer), typeof(IBasicDocumentViewer), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).OnSecondaryDocumentViewerChanged((IBasicDocumentViewer)e.NewValue)));

		public static readonly DependencyProperty DocumentMarginProperty = DependencyProperty.Register(nameof(DocumentMargin), typeof(IDocumentMargin), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).OnDocumentMarginChanged((IDocumentMargin)e.OldValue, (IDocumentMargin)e.NewValue)));

		public static readonly DependencyProperty DocumentOverlayProperty = DependencyProperty.Register(nameof(DocumentOverlay), typeof(DocumentOverlay), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).OnDocumentOverlayChanged((DocumentOverlay)e.OldValue, (DocumentOverlay)e.NewValue)));

		public static readonly DependencyProperty DocumentOverlayOpacityProperty = DependencyProperty.Register(nameof(DocumentOverlayOpacity), typeof(double), typeof(DocumentViewerHost),
			new PropertyMetadata(1.0, (d, e) => ((DocumentViewerHost)d).UpdateOverlayOpacity()));

		public static readonly DependencyProperty ScrollAndZoomManagerProperty = DependencyProperty.Register(nameof(ScrollAndZoomManager), typeof(ScrollAndZoomManager), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).OnScrollAndZoomManagerChanged((ScrollAndZoomManager)e.OldValue, (ScrollAndZoomManager)e.NewValue)));

		public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(nameof(Source), typeof(Source), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).OnSourceChanged((Source)e.OldValue, (Source)e.NewValue)));

		public static readonly DependencyProperty LeftSupplementaryContentProperty = DependencyProperty.Register(nameof(LeftSupplementaryContent), typeof(object), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).LeftPresenter.Content = e.NewValue));

		public static readonly DependencyProperty RightSupplementaryContentProperty = DependencyProperty.Register(nameof(RightSupplementaryContent), typeof(object), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).RightPresenter.Content = e.NewValue));

		public static readonly DependencyProperty LeftSupplementaryContentWidthProperty = DependencyProperty.Register(nameof(LeftSupplementaryContentWidth), typeof(double), typeof(DocumentViewerHost),
			new PropertyMetadata(0.0, (d, e) => ((DocumentViewerHost)d).UpdateLeftColumn()));

		public static readonly DependencyProperty LeftSupplementaryContentColumnTypeProperty = DependencyProperty.Register(nameof(LeftSupplementaryContentColumnType), typeof(GridUnitType), typeof(DocumentViewerHost),
			new PropertyMetadata(GridUnitType.Auto, (d, e) => ((DocumentViewerHost)d).UpdateLeftColumn()));

		public static readonly DependencyProperty LeftSupplementaryContentSplitterVisibilityProperty = DependencyProperty.Register(nameof(LeftSupplementaryContentSplitterVisibility), typeof(Visibility), typeof(DocumentViewerHost),
			new PropertyMetadata(Visibility.Collapsed, (d, e) => ((DocumentViewerHost)d).LeftSplitter.Visibility = (Visibility)e.NewValue));

		public static readonly DependencyProperty RightSupplementaryContentWidthProperty = DependencyProperty.Register(nameof(RightSupplementaryContentWidth), typeof(double), typeof(DocumentViewerHost),
			new PropertyMetadata(0.0, (d, e) => ((DocumentViewerHost)d).UpdateRightColumn()));

		public static readonly DependencyProperty RightSupplementaryContentColumnTypeProperty = DependencyProperty.Register(nameof(RightSupplementaryContentColumnType), typeof(GridUnitType), typeof(DocumentViewerHost),
			new PropertyMetadata(GridUnitType.Star, (d, e) => ((DocumentViewerHost)d).UpdateRightColumn()));

		public static readonly DependencyProperty RightSupplementaryContentSplitterVisibilityProperty = DependencyProperty.Register(nameof(RightSupplementaryContentSplitterVisibility), typeof(Visibility), typeof(DocumentViewerHost),
			new PropertyMetadata(Visibility.Collapsed, (d, e) => ((DocumentViewerHost)d).RightSplitter.Visibility = (Visibility)e.NewValue));

		public static readonly DependencyProperty FilterContentProperty = DependencyProperty.Register(nameof(FilterContent), typeof(object), typeof(DocumentViewerHost),
			new PropertyMetadata(null, (d, e) => ((DocumentViewerHost)d).FilterPresenter.Content = e.NewValue));

		#endregion

		#region Fields

		private readonly Grid LayoutRoot = new Grid();
		private readonly ContentPresenter FilterPresenter = new ContentPresenter();
		private readonly ContentPresenter LeftPresenter = new ContentPresenter();
		private readonly ColumnDefinition LeftColumn = new ColumnDefinition { Width = GridLength.Auto };
		private readonly GridSplitter LeftSplitter = new GridSplitter { Width = 5, HorizontalAlignment = HorizontalAlignment.Stretch, Visibility = Visibility.Collapsed };
		private readonly Grid ViewerArea = new Grid { ClipToBounds = true };
		private readonly ContentPresenter MarginPresenter = new ContentPresenter();
		private readonly GridSplitter RightSplitter = new GridSplitter { Width = 5, HorizontalAlignment = HorizontalAlignment.Stretch, Visibility = Visibility.Collapsed };
		private readonly ContentPresenter RightPresenter = new ContentPresenter();
		private readonly ColumnDefinition RightColumn = new ColumnDefinition { Width = new GridLength(0) };

		private double LastHorizontalScrollOffset;
		private double LastVerticalScrollOffset;
		private double LastZoomFactor = 1.0;
		private Size LastScrollExtent = Size.Empty;
		private bool _CanPerformAnnotationServices;
		private Action StartupTimerCompleteAction;
		private InputBindingCollection _SecondaryInputBindings;

		#endregion

		#region Construction

		/// <summary>
		/// A host for documents of <paramref name="session"/>. Viewer, margin, overlay and business
		/// logic are set by the service that opens the document.
		/// </summary>
		public DocumentViewerHost(ProjectUiSession session) : base(session)
		{
			Contract.RequiresNotNull(session, nameof(session));

			PerformanceMonitor = new PerformanceMonitor(Dispatcher);
			AnnotationManager = new AnnotationManager(this);
			AnnotationManager.PropertyChanged += (sender, e) => AnnotationManagerPropertyChanged?.Invoke(sender, e);
			ScrollAndZoomManager = new ScrollAndZoomManager(this);

			BuildLayout();

			IsVisibleChanged += (sender, e) => VisibilityChanged?.Invoke(this, EventArgs.Empty);
			Focusable = true;
		}

		/// <summary>
		/// Rows: filter content above the rest. Columns: left content, splitter, viewer with overlay,
		/// margin, splitter, right content.
		/// </summary>
		private void BuildLayout()
		{
			LayoutRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			LayoutRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			LayoutRoot.ColumnDefinitions.Add(LeftColumn);
			LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			LayoutRoot.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			LayoutRoot.ColumnDefinitions.Add(RightColumn);

			AddToLayout(FilterPresenter, 0, 0, 6);
			AddToLayout(LeftPresenter, 1, 0, 1);
			AddToLayout(LeftSplitter, 1, 1, 1);
			AddToLayout(ViewerArea, 1, 2, 1);
			AddToLayout(MarginPresenter, 1, 3, 1);
			AddToLayout(RightSplitter, 1, 4, 1);
			AddToLayout(RightPresenter, 1, 5, 1);

			ViewerArea.SizeChanged += (sender, e) => ScrollAndZoomManager?.InvalidateScrollInfo();

			AddVisualChild(LayoutRoot);
			AddLogicalChild(LayoutRoot);
		}

		private void AddToLayout(UIElement element, int row, int column, int columnSpan)
		{
			Grid.SetRow(element, row);
			Grid.SetColumn(element, column);
			Grid.SetColumnSpan(element, columnSpan);
			LayoutRoot.Children.Add(element);
		}

		protected override int VisualChildrenCount => 1;

		protected override Visual GetVisualChild(int index)
		{
			if (index != 0)
			{
				throw new ArgumentOutOfRangeException(nameof(index));
			}
			return LayoutRoot;
		}

		protected override Size MeasureOverride(Size constraint)
		{
			LayoutRoot.Measure(constraint);
			return LayoutRoot.DesiredSize;
		}

		protected override Size ArrangeOverride(Size arrangeBounds)
		{
			LayoutRoot.Arrange(new Rect(arrangeBounds));
			return arrangeBounds;
		}

		#endregion

		#region Parts

		/// <summary>
		/// The viewer that shows the document.
		/// </summary>
		public IDocumentViewer DocumentViewer
		{
			get => (IDocumentViewer)GetValue(DocumentViewerProperty);
			set => SetValue(DocumentViewerProperty, value);
		}

		/// <summary>
		/// A second viewer shown with the first, such as the media player of a transcript.
		/// </summary>
		public IBasicDocumentViewer SecondaryDocumentViewer
		{
			get => (IBasicDocumentViewer)GetValue(SecondaryDocumentViewerProperty);
			set => SetValue(SecondaryDocumentViewerProperty, value);
		}

		/// <summary>
		/// The margin beside the viewer that shows the annotations.
		/// </summary>
		public IDocumentMargin DocumentMargin
		{
			get => (IDocumentMargin)GetValue(DocumentMarginProperty);
			set => SetValue(DocumentMarginProperty, value);
		}

		/// <summary>
		/// The overlay on top of the viewer that shows selections and takes the mouse and keyboard input.
		/// </summary>
		public DocumentOverlay DocumentOverlay
		{
			get => (DocumentOverlay)GetValue(DocumentOverlayProperty);
			set => SetValue(DocumentOverlayProperty, value);
		}

		/// <summary>
		/// Opacity of the overlay.
		/// </summary>
		public double DocumentOverlayOpacity
		{
			get => (double)GetValue(DocumentOverlayOpacityProperty);
			set => SetValue(DocumentOverlayOpacityProperty, value);
		}

		/// <summary>
		/// Scroll offsets and zoom factor of the document.
		/// </summary>
		public ScrollAndZoomManager ScrollAndZoomManager
		{
			get => (ScrollAndZoomManager)GetValue(ScrollAndZoomManagerProperty);
			set => SetValue(ScrollAndZoomManagerProperty, value);
		}

		/// <summary>
		/// The annotations of the document, their selection and layout.
		/// </summary>
		public AnnotationManager AnnotationManager { get; }

		/// <summary>
		/// The business logic of the document type.
		/// </summary>
		public DocumentBusinessLogic DocumentBusinessLogic { get; set; }

		IAnnotationManagerBusinessLogic IAnnotationManagerHost.DocumentBusinessLogic => DocumentBusinessLogic;

		IDocumentMarginBusinessLogic IDocumentMarginHost.DocumentBusinessLogic => DocumentBusinessLogic;

		/// <summary>
		/// Caret and selection keyboard handling.
		/// </summary>
		public IInputOperationsManager InputOperationsManager { get; set; }

		/// <summary>
		/// The factory for contexts of annotation refreshes and layouts of this host; falls back to
		/// <see cref="DefaultAnnotationRefreshAndLayoutContextFactory"/>.
		/// </summary>
		public IAnnotationRefreshAndLayoutContextFactory AnnotationRefreshAndLayoutContextFactory
		{
			get => _AnnotationRefreshAndLayoutContextFactory ?? DefaultAnnotationRefreshAndLayoutContextFactory;
			set => _AnnotationRefreshAndLayoutContextFactory = value;
		}
		private IAnnotationRefreshAndLayoutContextFactory _AnnotationRefreshAndLayoutContextFactory;

		/// <summary>
		/// Measures the opening of the document; a timer that records nothing unless one is set.
		/// </summary>
		public IStartupTimer DiagnosticsTimer { get; set; } = NullStartupTimer.Default;

		/// <summary>
		/// Values that other parts (such as diagnostics) attach to this host, by key.
		/// </summary>
		public System.Collections.Concurrent.ConcurrentDictionary<object, object> CustomProperties { get; } = new System.Collections.Concurrent.ConcurrentDictionary<object, object>();

		/// <summary>
		/// Timing of the annotation services.
		/// </summary>
		public PerformanceMonitor PerformanceMonitor { get; }

		/// <summary>
		/// Whether the viewer may take the keyboard focus when it is shown.
		/// </summary>
		public bool AllowDocumentViewerToTakeFocus { get; set; } = true;

		/// <summary>
		/// Key bindings of the host; setting replaces the bindings.
		/// </summary>
		public new InputBindingCollection InputBindings
		{
			get => base.InputBindings;
			set
			{
				base.InputBindings.Clear();
				if (value != null)
				{
					base.InputBindings.AddRange(value);
				}
			}
		}

		/// <summary>
		/// Key bindings of the secondary viewer; they are added to the bindings of the host.
		/// </summary>
		public InputBindingCollection SecondaryInputBindings
		{
			get => _SecondaryInputBindings;
			set
			{
				if (_SecondaryInputBindings != null)
				{
					foreach (InputBinding binding in _SecondaryInputBindings)
					{
						base.InputBindings.Remove(binding);
					}
				}
				_SecondaryInputBindings = value;
				if (value != null)
				{
					base.InputBindings.AddRange(value);
				}
			}
		}

		#endregion

		#region Supplementary content

		/// <summary>
		/// Content above the document, such as a filter.
		/// </summary>
		public object FilterContent
		{
			get => GetValue(FilterContentProperty);
			set => SetValue(FilterContentProperty, value);
		}

		/// <summary>
		/// Content left of the document.
		/// </summary>
		public object LeftSupplementaryContent
		{
			get => GetValue(LeftSupplementaryContentProperty);
			set => SetValue(LeftSupplementaryContentProperty, value);
		}

		/// <summary>
		/// Content right of the margin, such as the search pane.
		/// </summary>
		public object RightSupplementaryContent
		{
			get => GetValue(RightSupplementaryContentProperty);
			set => SetValue(RightSupplementaryContentProperty, value);
		}

		/// <summary>
		/// Width of the left content's column, in the unit of <see cref="LeftSupplementaryContentColumnType"/>.
		/// </summary>
		public double LeftSupplementaryContentWidth
		{
			get => (double)GetValue(LeftSupplementaryContentWidthProperty);
			set => SetValue(LeftSupplementaryContentWidthProperty, value);
		}

		/// <summary>
		/// Unit of <see cref="LeftSupplementaryContentWidth"/>.
		/// </summary>
		public GridUnitType LeftSupplementaryContentColumnType
		{
			get => (GridUnitType)GetValue(LeftSupplementaryContentColumnTypeProperty);
			set => SetValue(LeftSupplementaryContentColumnTypeProperty, value);
		}

		/// <summary>
		/// Visibility of the splitter right of the left content.
		/// </summary>
		public Visibility LeftSupplementaryContentSplitterVisibility
		{
			get => (Visibility)GetValue(LeftSupplementaryContentSplitterVisibilityProperty);
			set => SetValue(LeftSupplementaryContentSplitterVisibilityProperty, value);
		}

		private void UpdateLeftColumn()
		{
			LeftColumn.Width = new GridLength(Math.Max(LeftSupplementaryContentWidth, 0), LeftSupplementaryContentColumnType);
		}

		/// <summary>
		/// Width of the right content's column, in the unit of <see cref="RightSupplementaryContentColumnType"/>.
		/// </summary>
		public double RightSupplementaryContentWidth
		{
			get => (double)GetValue(RightSupplementaryContentWidthProperty);
			set => SetValue(RightSupplementaryContentWidthProperty, value);
		}

		/// <summary>
		/// Unit of <see cref="RightSupplementaryContentWidth"/>.
		/// </summary>
		public GridUnitType RightSupplementaryContentColumnType
		{
			get => (GridUnitType)GetValue(RightSupplementaryContentColumnTypeProperty);
			set => SetValue(RightSupplementaryContentColumnTypeProperty, value);
		}

		/// <summary>
		/// Visibility of the splitter left of the right content.
		/// </summary>
		public Visibility RightSupplementaryContentSplitterVisibility
		{
			get => (Visibility)GetValue(RightSupplementaryContentSplitterVisibilityProperty);
			set => SetValue(RightSupplementaryContentSplitterVisibilityProperty, value);
		}

		private void UpdateRightColumn()
		{
			RightColumn.Width = new GridLength(Math.Max(RightSupplementaryContentWidth, 0), RightSupplementaryContentColumnType);
		}

		#endregion

		#region Document

		/// <summary>
		/// The shown source.
		/// </summary>
		public Source Source
		{
			get => (Source)GetValue(SourceProperty);
			private set => SetValue(SourceProperty, value);
		}

		/// <summary>
		/// The shown source when it is a document; null otherwise.
		/// </summary>
		public Document Document => Source as Document;

		/// <summary>
		/// Loads <paramref name="source"/> into viewer, margin, annotation manager and business logic,
		/// with the layers of the source.
		/// </summary>
		public void LoadDocument(Source source)
		{
			Contract.RequiresNotNull(source, nameof(source));
			if (DocumentViewer != null && !DocumentViewer.CanLoadDocument(source))
			{
				Log.Warn("The document viewer cannot load source {0}.", source.Id);
				return;
			}
			if (DocumentBusinessLogic != null && !DocumentBusinessLogic.CanLoadDocument(source))
			{
				Log.Warn("The business logic cannot load source {0}.", source.Id);
				return;
			}

			IReadOnlyList<Layer> layers = source.Layers.ToList();
			Source = source;

			DocumentViewer?.LoadDocument(source, layers);
			SecondaryDocumentViewer?.LoadDocument(source, layers);
			DocumentMargin?.LoadDocument(source, layers);
			DocumentBusinessLogic?.LoadDocument(source, layers);
			UpdateCanPerformAnnotationServices();
			AnnotationManager.DisplayLayers(CreateContext(AnnotationRefreshAndLayoutReason.LoadDocument), layers);
		}

		/// <summary>
		/// Unloads the document from all parts; without <paramref name="forceUnload"/> only when all parts agree.
		/// </summary>
		public bool UnloadDocument(bool forceUnload)
		{
			if (Source == null)
			{
				return true;
			}
			if (!forceUnload && !CanUnloadDocument())
			{
				return false;
			}

			DocumentBusinessLogic?.UnloadDocument(forceUnload);
			AnnotationManager.UnloadDocument(forceUnload);
			DocumentMargin?.UnloadDocument(forceUnload);
			SecondaryDocumentViewer?.UnloadDocument(forceUnload);
			DocumentViewer?.UnloadDocument(forceUnload);
			Source = null;
			UpdateCanPerformAnnotationServices();
			return true;
		}

		/// <summary>
		/// Whether viewer, margin and business logic allow the document to be unloaded.
		/// </summary>
		public bool CanUnloadDocument()
		{
			return (DocumentViewer?.CanUnloadDocument() ?? true)
				&& (SecondaryDocumentViewer?.CanUnloadDocument() ?? true)
				&& (DocumentMargin?.CanUnloadDocument() ?? true)
				&& (DocumentBusinessLogic?.CanUnloadDocument() ?? true);
		}

		/// <summary>
		/// Called by viewers when their document finished or lost loading.
		/// </summary>
		public void OnDocumentLoadedChanged()
		{
			UpdateCanPerformAnnotationServices();
			DocumentBusinessLogic?.OnDocumentLoadedChanged();
		}

		/// <summary>
		/// Hands a changed medium of the shown source to the parts.
		/// </summary>
		public void SynchronizeDocumentMedium()
		{
			// The medium is read from the source, so the parts see the current one. The old medium is
			// not known any more at this point.
			Source source = Source;
			if (source == null)
			{
				return;
			}
			Medium medium = source.Medium;
			DocumentViewer?.DocumentMediumChanged(source, null, medium);
			SecondaryDocumentViewer?.DocumentMediumChanged(source, null, medium);
			DocumentMargin?.DocumentMediumChanged(source, null, medium);
			DocumentBusinessLogic?.DocumentMediumChanged(source, null, medium);
		}

		/// <summary>
		/// Switches an editing viewer into edit mode.
		/// </summary>
		public void EnableEditing()
		{
			(DocumentViewer as IEditSupportingDocumentViewer)?.EnableEditing();
		}

		private void OnSourceChanged(Source oldValue, Source newValue)
		{
			if (oldValue != null)
			{
				oldValue.PropertyChanged -= OnSourcePropertyChanged;
			}
			if (newValue != null)
			{
				newValue.PropertyChanged += OnSourcePropertyChanged;
			}
			OnPropertyChanged(nameof(Document));
		}

		private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			DocumentPropertyChanged?.Invoke(sender, e);
		}

		#endregion

		#region Locations

		/// <summary>
		/// Scrolls the viewer to <paramref name="location"/>.
		/// </summary>
		public void ShowLocation(ILocation location)
		{
			DocumentViewer?.ShowLocation(location);
		}

		/// <summary>
		/// Puts the caret at <paramref name="location"/> and scrolls it into view.
		/// </summary>
		public void SetCaret(ILocation location)
		{
			InputOperationsManager?.SetCaret(location, false);
		}

		/// <summary>
		/// Selects <paramref name="location"/> as free selection.
		/// </summary>
		public void SelectLocation(ILocation location)
		{
			if (location == null)
			{
				return;
			}
			DocumentBusinessLogic?.SelectFreeLocation(location);
		}

		/// <summary>
		/// Selects the quotation and shows it in viewer and margin.
		/// </summary>
		public void ShowQuotation(Quotation quotation)
		{
			Contract.RequiresNotNull(quotation, nameof(quotation));
			AnnotationManager.SelectQuotation(quotation);
			DocumentMargin?.ShowQuotation(quotation);
			ShowLocation(quotation.Location);
		}

		#endregion

		#region Scrolling and zooming

		public double HorizontalScrollOffset => ScrollAndZoomManager?.HorizontalOffset ?? 0;

		public double VerticalScrollOffset => ScrollAndZoomManager?.VerticalOffset ?? 0;

		public double ZoomFactor => ScrollAndZoomManager?.ZoomFactor ?? 1.0;

		public Size ScrollExtent => ScrollAndZoomManager?.Extent ?? Size.Empty;

		public void ScrollVertically(double delta)
		{
			ScrollAndZoomManager?.SetVerticalOffset(VerticalScrollOffset + delta);
		}

		public bool ForwardOnMouseWheel(IInputElement control, MouseWheelEventArgs e)
		{
			return ScrollAndZoomManager?.ForwardOnMouseWheel(e) ?? false;
		}

		protected override void OnMouseWheel(MouseWheelEventArgs e)
		{
			base.OnMouseWheel(e);
			if (!e.Handled)
			{
				ForwardOnMouseWheel(this, e);
			}
		}

		protected override StatusBars.IPrimaryZoomClient GetZoomClient() => ScrollAndZoomManager;

		public event EventHandler<ScrollOffsetChangedEventArgs> ScrollOffsetChanged;

		public event EventHandler<ZoomFactorChangedEventArgs> ZoomFactorChanged;

		public event EventHandler<ScrollExtentChangedEventArgs> ScrollExtentChanged;

		private void OnScrollAndZoomManagerChanged(ScrollAndZoomManager oldValue, ScrollAndZoomManager newValue)
		{
			if (oldValue != null)
			{
				oldValue.PropertyChanged -= OnScrollAndZoomManagerPropertyChanged;
			}
			if (newValue != null)
			{
				newValue.PropertyChanged += OnScrollAndZoomManagerPropertyChanged;
			}
			RaiseScrollAndZoomChanges();
		}

		private void OnScrollAndZoomManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			ScrollAndZoomManagerPropertyChanged?.Invoke(sender, e);
			RaiseScrollAndZoomChanges();
		}

		/// <summary>
		/// Compares offsets, zoom and extent with the values last reported and raises the events for those that changed.
		/// </summary>
		private void RaiseScrollAndZoomChanges()
		{
			double horizontal = HorizontalScrollOffset;
			double vertical = VerticalScrollOffset;
			double zoom = ZoomFactor;
			Size extent = ScrollExtent;

			if (zoom != LastZoomFactor)
			{
				double oldZoom = LastZoomFactor;
				LastZoomFactor = zoom;
				ZoomFactorChanged?.Invoke(this, new ZoomFactorChangedEventArgs(oldZoom, zoom, horizontal, vertical));
				OnPropertyChanged(nameof(ZoomFactor));
			}

			if (horizontal != LastHorizontalScrollOffset || vertical != LastVerticalScrollOffset)
			{
				var args = new ScrollOffsetChangedEventArgs(LastHorizontalScrollOffset, horizontal, LastVerticalScrollOffset, vertical, zoom);
				LastHorizontalScrollOffset = horizontal;
				LastVerticalScrollOffset = vertical;
				ScrollOffsetChanged?.Invoke(this, args);
			}

			if (extent != LastScrollExtent)
			{
				Size oldExtent = LastScrollExtent;
				LastScrollExtent = extent;
				ScrollExtentChanged?.Invoke(this, new ScrollExtentChangedEventArgs(oldExtent, extent));
			}
		}

		#endregion

		#region Annotation services

		/// <summary>
		/// True while a document is loaded and the viewer is ready to resolve annotation bounds.
		/// </summary>
		public bool CanPerformAnnotationServices => _CanPerformAnnotationServices;

		public event EventHandler CanPerformAnnotationServicesChanged;

		public event EventHandler VisibilityChanged;

		private void UpdateCanPerformAnnotationServices()
		{
			bool value = Source != null && DocumentViewer != null && DocumentViewer.IsDocumentViewerReady;
			if (value == _CanPerformAnnotationServices)
			{
				return;
			}
			_CanPerformAnnotationServices = value;
			CanPerformAnnotationServicesChanged?.Invoke(this, EventArgs.Empty);
			OnPropertyChanged(nameof(CanPerformAnnotationServices));
		}

		private void OnDocumentViewerReadyChanged(object sender, EventArgs e)
		{
			UpdateCanPerformAnnotationServices();
		}

		public void GetAnnotationBounds(AnnotationBoundsRequest[] annotationRequests, AnnotationRefreshAndLayoutContext context)
		{
			Contract.RequiresNotNull(annotationRequests, nameof(annotationRequests));
			if (DocumentViewer is IBoundsResolvingDocumentViewer resolvingViewer)
			{
				resolvingViewer.GetAnnotationBounds(annotationRequests, context);
				return;
			}
			for (int i = 0; i < annotationRequests.Length; i++)
			{
				if (annotationRequests[i].AnnotationGroup is LocationBasedAnnotationGroup group && group.Location != null && DocumentViewer != null)
				{
					annotationRequests[i].Bounds = DocumentViewer.GetAnnotationBounds(group.Location, context);
				}
			}
		}

		public Action<AnnotationRefreshAndLayoutContext, AnnotationBoundsRequest[], double> GetAsyncAnnotationBoundsDelegate()
		{
			return (DocumentViewer as IAsyncCapableBoundsResolvingDocumentViewer)?.GetAsyncAnnotationBoundsDelegate();
		}

		public AnnotationBounds GetAnnotationBounds(AnnotationGroup annotationGroup, AnnotationRefreshAndLayoutContext context)
		{
			var requests = new[] { new AnnotationBoundsRequest(annotationGroup) };
			GetAnnotationBounds(requests, context);
			return requests[0].Bounds;
		}

		public AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context)
		{
			return DocumentViewer == null ? default : DocumentViewer.GetAnnotationBounds(location, context);
		}

		public void PreSortAnnotationGroups(ISortableList<AnnotationGroup> annotationGroups, AnnotationRefreshAndLayoutContext context)
		{
			(DocumentViewer as IBoundsResolvingDocumentViewer)?.PreSortAnnotationGroups(annotationGroups, context);
		}

		public Task<bool> Layout(IEnumerable<AnnotationGroup> invalidatedAnnotationGroups, AnnotationRefreshAndLayoutContext context, bool zoomFactorChanged)
		{
			IDocumentMargin margin = DocumentMargin;
			if (margin == null)
			{
				return Task.FromResult(true);
			}
			string documentType = Source?.Medium?.MediaType.ToString();
			return margin.Layout(invalidatedAnnotationGroups, context, zoomFactorChanged, documentType);
		}

		/// <summary>
		/// Called by the margin when it has laid out its annotations; completes the opening measurement once.
		/// </summary>
		public void MarginLayouted()
		{
			Action action = StartupTimerCompleteAction;
			StartupTimerCompleteAction = null;
			action?.Invoke();
		}

		/// <summary>
		/// The action run when the margin is laid out for the first time after opening.
		/// </summary>
		public void SetStartupTimerCompleteAction(Action action)
		{
			StartupTimerCompleteAction = action;
		}

		/// <summary>
		/// Tells the annotation manager that the bounds of <paramref name="annotationGroups"/>
		/// changed (for example after a move or resize with the mouse), so the margin is laid out again.
		/// </summary>
		public void AnnotationBoundsChanged(AnnotationRefreshAndLayoutContext context, IEnumerable<AnnotationGroup> annotationGroups)
		{
			AnnotationManager.AnnotationBoundsChanged(context, annotationGroups);
		}

		private AnnotationRefreshAndLayoutContext CreateContext(AnnotationRefreshAndLayoutReason reason)
		{
			return AnnotationRefreshAndLayoutContext.Create(this, reason);
		}

		/// <summary>Handles a bounds change as if the viewer had raised it (diagnostics).</summary>
		public void XDebug_DocumentViewer_AnnotationBoundsChanged(object sender, AnnotationBoundsChangedEventArgs e) => OnAnnotationBoundsChanged(sender, e);

		private void OnAnnotationBoundsChanged(object sender, AnnotationBoundsChangedEventArgs e)
		{
			if (!CanPerformAnnotationServices)
			{
				return;
			}
			AnnotationManager.Layout(AnnotationRefreshAndLayoutContext.Create(this, e));
		}

		#endregion

		#region Part changes

		public event PropertyChangedEventHandler DocumentViewerPropertyChanged;
		public event PropertyChangedEventHandler DocumentMarginPropertyChanged;
		public event PropertyChangedEventHandler DocumentOverlayPropertyChanged;
		public event PropertyChangedEventHandler AnnotationManagerPropertyChanged;
		public event PropertyChangedEventHandler ScrollAndZoomManagerPropertyChanged;
		public event PropertyChangedEventHandler DocumentPropertyChanged;
		public event PropertyChangedEventHandler PrimaryItemPropertyChanged;

		/// <summary>
		/// Key presses the overlay does not handle itself, passed on to the viewer.
		/// </summary>
		public event KeyEventHandler DocumentOverlayPropogateKeyDownToViewerEventHandler;

		/// <summary>
		/// Raises <see cref="DocumentOverlayPropogateKeyDownToViewerEventHandler"/>; called by the overlay.
		/// </summary>
		public void PropagateOverlayKeyDownToViewer(object sender, KeyEventArgs e)
		{
			DocumentOverlayPropogateKeyDownToViewerEventHandler?.Invoke(sender, e);
		}

		private void OnDocumentViewerChanged(IDocumentViewer oldValue, IDocumentViewer newValue)
		{
			if (oldValue != null)
			{
				oldValue.PropertyChanged -= OnDocumentViewerPropertyChanged;
				oldValue.IsDocumentViewerReadyChanged -= OnDocumentViewerReadyChanged;
				oldValue.AnnotationBoundsChanged -= OnAnnotationBoundsChanged;
				if (oldValue is UIElement oldElement)
				{
					ViewerArea.Children.Remove(oldElement);
				}
			}
			if (newValue != null)
			{
				newValue.PropertyChanged += OnDocumentViewerPropertyChanged;
				newValue.IsDocumentViewerReadyChanged += OnDocumentViewerReadyChanged;
				newValue.AnnotationBoundsChanged += OnAnnotationBoundsChanged;
				if (newValue is UIElement newElement)
				{
					ViewerArea.Children.Insert(0, newElement);
				}
				newValue.SetDocumentViewerHost(this);
			}
			UpdateCanPerformAnnotationServices();
		}

		private void OnDocumentViewerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			DocumentViewerPropertyChanged?.Invoke(sender, e);
		}

		private void OnSecondaryDocumentViewerChanged(IBasicDocumentViewer newValue)
		{
			newValue?.SetDocumentViewerHost(this);
		}

		private void OnDocumentMarginChanged(IDocumentMargin oldValue, IDocumentMargin newValue)
		{
			if (oldValue != null)
			{
				oldValue.PropertyChanged -= OnDocumentMarginPropertyChanged;
			}
			MarginPresenter.Content = newValue;
			if (newValue != null)
			{
				newValue.PropertyChanged += OnDocumentMarginPropertyChanged;
				newValue.SetDocumentViewerHost(this);
			}
		}

		private void OnDocumentMarginPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			DocumentMarginPropertyChanged?.Invoke(sender, e);
		}

		private void OnDocumentOverlayChanged(DocumentOverlay oldValue, DocumentOverlay newValue)
		{
			if (oldValue != null)
			{
				oldValue.PropertyChanged -= OnDocumentOverlayPropertyChanged;
				ViewerArea.Children.Remove(oldValue);
			}
			if (newValue != null)
			{
				newValue.PropertyChanged += OnDocumentOverlayPropertyChanged;
				ViewerArea.Children.Add(newValue);
				newValue.SetDocumentViewerHost(this);
			}
			UpdateOverlayOpacity();
		}

		private void OnDocumentOverlayPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			DocumentOverlayPropertyChanged?.Invoke(sender, e);
		}

		private void UpdateOverlayOpacity()
		{
			if (DocumentOverlay != null)
			{
				DocumentOverlay.Opacity = DocumentOverlayOpacity;
			}
		}

		protected override void PrimaryItemChanged(PrimaryItem oldValue, PrimaryItem newValue)
		{
			base.PrimaryItemChanged(oldValue, newValue);
			if (oldValue != null)
			{
				oldValue.PropertyChanged -= OnPrimaryItemPropertyChanged;
			}
			if (newValue != null)
			{
				newValue.PropertyChanged += OnPrimaryItemPropertyChanged;
			}
		}

		private void OnPrimaryItemPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			PrimaryItemPropertyChanged?.Invoke(sender, e);
		}

		#endregion
	}
}
