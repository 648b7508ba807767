using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Geometry
{
    /// <summary>
    /// A rectangle with fractional coordinates in the coordinate system of a medium, origin at the
    /// upper left (for example on a PDF page), stored as an Entity Framework complex type. Immutable;
    /// compared by value.
    /// </summary>
    public sealed class RectangleF : IEquatable<RectangleF>
    {
        public float Left { get; private set; }

        public float Top { get; private set; }

        public float Width { get; private set; }

        public float Height { get; private set; }

        public float Right => Left + Width;

        public float Bottom => Top + Height;

        /// <summary>
        /// For Entity Framework materialization.
        /// </summary>
        private RectangleF()
        {
        }

        public RectangleF(float left, float top, float width, float height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public bool Equals(RectangleF other) => other is not null && Left == other.Left && Top == other.Top && Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => Equals(obj as RectangleF);

        public override int GetHashCode() => HashCode.Combine(Left, Top, Width, Height);

        public static bool operator ==(RectangleF left, RectangleF right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(RectangleF left, RectangleF right) => !(left == right);

        public override string ToString() => $"({Left}, {Top}) {Width} × {Height}".NlsNeutral();
    }
}
