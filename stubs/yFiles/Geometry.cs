// Stand-in for the yFiles geometry types (namespace yWorks.Geometry): points, sizes, rectangles,
// insets and the read-only point/rectangle views that the graph model hands out. Written from the
// desktop program's calls; the values are plain doubles, as the callers compute with them.
using System;

namespace yWorks.Geometry
{
	/// <summary>A read-only point.</summary>
	public interface IPoint
	{
		/// <summary>The x coordinate.</summary>
		double X { get; }

		/// <summary>The y coordinate.</summary>
		double Y { get; }
	}

	/// <summary>A point whose coordinates can be changed.</summary>
	public interface IMutablePoint : IPoint
	{
		/// <summary>Moves the point.</summary>
		void Relocate(PointD location);
	}

	/// <summary>A read-only size.</summary>
	public interface ISize
	{
		/// <summary>The width.</summary>
		double Width { get; }

		/// <summary>The height.</summary>
		double Height { get; }
	}

	/// <summary>A read-only axis-parallel rectangle: its top left corner and its size.</summary>
	public interface IRectangle : IPoint, ISize
	{
	}

	/// <summary>A rectangle whose location and size can be changed.</summary>
	public interface IMutableRectangle : IRectangle
	{
		/// <summary>Sets location and size at once.</summary>
		void Reshape(RectD rectangle);
	}

	/// <summary>An oriented rectangle: anchor (lower left corner), size and the up vector.</summary>
	public interface IOrientedRectangle : ISize
	{
		/// <summary>The x coordinate of the anchor, the lower left corner.</summary>
		double AnchorX { get; }

		/// <summary>The y coordinate of the anchor.</summary>
		double AnchorY { get; }

		/// <summary>The x part of the up vector.</summary>
		double UpX { get; }

		/// <summary>The y part of the up vector.</summary>
		double UpY { get; }
	}

	/// <summary>A point of two doubles.</summary>
	public struct PointD : IPoint, IEquatable<PointD>
	{
		/// <summary>The point (0, 0).</summary>
		public static readonly PointD Origin = new PointD(0, 0);

		/// <summary>Creates a point.</summary>
		public PointD(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>Copies a point.</summary>
		public PointD(IPoint point) : this(point.X, point.Y)
		{
		}

		/// <inheritdoc />
		public double X { get; set; }

		/// <inheritdoc />
		public double Y { get; set; }

		/// <summary>The length of the vector from the origin to this point.</summary>
		public double VectorLength => Math.Sqrt(X * X + Y * Y);

		/// <summary>The distance to the other point.</summary>
		public double DistanceTo(PointD other) => (this - other).VectorLength;

		/// <summary>Whether the point lies within the distance of the other point.</summary>
		public bool IsWithinDistance(PointD other, double distance) => DistanceTo(other) <= distance;

		/// <summary>Whether the point lies in the circle of the given radius around the centre.</summary>
		public bool IsInEllipse(PointD center, double radius) => IsWithinDistance(center, radius);

		/// <summary>The sum of two points.</summary>
		public static PointD operator +(PointD a, PointD b) => new PointD(a.X + b.X, a.Y + b.Y);

		/// <summary>The difference of two points.</summary>
		public static PointD operator -(PointD a, PointD b) => new PointD(a.X - b.X, a.Y - b.Y);

		/// <summary>The point scaled by a factor.</summary>
		public static PointD operator *(PointD a, double factor) => new PointD(a.X * factor, a.Y * factor);

		/// <summary>The point scaled by a factor.</summary>
		public static PointD operator *(double factor, PointD a) => a * factor;

		/// <summary>Equal coordinates.</summary>
		public static bool operator ==(PointD a, PointD b) => a.X == b.X && a.Y == b.Y;

		/// <summary>Different coordinates.</summary>
		public static bool operator !=(PointD a, PointD b) => !(a == b);

		/// <summary>A WPF point with the same coordinates.</summary>
		public static implicit operator System.Windows.Point(PointD p) => new System.Windows.Point(p.X, p.Y);

		/// <summary>A point with the WPF point's coordinates.</summary>
		public static implicit operator PointD(System.Windows.Point p) => new PointD(p.X, p.Y);

		/// <inheritdoc />
		public bool Equals(PointD other) => this == other;

		/// <inheritdoc />
		public override bool Equals(object obj) => obj is PointD p && this == p;

		/// <inheritdoc />
		public override int GetHashCode() => HashCode.Combine(X, Y);

		/// <inheritdoc />
		public override string ToString() => FormattableString.Invariant($"({X}, {Y})");
	}

