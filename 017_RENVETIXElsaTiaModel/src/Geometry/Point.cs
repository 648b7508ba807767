using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Geometry
{
    /// <summary>
    /// An integer point of the model (for example the position of a network node), stored as an
    /// Entity Framework complex type. Immutable; compared by value.
    /// </summary>
    public sealed class Point : IEquatable<Point>
    {
        public int X { get; private set; }

        public int Y { get; private set; }

        /// <summary>
        /// For Entity Framework materialization.
        /// </summary>
        private Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public bool Equals(Point other) => other is not null && X == other.X && Y == other.Y;

        public override bool Equals(object obj) => Equals(obj as Point);

        public override int GetHashCode() => HashCode.Combine(X, Y);

        public static bool operator ==(Point left, Point right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(Point left, Point right) => !(left == right);

        public override string ToString() => $"({X}, {Y})".NlsNeutral();
    }
}
