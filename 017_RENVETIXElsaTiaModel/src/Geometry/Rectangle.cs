using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Geometry
{
    /// <summary>
    /// An integer rectangle in the coordinate system of a medium, origin at the upper left
    /// (for example the bounding rectangle of a graphic location), stored as an Entity Framework
    /// complex type. Immutable; compared by value.
    /// </summary>
    public sealed class Rectangle : IEquatable<Rectangle>
    {
        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public int Right => Left + Width;

        public int Bottom => Top + Height;

        /// <summary>
        /// For Entity Framework materialization.
        /// </summary>
        private Rectangle()
        {
        }

        public Rectangle(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public bool Equals(Rectangle other) => other is not null && Left == other.Left && Top == other.Top && Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => Equals(obj as Rectangle);

        public override int GetHashCode() => HashCode.Combine(Left, Top, Width, Height);

        public static bool operator ==(Rectangle left, Rectangle right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(Rectangle left, Rectangle right) => !(left == right);

        public override string ToString() => $"({Left}, {Top}) {Width} × {Height}".NlsNeutral();
    }
}