	/// <summary>A size of two doubles.</summary>
	public struct SizeD : ISize, IEquatable<SizeD>
	{
		/// <summary>The size 0 x 0.</summary>
		public static readonly SizeD Zero = new SizeD(0, 0);

		/// <summary>The empty size (-1 x -1).</summary>
		public static readonly SizeD Empty = new SizeD(-1, -1);

		/// <summary>Creates a size.</summary>
		public SizeD(double width, double height)
		{
			Width = width;
			Height = height;
		}

		/// <summary>Copies a size.</summary>
		public SizeD(ISize size) : this(size.Width, size.Height)
		{
		}

		/// <inheritdoc />
		public double Width { get; set; }

		/// <inheritdoc />
		public double Height { get; set; }

		/// <summary>Whether the size is negative in any direction.</summary>
		public bool IsEmpty => Width < 0 || Height < 0;

		/// <summary>The area.</summary>
		public double Area => Width * Height;

		/// <summary>Equal sizes.</summary>
		public static bool operator ==(SizeD a, SizeD b) => a.Width == b.Width && a.Height == b.Height;

		/// <summary>Different sizes.</summary>
		public static bool operator !=(SizeD a, SizeD b) => !(a == b);

		/// <summary>A WPF size with the same extent (negative values become 0).</summary>
		public static implicit operator System.Windows.Size(SizeD s) => new System.Windows.Size(Math.Max(0, s.Width), Math.Max(0, s.Height));

		/// <summary>A size with the WPF size's extent.</summary>
		public static implicit operator SizeD(System.Windows.Size s) => new SizeD(s.Width, s.Height);

		/// <inheritdoc />
		public bool Equals(SizeD other) => this == other;

		/// <inheritdoc />
		public override bool Equals(object obj) => obj is SizeD s && this == s;

		/// <inheritdoc />
		public override int GetHashCode() => HashCode.Combine(Width, Height);

		/// <inheritdoc />
		public override string ToString() => FormattableString.Invariant($"[{Width} x {Height}]");
	}

	/// <summary>An axis-parallel rectangle: top left corner and size.</summary>
	public struct RectD : IRectangle, IEquatable<RectD>
	{
		/// <summary>The empty rectangle (negative size).</summary>
		public static readonly RectD Empty = new RectD(0, 0, -1, -1);

