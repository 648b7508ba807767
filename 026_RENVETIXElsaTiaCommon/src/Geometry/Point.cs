using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Geometry;

/// <summary>
///     An x- and y-coordinate pair in two-dimensional space, the platform-neutral counterpart of
///     the WPF point (see PointConverter).
/// </summary>
public struct Point : IEquatable<Point>
{
    /// <summary>
    ///     Constructs a <see cref="Point"/>.
    /// </summary>
    public Point(double x, double y)
    {
        X = x;
        Y = y;
    }

    public double X { get; set; }

    public double Y { get; set; }

    /// <summary>
    ///     Moves the point by the given amounts.
    /// </summary>
    public void Offset(double offsetX, double offsetY)
    {
        X += offsetX;
        Y += offsetY;
    }

    public static Point Add(Point point, Vector vector) => new Point(point.X + vector.X, point.Y + vector.Y);

    public static Point Subtract(Point point, Vector vector) => new Point(point.X - vector.X, point.Y - vector.Y);

    public static Vector Subtract(Point point1, Point point2) => new Vector(point1.X - point2.X, point1.Y - point2.Y);

    public static Point operator +(Point point, Vector vector) => Add(point, vector);

    public static Point operator -(Point point, Vector vector) => Subtract(point, vector);

    public static Vector operator -(Point point1, Point point2) => Subtract(point1, point2);

    public static explicit operator Vector(Point point) => new Vector(point.X, point.Y);

    public bool Equals(Point other) => X.Equals(other.X) && Y.Equals(other.Y);

    public override bool Equals(object obj) => obj is Point other && Equals(other);

    public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();

    public static bool operator ==(Point point1, Point point2) => point1.X == point2.X && point1.Y == point2.Y;

    public static bool operator !=(Point point1, Point point2) => !(point1 == point2);

    /// <summary>
    ///     "x,y" in the invariant culture.
    /// </summary>
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y);
}
