// Stand-in for GMap.NET's geographic point (namespace GMap.NET).
namespace GMap.NET
{
    /// <summary>
    /// A geographic point: latitude and longitude in degrees.
    /// </summary>
    public struct PointLatLng
    {
        /// <summary>Makes the point of the given latitude and longitude.</summary>
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        /// <summary>Latitude in degrees.</summary>
        public double Lat { get; set; }

        /// <summary>Longitude in degrees.</summary>
        public double Lng { get; set; }

        /// <inheritdoc/>
        public override string ToString()
        {
            return "{Lat=" + Lat + ",Lng=" + Lng + "}";
        }
    }

    /// <summary>
    /// A point in pixels on the map control.
    /// </summary>
    public struct GPoint
    {
        /// <summary>Makes the point of the given coordinates.</summary>
        public GPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        /// <summary>Horizontal pixel coordinate.</summary>
        public long X { get; set; }

        /// <summary>Vertical pixel coordinate.</summary>
        public long Y { get; set; }

        /// <summary>Moves this point back by the other point's coordinates.</summary>
        public void OffsetNegative(GPoint p)
        {
            X -= p.X;
            Y -= p.Y;
        }
    }

    /// <summary>Raised when the map's center position changed.</summary>
    public delegate void PositionChanged(PointLatLng point);

    /// <summary>Raised when the map's zoom changed.</summary>
    public delegate void MapZoomChanged();

    /// <summary>Raised when the map's tiles are loaded.</summary>
    public delegate void TileLoadComplete(long elapsedMilliseconds);
}