		/// <summary>Creates a rectangle.</summary>
		public RectD(double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		/// <summary>Creates a rectangle at a location with a size.</summary>
		public RectD(PointD location, SizeD size) : this(location.X, location.Y, size.Width, size.Height)
		{
		}

		/// <summary>Creates the rectangle spanned by two corners.</summary>
		public RectD(PointD p1, PointD p2) : this(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Abs(p1.X - p2.X), Math.Abs(p1.Y - p2.Y))
		{
		}

		/// <summary>Copies a rectangle.</summary>
		public RectD(IRectangle r) : this(r.X, r.Y, r.Width, r.Height)
		{
		}

		/// <inheritdoc />
		public double X { get; set; }

		/// <inheritdoc />
		public double Y { get; set; }

		/// <inheritdoc />
		public double Width { get; set; }

		/// <inheritdoc />
		public double Height { get; set; }

		/// <summary>The largest x coordinate.</summary>
		public double MaxX => X + Width;

		/// <summary>The largest y coordinate.</summary>
		public double MaxY => Y + Height;

		/// <summary>The size.</summary>
		public SizeD Size => new SizeD(Width, Height);

		/// <summary>The centre.</summary>
		public PointD Center => new PointD(X + Width / 2, Y + Height / 2);

		/// <summary>The top left corner.</summary>
		public PointD TopLeft => new PointD(X, Y);

		/// <summary>The bottom right corner.</summary>
		public PointD BottomRight => new PointD(MaxX, MaxY);

		/// <summary>Whether the rectangle has a negative size.</summary>
		public bool IsEmpty => Width < 0 || Height < 0;

		/// <summary>The rectangle of the given size centred on the point.</summary>
		public static RectD FromCenter(PointD center, SizeD size) => new RectD(center.X - size.Width / 2, center.Y - size.Height / 2, size.Width, size.Height);

		/// <summary>The smallest rectangle that holds both (an empty one is ignored).</summary>
		public static RectD Add(RectD a, RectD b)
		{
			if (a.IsEmpty) return b;
			if (b.IsEmpty) return a;
			var x = Math.Min(a.X, b.X);
			var y = Math.Min(a.Y, b.Y);
			return new RectD(x, y, Math.Max(a.MaxX, b.MaxX) - x, Math.Max(a.MaxY, b.MaxY) - y);
		}

		/// <summary>This rectangle grown so that it holds the point.</summary>
		public RectD Add(PointD p) => Add(this, new RectD(p.X, p.Y, 0, 0));

		/// <summary>This rectangle grown so that it holds the other.</summary>
		public RectD Add(RectD r) => Add(this, r);

		/// <summary>Whether the point lies in the rectangle.</summary>
		public bool Contains(PointD p) => !IsEmpty && p.X >= X && p.X <= MaxX && p.Y >= Y && p.Y <= MaxY;

		/// <summary>Whether the rectangles overlap.</summary>
		public bool Intersects(RectD r) => !IsEmpty && !r.IsEmpty && r.X <= MaxX && r.MaxX >= X && r.Y <= MaxY && r.MaxY >= Y;

		/// <summary>This rectangle grown by the insets on each side.</summary>
		public RectD GetEnlarged(InsetsD insets) => new RectD(X - insets.Left, Y - insets.Top, Width + insets.HorizontalInsets, Height + insets.VerticalInsets);

		/// <summary>This rectangle grown by the amount on each side.</summary>
		public RectD GetEnlarged(double size) => GetEnlarged(new InsetsD(size));

		/// <summary>A WPF rectangle with the same bounds.</summary>
		public System.Windows.Rect ToRect() => IsEmpty ? System.Windows.Rect.Empty : new System.Windows.Rect(X, Y, Width, Height);

		/// <summary>A WPF rectangle with the same bounds.</summary>
		public static implicit operator System.Windows.Rect(RectD r) => r.ToRect();

		/// <summary>A rectangle with the WPF rectangle's bounds.</summary>
		public static implicit operator RectD(System.Windows.Rect r) => r.IsEmpty ? Empty : new RectD(r.X, r.Y, r.Width, r.Height);

		/// <summary>Equal bounds.</summary>
		public static bool operator ==(RectD a, RectD b) => a.X == b.X && a.Y == b.Y && a.Width == b.Width && a.Height == b.Height;

		/// <summary>Different bounds.</summary>
		public static bool operator !=(RectD a, RectD b) => !(a == b);

		/// <inheritdoc />
		public bool Equals(RectD other) => this == other;

		/// <inheritdoc />
		public override bool Equals(object obj) => obj is RectD r && this == r;

		/// <inheritdoc />
		public override int GetHashCode() => HashCode.Combine(X, Y, Width, Height);

		/// <inheritdoc />
		public override string ToString() => FormattableString.Invariant($"[{X}, {Y}, {Width} x {Height}]");
	}

	/// <summary>Distances on the four sides of a rectangle.</summary>
	public struct InsetsD : IEquatable<InsetsD>
	{
		/// <summary>Insets of 0 on every side.</summary>
		public static readonly InsetsD Empty = new InsetsD(0);

		/// <summary>Insets of 0 on every side.</summary>
		public static readonly InsetsD EMPTY = Empty;

		/// <summary>Insets of 0 on every side.</summary>
		public static readonly InsetsD NULL = Empty;

		/// <summary>The same inset on every side.</summary>
		public InsetsD(double inset) : this(inset, inset, inset, inset)
		{
		}

		/// <summary>The insets of each side.</summary>
		public InsetsD(double left, double top, double right, double bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		/// <summary>The left inset.</summary>
		public double Left { get; set; }

		/// <summary>The top inset.</summary>
		public double Top { get; set; }

		/// <summary>The right inset.</summary>
		public double Right { get; set; }

		/// <summary>The bottom inset.</summary>
		public double Bottom { get; set; }

		/// <summary>Left plus right.</summary>
		public double HorizontalInsets => Left + Right;

		/// <summary>Top plus bottom.</summary>
		public double VerticalInsets => Top + Bottom;

		/// <summary>Insets that are, side by side, the larger of the two.</summary>
		public InsetsD CombineWith(InsetsD other) => new InsetsD(Math.Max(Left, other.Left), Math.Max(Top, other.Top), Math.Max(Right, other.Right), Math.Max(Bottom, other.Bottom));

		/// <summary>WPF thickness of the same sides.</summary>
		public static implicit operator System.Windows.Thickness(InsetsD i) => new System.Windows.Thickness(i.Left, i.Top, i.Right, i.Bottom);

		/// <summary>Insets of the WPF thickness.</summary>
		public static implicit operator InsetsD(System.Windows.Thickness t) => new InsetsD(t.Left, t.Top, t.Right, t.Bottom);

		/// <summary>Equal insets.</summary>
		public static bool operator ==(InsetsD a, InsetsD b) => a.Equals(b);

		/// <summary>Different insets.</summary>
		public static bool operator !=(InsetsD a, InsetsD b) => !a.Equals(b);

		/// <inheritdoc />
		public bool Equals(InsetsD other) => Left == other.Left && Top == other.Top && Right == other.Right && Bottom == other.Bottom;

		/// <inheritdoc />
		public override bool Equals(object obj) => obj is InsetsD i && Equals(i);

		/// <inheritdoc />
		public override int GetHashCode() => HashCode.Combine(Left, Top, Right, Bottom);
	}

