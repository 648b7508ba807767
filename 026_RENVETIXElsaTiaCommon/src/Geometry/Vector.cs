using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Geometry;

/// <summary>
///     A displacement in two-dimensional space.
/// </summary>
public struct Vector : IEquatable<Vector>
{
    /// <summary>
    ///     Constructs a <see cref="Vector"/>.
    /// </summary>
    public Vector(double x, double y)
    {
        X = x;
        Y = y;
    }

    public double X { get; set; }

    public double Y { get; set; }

    /// <summary>
    ///     The length of the vector.
    /// </summary>
    public double Length => Math.Sqrt(X * X + Y * Y);

    public static Vector operator +(Vector vector1, Vector vector2) => new Vector(vector1.X + vector2.X, vector1.Y + vector2.Y);

    public static Vector operator -(Vector vector1, Vector vector2) => new Vector(vector1.X - vector2.X, vector1.Y - vector2.Y);

    public static Vector operator -(Vector vector) => new Vector(-vector.X, -vector.Y);

    public static Vector operator *(Vector vector, double scalar) => new Vector(vector.X * scalar, vector.Y * scalar);

    public bool Equals(Vector other) => X.Equals(other.X) && Y.Equals(other.Y);

    public override bool Equals(object obj) => obj is Vector other && Equals(other);

    public override int GetHashCode() => X.GetHashCode() ^ Y.GetHashCode();

    public static bool operator ==(Vector vector1, Vector vector2) => vector1.X == vector2.X && vector1.Y == vector2.Y;

    public static bool operator !=(Vector vector1, Vector vector2) => !(vector1 == vector2);

    /// <summary>
    ///     "x,y" in the invariant culture.
    /// </summary>
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "{0},{1}", X, Y);
}
