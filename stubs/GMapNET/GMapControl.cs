// Stand-in for GMap.NET's WPF map control (namespace GMap.NET.WindowsPresentation): GMapControl and GMapMarker.
namespace GMap.NET.WindowsPresentation
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using GMap.NET.MapProviders;

    /// <summary>
    /// A marker placed on the map at a geographic position; its shape is the element drawn there.
    /// </summary>
    public class GMapMarker
    {
        /// <summary>Makes a marker at the given position.</summary>
        public GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        /// <summary>The marker's geographic position.</summary>
        public PointLatLng Position { get; set; }

        /// <summary>The element that shows the marker.</summary>
        public UIElement Shape { get; set; }
    }

    /// <summary>
    /// The WPF map control. The stand-in draws nothing and fetches no tiles: it keeps the values set
    /// (provider, position, zoom and its bounds, markers), raises the change events, and converts
    /// between pixels of the control and geographic points with the Web Mercator projection of
    /// 256-pixel tiles, the control's center showing <see cref="Position"/>.
    /// </summary>
    public class GMapControl : ItemsControl, IDisposable
    {
        private const double TileSize = 256;

        private PointLatLng _Position;

        /// <summary>The map's zoom level, kept within <see cref="MinZoom"/> and <see cref="MaxZoom"/>.</summary>
        public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register(
            nameof(Zoom), typeof(double), typeof(GMapControl),
            new FrameworkPropertyMetadata(0d, OnZoomChanged, CoerceZoom));

        /// <summary>The source of the map's tiles.</summary>
        public static readonly DependencyProperty MapProviderProperty = DependencyProperty.Register(
            nameof(MapProvider), typeof(GMapProvider), typeof(GMapControl),
            new FrameworkPropertyMetadata(GMapProviders.EmptyProvider));

        /// <summary>Raised when <see cref="Zoom"/> changed.</summary>
        public event MapZoomChanged OnMapZoomChanged;

        /// <summary>Raised when <see cref="Position"/> changed.</summary>
        public event PositionChanged OnPositionChanged;

        /// <summary>Raised when the map's tiles are loaded; the stand-in loads none, so never.</summary>
        public event TileLoadComplete OnTileLoadComplete { add { } remove { } }

        /// <summary>The markers on the map.</summary>
        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();

        /// <summary>The source of the map's tiles.</summary>
        public GMapProvider MapProvider
        {
            get { return (GMapProvider)GetValue(MapProviderProperty); }
            set { SetValue(MapProviderProperty, value); }
        }

        /// <summary>The geographic point at the control's center.</summary>
        public PointLatLng Position
        {
            get { return _Position; }
            set
            {
                _Position = value;
                OnPositionChanged?.Invoke(value);
            }
        }

        /// <summary>The map's zoom level.</summary>
        public double Zoom
        {
            get { return (double)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        /// <summary>The lowest zoom level.</summary>
        public int MinZoom { get; set; } = 2;

        /// <summary>The highest zoom level.</summary>
        public int MaxZoom { get; set; } = 17;

        /// <summary>Whether a cross marks the map's center.</summary>
        public bool ShowCenter { get; set; } = true;

        /// <summary>Whether the user can drag the map.</summary>
        public bool CanDragMap { get; set; } = true;

        /// <summary>The mouse button that drags the map.</summary>
        public MouseButton DragButton { get; set; } = MouseButton.Right;

        /// <summary>The brush shown where no tile is.</summary>
        public Brush EmptyMapBackground { get; set; } = Brushes.WhiteSmoke;

        private static object CoerceZoom(DependencyObject d, object value)
        {
            var map = (GMapControl)d;
            return Math.Max(map.MinZoom, Math.Min(map.MaxZoom, (double)value));
        }

        private static void OnZoomChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((GMapControl)d).OnMapZoomChanged?.Invoke();
        }

        private double WorldSize => TileSize * Math.Pow(2, Zoom);

        private Point ToWorld(PointLatLng point)
        {
            double sinLat = Math.Sin(Math.Max(-85.05112878, Math.Min(85.05112878, point.Lat)) * Math.PI / 180);
            double x = (point.Lng + 180) / 360;
            double y = 0.5 - Math.Log((1 + sinLat) / (1 - sinLat)) / (4 * Math.PI);
            return new Point(x * WorldSize, y * WorldSize);
        }

        /// <summary>The pixel of the control that shows the geographic point.</summary>
        public GPoint FromLatLngToLocal(PointLatLng point)
        {
            Point world = ToWorld(point);
            Point center = ToWorld(Position);
            return new GPoint(
                (long)Math.Round(world.X - center.X + ActualWidth / 2),
                (long)Math.Round(world.Y - center.Y + ActualHeight / 2));
        }

        /// <summary>The geographic point shown at the pixel of the control.</summary>
        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            Point center = ToWorld(Position);
            double worldX = (center.X + x - ActualWidth / 2) / WorldSize;
            double worldY = (center.Y + y - ActualHeight / 2) / WorldSize;
            double lng = worldX * 360 - 180;
            double lat = 90 - 360 * Math.Atan(Math.Exp((worldY - 0.5) * 2 * Math.PI)) / Math.PI;
            return new PointLatLng(lat, lng);
        }

        /// <summary>An image of the control as it is shown.</summary>
        public ImageSource ToImageSource()
        {
            var bitmap = new RenderTargetBitmap((int)ActualWidth, (int)ActualHeight, 96d, 96d, PixelFormats.Pbgra32);
            bitmap.Render(this);
            return bitmap;
        }

        /// <summary>Removes the markers.</summary>
        public void Dispose()
        {
            Markers.Clear();
        }
    }
}