	/// <summary>An oriented rectangle whose anchor, size and up vector can be set.</summary>
	public class OrientedRectangle : IOrientedRectangle
	{
		/// <summary>An axis-parallel oriented rectangle of the bounds (anchor at the lower left).</summary>
		public OrientedRectangle(RectD bounds)
		{
			AnchorX = bounds.X;
			AnchorY = bounds.MaxY;
			Width = bounds.Width;
			Height = bounds.Height;
			UpX = 0;
			UpY = -1;
		}

		/// <summary>An oriented rectangle of the given values.</summary>
		public OrientedRectangle(double anchorX, double anchorY, double width, double height, double upX, double upY)
		{
			AnchorX = anchorX;
			AnchorY = anchorY;
			Width = width;
			Height = height;
			UpX = upX;
			UpY = upY;
		}

		/// <inheritdoc />
		public double AnchorX { get; set; }

		/// <inheritdoc />
		public double AnchorY { get; set; }

		/// <inheritdoc />
		public double Width { get; set; }

		/// <inheritdoc />
		public double Height { get; set; }

		/// <inheritdoc />
		public double UpX { get; set; }

		/// <inheritdoc />
		public double UpY { get; set; }
	}

	/// <summary>Helpers on the read-only geometry views.</summary>
	public static class GeometryExtensions
	{
		/// <summary>The rectangle as a value.</summary>
		public static RectD ToRectD(this IRectangle r) => new RectD(r.X, r.Y, r.Width, r.Height);

		/// <summary>The point as a value.</summary>
		public static PointD ToPointD(this IPoint p) => new PointD(p.X, p.Y);

		/// <summary>The WPF point as a value.</summary>
		public static PointD ToPointD(this System.Windows.Point p) => new PointD(p.X, p.Y);

		/// <summary>The size as a value.</summary>
		public static SizeD ToSizeD(this ISize s) => new SizeD(s.Width, s.Height);

		/// <summary>The centre of the rectangle.</summary>
		public static PointD GetCenter(this IRectangle r) => new PointD(r.X + r.Width / 2, r.Y + r.Height / 2);

		/// <summary>The middle of the top side.</summary>
		public static PointD TopCenter(this IRectangle r) => new PointD(r.X + r.Width / 2, r.Y);

		/// <summary>The axis-parallel bounds of the oriented rectangle.</summary>
		public static RectD GetBounds(this IOrientedRectangle r)
		{
			// corners: anchor, anchor + up * height, and both moved by width along the right vector (-upY, upX)
			var ax = r.AnchorX;
			var ay = r.AnchorY;
			var ux = r.UpX * r.Height;
			var uy = r.UpY * r.Height;
			var rx = -r.UpY * r.Width;
			var ry = r.UpX * r.Width;
			var xs = new[] { ax, ax + ux, ax + rx, ax + ux + rx };
			var ys = new[] { ay, ay + uy, ay + ry, ay + uy + ry };
			var minX = Math.Min(Math.Min(xs[0], xs[1]), Math.Min(xs[2], xs[3]));
			var minY = Math.Min(Math.Min(ys[0], ys[1]), Math.Min(ys[2], ys[3]));
			var maxX = Math.Max(Math.Max(xs[0], xs[1]), Math.Max(xs[2], xs[3]));
			var maxY = Math.Max(Math.Max(ys[0], ys[1]), Math.Max(ys[2], ys[3]));
			return new RectD(minX, minY, maxX - minX, maxY - minY);
		}

		/// <summary>The centre of the oriented rectangle.</summary>
		public static PointD GetCenter(this IOrientedRectangle r) => r.GetBounds().Center;
	}
}
