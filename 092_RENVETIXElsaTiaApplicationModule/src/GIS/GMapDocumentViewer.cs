/*
 * Shows a geographic location on a GMap.NET map control with OpenStreetMap tiles and connects it
 * to the document viewer host. The host's zoom factor drives the map zoom and keeps the point
 * under the mouse in place. Map zoom, position and size changes go back to the host's zoom manager
 * and raise AnnotationBoundsChanged, so the overlay re-places its markers, which
 * GetAnnotationBounds positions from latitude and longitude. A requested location is centered at
 * once, but its zoom comes from the location's range and can only be computed once the control has
 * a size. For that reason ShowGISLocation stores the location and the map's Loaded handler applies
 * it later. The host's right-side panel holds an address search dialog whose column width follows
 * ShowSearchDialog.
 */
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsPresentation;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS.Query;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Controls.Converters;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.QuickAccess;
using RENVETIX.ElsaTia.UI.Services;
using RENVETIX.ElsaTia.UI.ToolBars;
using System.Windows;
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics;




namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS;

/// <summary>
/// Interaction logic for GMapDocumentViewer.xaml
/// </summary>  
public partial class GMapDocumentViewer : UserControl, IDocumentViewer, IBasicDocumentViewer, INotifyPropertyChanged, IPopoverInfo, IGisMatchViewer
{
    #region Fields / Properties
    /// <summary>
    /// Set while the zoom for the next ShowLocation call should be derived from the location's
    /// range. It is cleared only after a zoom above 0 has actually been applied.
    /// </summary>
    private bool NeedToCalculateZoom;
    /// <summary>
    /// Location kept by ShowGISLocation until the control is loaded and sized. It is cleared
    /// together with NeedToCalculateZoom once its zoom has been applied.
    /// </summary>
    private ILocation InitialLocation;

    public GMapControl MapControl;

    /// <summary>
    /// When false, the next host zoom change keeps the current center instead of re-centering
    /// around the mouse. ShowLocation clears it so a programmatically centered location is not
    /// shifted by the following zoom.
    /// </summary>
    private bool MoveToCenter = true;
    public event EventHandler MapLoaded;
    public DocumentViewerHost DocumentViewerHost { get; private set; }

    #region Dependency Properties
    #region DocumentExtent
    public static readonly DependencyProperty DocumentExtentProperty = DependencyProperty.Register(
        "DocumentExtent",
        typeof(Size),
        typeof(GMapDocumentViewer),
        new PropertyMetadata(default(Size))
    );
    #endregion // DocumentExtent

    #region DefaultWidth
    /// <summary>
    /// Persisted star factor for the viewer's width, with a default of 1.0. The open-document
    /// service reads it when creating the viewer, and OnDefaultWidthChanged writes it back.
    /// </summary>
    public static readonly ApplicationSetting<double> DocumentViewerWidthSetting = new ApplicationSetting<double>(
        new DoubleSettingDefinition(new Guid("{91E49AC0-7962-4184-8C7C-287AB7A67143}".NlsNeutral()), 1.0)
    );

    public static readonly DependencyProperty DefaultWidthProperty =
        DependencyProperty.Register(
          name: nameof(DefaultWidth),
          propertyType: typeof(GridLength),
          ownerType: typeof(GMapDocumentViewer),
          typeMetadata: new PropertyMetadata(
            defaultValue: new GridLength(1, GridUnitType.Star),
            propertyChangedCallback: OnDefaultWidthChanged
          )
        );

