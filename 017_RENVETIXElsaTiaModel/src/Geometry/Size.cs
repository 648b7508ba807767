using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.Geometry
{
    /// <summary>
    /// An integer extent of the model (for example the size of a network node), stored as an
    /// Entity Framework complex type. Immutable; compared by value.
    /// </summary>
    public sealed class Size : IEquatable<Size>
    {
        public int Width { get; private set; }

        public int Height { get; private set; }

        /// <summary>
        /// The size of a node the user never sized; <see cref="IsEmpty"/> is true for it.
        /// </summary>
        public static readonly Size Empty = new Size(0, 0);

        public bool IsEmpty => Width == 0 && Height == 0;

        /// <summary>
        /// For Entity Framework materialization.
        /// </summary>
        private Size()
        {
        }

        public Size(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public bool Equals(Size other) => other is not null && Width == other.Width && Height == other.Height;

        public override bool Equals(object obj) => Equals(obj as Size);

        public override int GetHashCode() => HashCode.Combine(Width, Height);

        public static bool operator ==(Size left, Size right) => left is null ? right is null : left.Equals(right);

        public static bool operator !=(Size left, Size right) => !(left == right);

        public override string ToString() => $"{Width} × {Height}".NlsNeutral();
    }
}