    /// <summary>
    /// Saves only while a host is attached, because the setting needs the host's application
    /// session. A width assigned before SetDocumentViewerHost, such as the one set in the creating
    /// object initializer, is therefore not written back.
    /// </summary>
    private static void OnDefaultWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var viewer = (GMapDocumentViewer)d;
        if (viewer.DocumentViewerHost != null)
        {
            DocumentViewerWidthSetting.SetValue(
                viewer.DocumentViewerHost.Session.ApplicationSession,
                ((GridLength)e.NewValue).Value
            );
        }
    }
    #endregion // DefaultWidth

    #region ShowSearchDialog
    public static readonly DependencyProperty ShowSearchDialogProperty = DependencyProperty.Register(
        "ShowSearchDialog",
        typeof(bool),
        typeof(GMapDocumentViewer),
        new PropertyMetadata(false, ShowSearchDialogChanged)
      );
    #endregion // ShowSearchDialog
    #endregion // Dependency Properties
    #endregion // Fields / Properties

    public GMapDocumentViewer()
    {
        InitializeComponent();

        SetupMaps();
        DefineBackground();
    }

    #region Methods

    #region Setup and Layout

    /// <summary>
    /// Everything after the await may run after the constructor has returned, so the tile handler
    /// and the default zoom can be set after DefineBackground and after early calls on the viewer.
    /// The zoom limits are set before it, and the default zoom only while no zoom was applied, so
    /// a zoom that ShowLocation computed in the meantime is kept.
    /// </summary>
    private async void SetupMaps()
    {
        // MapControl is assigned before the first await, so DefineBackground, which runs right
        // after in the constructor, can already use it.
        MapControl = GMapControl_Internal;

        // UserAgent is set on the provider type, so it applies to every GMap.NET provider in the
        // process, not just this control.
        GMapProvider.UserAgent = "ATLAS.ti ".NlsNeutral() + "26";

        MapControl.MapProvider = GMapProviders.OpenStreetMap;

        MapControl.MinZoom = GISScrollAndZoomManager.GisDefaultMinimum;
        MapControl.MaxZoom = GISScrollAndZoomManager.GisDefaultMaximum;

        // The result of the network check is discarded, so the steps below are only deferred by
        // it, never skipped.
        await RENVETIX.ElsaTia.Common.NetworkStatus.NetworkStatus.IsHttpGetPossible(MapControl.MapProvider.RefererUrl);

        MapControl.OnTileLoadComplete += MapControl_OnTileLoadComplete;

        MapControl.ShowCenter = false;
        MapControl.DragButton = System.Windows.Input.MouseButton.Left;

        if (MapControl.Zoom == 0)
        {
            MapControl.Zoom = GISScrollAndZoomManager.GisDefaultZoom;
        }
    }

    private void DefineBackground()
    {
        // Only the dark theme replaces the empty-map background; other themes keep the control's
        // default.
        if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark)
        {
            MapControl.EmptyMapBackground = new System.Windows.Media.SolidColorBrush(
                    System.Windows.Media.Color.FromRgb(39, 39, 39)
                );
        }
    }

    private void MapControl_Loaded(object sender, RoutedEventArgs e)
    {
        // Runs directly on the UI thread, otherwise the work is queued to the dispatcher so the
        // map is touched only on its own thread.
        if (Dispatcher.CheckAccess())
        {
            OnMapInitiallyLoaded();
            return;
        }
        Dispatcher.BeginInvoke(new Action(OnMapInitiallyLoaded), System.Windows.Threading.DispatcherPriority.Normal);
    }

    /// <summary>
    /// Runs every time the control reports completed tile loading, so MapLoaded can be raised more
    /// than once.
    /// </summary>
    private void MapControl_OnTileLoadComplete(long elapsedmilliseconds)
    {
        OnMapLoaded();
    }

    private void OnMapInitiallyLoaded()
    {
        // Retries a zoom that ShowLocation could not compute earlier because the control had no
        // size yet.
        if (NeedToCalculateZoom && InitialLocation != null)
        {
            ShowLocation(InitialLocation);
        }

        // Raised so the overlay positions its markers against the now laid-out map.
        OnAnnotationBoundsChanged();
    }

    #endregion

    #region INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Forwards each dependency property change as a PropertyChanged event named after the
    /// property.
    /// </summary>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        OnPropertyChanged(e.Property.Name);
    }

    #endregion

    #region Document loading / unloading

    public bool CanLoadDocument(Source source)
    {
        // A source without a medium yields null here, which is not equal to GISLocation, so the
        // result is false.
        return source.Medium?.MediaType == MediaContentType.GISLocation;
    }
    public bool CanUnloadDocument()
    {
        return true;
    }

    public void DisplayLayers(IEnumerable<Layer> layers)
    {
        // do nothing
    }

    public Size DocumentExtent
    {
        get { return (Size)GetValue(DocumentExtentProperty); }
        private set { SetValue(DocumentExtentProperty, value); }
    }

    public AnnotationBounds GetAnnotationBounds(ILocation location, AnnotationRefreshAndLayoutContext context)
    {

        // Locations without latitude and longitude cannot be placed on the map and get Invalid
        // bounds.
        if (!(location is ICameraLocation gisQuotationSourceLocation))
            return AnnotationBounds.Invalid;

        var gisWindowLocation = MapControl.FromLatLngToLocal(new PointLatLng(gisQuotationSourceLocation.Latitude, gisQuotationSourceLocation.Longitude));

        // The 24 by 24 box is horizontally centered on the point and sits above it, so its bottom
        // edge touches the location. For example, a point at (100, 50) gives the rectangle (88,
        // 26, 24, 24).
        return new AnnotationBounds(AnnotationBounds.AnnotationBoundsKind.Location, new System.Windows.Rect(gisWindowLocation.X - 12, gisWindowLocation.Y - 24, 24, 24));
    }

    public void LoadDocument(Source source, IEnumerable<Layer> layers)
    {
        // do nothing
    }

    void IBasicDocumentViewer.SetDocumentViewerHost(DocumentViewerHost host)
    {
        // The handler is removed from the old host before the swap, so replacing the host never
        // leaves two subscriptions.
        if (DocumentViewerHost != null)
        {
            DocumentViewerHost.ZoomFactorChanged -= DocumentZoomFactorChanged;

        }

        this.DocumentViewerHost = host;

        if (DocumentViewerHost != null)
        {

            DocumentViewerHost.ZoomFactorChanged += DocumentZoomFactorChanged;

        }

    }

    #endregion

    #region IDocumentViewer methods

    private void DocumentZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
    {
        // https://support.microsoft.com/en-us/kb/305003
        var mousePosition = System.Windows.Input.Mouse.GetPosition(this);
        // The coordinate under the mouse is captured before zooming so that it can be put back
        // under the mouse afterwards.
        var latLng = FromLocalToLatLng(mousePosition);
        MapControl.Zoom = e.NewZoomFactor;

        // Ensure that the map is only zoomed when the mouse is over the document and not for instance the panel toolbox.
        // Otherwise the map is always zoomed to the mouse position on one of the first mouse moves when zooming is activated.
        if (MousePositionWithinMap(mousePosition))
        {
            if (MoveToCenter)
            {
                // The remembered coordinate is shifted by the same offset from the mouse after
                // zooming. For example, with a width of 800 the center x is 400; if the mouse is
                // at x 600 and the point now appears at x 700, the new center is 400 − (600 − 700)
                // = 500, and moving the map there brings the point back to x 600.
                var latLngCoordinates = FromLatLngToLocal(latLng);
                var newMiddleX = ActualWidth / 2 - (mousePosition.X - latLngCoordinates.X);
                var newMiddleY = ActualHeight / 2 - (mousePosition.Y - latLngCoordinates.Y);
                var newLatLng = FromLocalToLatLng(new System.Windows.Point(newMiddleX, newMiddleY));

                MapControl.Position = newLatLng;
            }

            // MoveToCenter is reset only while the mouse is inside the map, so after ShowLocation
            // the skip stays armed until a zoom happens with the mouse over the map.
            MoveToCenter = true;
        }
    }

    private bool MousePositionWithinMap(System.Windows.Point mousePosition)
    {
        // The comparisons are strict, so a position exactly on an edge counts as outside.
        return mousePosition.X > 0 && mousePosition.X < ActualWidth && mousePosition.Y > 0 && mousePosition.Y < ActualHeight;
    }

    public void UnloadDocument(bool forceUnload)
    {
        // do nothing
    }

    void IBasicDocumentViewer.DocumentMediumChanged(Source source, Medium oldMedium, Medium newMedium)
    {
        // do nothing.
    }

    public void ShowAddressLocation(ILocation location)
    {
        // The flag is forced on for the duration of the host's SelectLocation, so a ShowLocation
        // call reached from there derives its zoom from the range. The previous value is restored
        // even if SelectLocation throws.
        var origNeedToRefreshZoom = NeedToCalculateZoom;

        try
        {
            NeedToCalculateZoom = true;
            DocumentViewerHost.SelectLocation(location);

        }
        finally
        {
            NeedToCalculateZoom = origNeedToRefreshZoom;
        }
    }
    public void ShowLocation(ILocation location)
    {
        // Expects an ICameraLocation. Centering happens at once, while the zoom only changes when
        // a range-based level could be computed.
        var gisLocation = location as ICameraLocation;
        var position = new PointLatLng(gisLocation.Latitude, gisLocation.Longitude);
        MoveToCenter = false;
        MapControl.Position = position;

        if (NeedToCalculateZoom)
        {
            var visibleRange = GetZoomLevel(gisLocation.Range, position);

            // GetZoomLevel returns 0 while the control has no size. In that case the flag and
            // InitialLocation stay set, and OnMapInitiallyLoaded tries again.
            if (visibleRange > 0) // if(visibleRange == 0), the zoom level wasn't calculated yet.
            {
                MapControl.Zoom = visibleRange;
                NeedToCalculateZoom = false;
                InitialLocation = null;
            }
        }
    }

    public void ShowGISLocation(ILocation location)
    {
        // Only records the request. The map is moved and zoomed later, in OnMapInitiallyLoaded.
        NeedToCalculateZoom = true;
        InitialLocation = location;
    }

    bool IBasicDocumentViewer.IsDocumentViewerReady => true;
    event EventHandler IBasicDocumentViewer.IsDocumentViewerReadyChanged
    {
        // Readiness is constant, so subscriptions are ignored because the event never fires.
        add { }
        remove { }
    }

    public Thickness DocumentPadding => new Thickness(0);

    public event EventHandler<AnnotationBoundsChangedEventArgs> AnnotationBoundsChanged;

    #endregion

    #region Event Handler

    private void MapControl_OnMapZoomChanged()
    {
        double zoom = MapControl.Zoom;
        // Passes the map's own zoom, for example from mouse wheel zooming, to the host so that its
        // zoom factor stays in sync.
        DocumentViewerHost.ScrollAndZoomManager.SetZoomFactor(zoom);
        OnAnnotationBoundsChanged();
    }

    private void OnAnnotationBoundsChanged()
    {
        if (AnnotationBoundsChanged != null)
        {
            AnnotationBoundsChanged.Invoke(this, new AnnotationBoundsChangedEventArgs());
        }
    }

    private void MapControl_OnPositionChanged(PointLatLng point)
    {
        OnAnnotationBoundsChanged();
    }

    private void DocumentViewer_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        SetDocumentExtent();
        OnAnnotationBoundsChanged();
    }

    #endregion

    public GridLength DefaultWidth
    {
        get { return (GridLength)GetValue(DefaultWidthProperty); }
        set { SetValue(DefaultWidthProperty, value); }
    }

    FloatingPosition? IPopoverInfo.GetFloatingPositionForPopover(Size desiredSize, System.Windows.Rect relativeToRectangle)
    {
        return null;
    }

    bool IBasicDocumentViewer.IsDocumentFullyLoaded => true;

    public bool ShowDummyMarginGridSplitter => false;

    public bool RestrictViewerHeight => false;

    public void OnSearchSelectionChanged()
    {
        // Only acts when the host's right panel holds the address search dialog.
        if (DocumentViewerHost.RightSupplementaryContent is GISAddressQueryDialog searchDialog)
        {
            searchDialog.ClearSelection();
        }
    }

    #region Zoom and range calculation

    public double GetVisibleRange(PointLatLng position)
    {
        // The constant divided by 2 to the power of the zoom, scaled by the cosine of the
        // latitude, gives the meters per pixel. The average of width and height in pixels then
        // turns that into a distance. For example, at latitude 0, zoom 10 and a size of 800 by
        // 600, the result is 700 × 156543.04 / 1024 ≈ 107,012 meters.
        double earthCircumferenceAtEquator = 156543.04;
        double radiansToLatLng = Math.PI * position.Lat / 180.0;
        double mapHeightInPixels = (ActualHeight + ActualWidth) / 2.0;
        double metersPerPixelAtPosition = earthCircumferenceAtEquator * Math.Cos(radiansToLatLng) / Math.Pow(2, MapControl.Zoom);
        return mapHeightInPixels * metersPerPixelAtPosition;
    }

    /// <summary>
    /// Inverts GetVisibleRange: meters per pixel come from the range over the average map side, and
    /// log2 of the ratio gives the zoom. For example, a range of 1000 m at latitude 0 on 800 by 600
    /// pixels gives 1000/700 ≈ 1.43 m per pixel and log2(156543.04/1.43) ≈ 16.74, which rounds to
    /// 17. A range of 0 divides by zero and is clamped to 20.
    /// </summary>
    public static int GetZoomLevel(double range, PointLatLng position, Size mapSize)
    {
        double earthCircumferenceAtEquator = 156543.04;
        double radiansToLatLng = Math.PI * position.Lat / 180.0;
        double mapHeightInPixels = (mapSize.Width + mapSize.Height) / 2;
        double metersPerPixel = range / mapHeightInPixels;
        var zoomLevel = Math.Log(earthCircumferenceAtEquator * Math.Cos(radiansToLatLng) / metersPerPixel) / Math.Log(2);

        // this should ensure that we are staying in the useable zoom range of 1-20
        // furthermore, the underlying GMapControl uses a double as value for the zoom factor - nonetheless is must be an integer else an exception will occur 

        return (int)Math.Round(Math.Max(1, Math.Min(20, zoomLevel)));
    }

    public PointLatLng FromLocalToLatLng(System.Windows.Point screenCoordinates)
    {
        // Coordinates are rounded to whole pixels with Math.Round's default to-even rule, so 10.5
        // becomes 10.
        return MapControl.FromLocalToLatLng((int)Math.Round(screenCoordinates.X), (int)Math.Round(screenCoordinates.Y));
    }

    public System.Windows.Point FromLatLngToLocal(PointLatLng gisLocation)
    {
        var point = MapControl.FromLatLngToLocal(gisLocation);
        return new System.Windows.Point(point.X, point.Y);
    }

    #endregion
    public void ClearSelection()
    {
        // Clears all three selection parts of the host's annotation manager: the free selection,
        // the sub-annotations and the annotation groups.
        DocumentViewerHost.AnnotationManager.FreeSelection = null;
        DocumentViewerHost.AnnotationManager.SelectedSubAnnotations.Clear();
        DocumentViewerHost.AnnotationManager.SelectedAnnotationGroups.Clear();
    }

    public bool ShowSearchDialog
    {
        get { return (bool)GetValue(ShowSearchDialogProperty); }
        set { SetValue(ShowSearchDialogProperty, value); }
    }

    private static void ShowSearchDialogChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((GMapDocumentViewer)d).ShowSearchDialogChanged();
    }

    private void ShowSearchDialogChanged()
    {
        if (ShowSearchDialog)
        {
            // Subscribes to the dialog's hide request on each show, and the hide branch below
            // removes it again. This keeps one subscription per shown period.
            if (DocumentViewerHost.RightSupplementaryContent is GISAddressQueryDialog searchDialog)
            {
                searchDialog.OnHideDialog += SearchDialog_Hide;
            }

            // A star width of 0.22 gives the search panel its share of the row next to the map,
            // while 0 collapses it.
            DocumentViewerHost.RightSupplementaryContentWidth = 0.22;
            DocumentViewerHost.RightSupplementaryContentColumnType = GridUnitType.Star;
            DocumentViewerHost.RightSupplementaryContentSplitterVisibility = Visibility.Visible;
        }
        else
        {
            if (DocumentViewerHost.RightSupplementaryContent is GISAddressQueryDialog oldDialog)
            {
                oldDialog.OnHideDialog -= SearchDialog_Hide;
            }

            DocumentViewerHost.RightSupplementaryContentWidth = 0;
            DocumentViewerHost.RightSupplementaryContentColumnType = GridUnitType.Star;
            DocumentViewerHost.RightSupplementaryContentSplitterVisibility = Visibility.Hidden;
        }
    }
    private void SearchDialog_Hide()
    {
        // Setting the property runs ShowSearchDialogChanged again, which takes the hide branch and
        // detaches this handler.
        ShowSearchDialog = false;
    }

    private int GetZoomLevel(double range, PointLatLng position)
    {
        // Returns 0 before layout, when the size is not known yet. ShowLocation treats 0 as "not
        // computed", because the static overload clamps its result to at least 1.
        if (ActualHeight == 0 || ActualWidth == 0)
        {
            return 0;
        }
        return GetZoomLevel(range, position, new System.Windows.Size(ActualWidth, ActualHeight));
    }

    protected virtual void OnMapLoaded()
    {
        MapLoaded?.Invoke(this, EventArgs.Empty);
    }

    private void SetDocumentExtent()
    {
        // Uses the inner map control's size. The value is refreshed on each SizeChanged of the
        // viewer.
        DocumentExtent = new System.Windows.Size(MapControl.ActualWidth, MapControl.ActualHeight);
    }
    #endregion
}
