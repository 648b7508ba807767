using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Geometry;

/// <summary>
///     An axis-aligned rectangle with a non-negative width and height, the platform-neutral
///     counterpart of the WPF rect (see RectConverter). <see cref="Empty"/> has negative infinite
///     width and height; it contains nothing and is the neutral element of <see cref="Union(Rect)"/>.
/// </summary>
public struct Rect : IEquatable<Rect>
{
    private double _x, _y, _width, _height;

    /// <summary>
    ///     Constructs a rectangle from its left, top, width and height.
    /// </summary>
    /// <exception cref="ArgumentException">Width or height is negative.</exception>
    public Rect(double x, double y, double width, double height)
    {
        if (width < 0 || height < 0)
        {
            throw new ArgumentException("Width and height must be non-negative.");
        }

        _x = x;
        _y = y;
        _width = width;
        _height = height;
    }

    /// <summary>
    ///     The smallest rectangle holding both points, in whichever corners they are.
    /// </summary>
    public Rect(Point point1, Point point2)
    {
        _x = Math.Min(point1.X, point2.X);
        _y = Math.Min(point1.Y, point2.Y);
        _width = Math.Max(Math.Max(point1.X, point2.X) - _x, 0);
        _height = Math.Max(Math.Max(point1.Y, point2.Y) - _y, 0);
    }

    /// <summary>
    ///     A rectangle at <paramref name="location"/> of the given size; an empty size gives <see cref="Empty"/>.
    /// </summary>
    public Rect(Point location, Size size)
    {
        if (size.IsEmpty)
        {
            this = Empty;
            return;
        }

        _x = location.X;
        _y = location.Y;
        _width = size.Width;
        _height = size.Height;
    }

    /// <summary>
    ///     A rectangle at the origin of the given size; an empty size gives <see cref="Empty"/>.
    /// </summary>
    public Rect(Size size) : this(new Point(0, 0), size)
    {
    }

    /// <summary>
    ///     The special empty rectangle.
    /// </summary>
    public static Rect Empty { get; } = new Rect
    {
        _x = double.PositiveInfinity,
        _y = double.PositiveInfinity,
        _width = double.NegativeInfinity,
        _height = double.NegativeInfinity,
    };

    public bool IsEmpty => _width < 0;

    public double X
    {
        get => _x;
        set
        {
            ThrowIfEmpty();
            _x = value;
        }
    }

    public double Y
    {
        get => _y;
        set
        {
            ThrowIfEmpty();
            _y = value;
        }
    }

    public double Width
    {
        get => _width;
        set
        {
            ThrowIfEmpty();
            if (value < 0)
            {
                throw new ArgumentException("The width cannot be negative.");
            }

            _width = value;
        }
    }

    public double Height
    {
        get => _height;
        set
        {
            ThrowIfEmpty();
            if (value < 0)
            {
                throw new ArgumentException("The height cannot be negative.");
            }

            _height = value;
        }
    }

    public Point Location
    {
        get => new Point(_x, _y);
        set
        {
            ThrowIfEmpty();
            _x = value.X;
            _y = value.Y;
        }
    }

    public Size Size
    {
        get => IsEmpty ? Size.Empty : new Size(_width, _height);
        set
        {
            if (value.IsEmpty)
            {
                this = Empty;
                return;
            }

            ThrowIfEmpty();
            _width = value.Width;
            _height = value.Height;
        }
    }

    public double Left => _x;

    public double Top => _y;

    /// <summary>
    ///     Left plus width; negative infinity for <see cref="Empty"/>.
    /// </summary>
    public double Right => IsEmpty ? double.NegativeInfinity : _x + _width;

    /// <summary>
    ///     Top plus height; negative infinity for <see cref="Empty"/>.
    /// </summary>
    public double Bottom => IsEmpty ? double.NegativeInfinity : _y + _height;

    public Point TopLeft => new Point(Left, Top);

    public Point TopRight => new Point(Right, Top);

    public Point BottomLeft => new Point(Left, Bottom);

    public Point BottomRight => new Point(Right, Bottom);

    /// <summary>
    ///     True when the point lies inside or on the edge.
    /// </summary>
    public bool Contains(Point point) => Contains(point.X, point.Y);

    public bool Contains(double x, double y) =>
        !IsEmpty && x >= _x && x - _width <= _x && y >= _y && y - _height <= _y;

    /// <summary>
    ///     True when <paramref name="rect"/> lies fully inside this rectangle (edges included).
    /// </summary>
    public bool Contains(Rect rect) =>
        !IsEmpty && !rect.IsEmpty
        && _x <= rect._x && _y <= rect._y
        && _x + _width >= rect._x + rect._width
        && _y + _height >= rect._y + rect._height;

    /// <summary>
    ///     True when the rectangles overlap or touch; never for <see cref="Empty"/>.
    /// </summary>
    public bool IntersectsWith(Rect rect) =>
        !IsEmpty && !rect.IsEmpty
        && rect.Left <= Right && rect.Right >= Left
        && rect.Top <= Bottom && rect.Bottom >= Top;

    /// <summary>
    ///     Shrinks this rectangle to its overlap with <paramref name="rect"/>, or makes it
    ///     <see cref="Empty"/> when they do not intersect.
    /// </summary>
    public void Intersect(Rect rect)
    {
        if (!IntersectsWith(rect))
        {
            this = Empty;
            return;
        }

        double left = Math.Max(Left, rect.Left);
        double top = Math.Max(Top, rect.Top);
        _width = Math.Max(Math.Min(Right, rect.Right) - left, 0);
        _height = Math.Max(Math.Min(Bottom, rect.Bottom) - top, 0);
        _x = left;
        _y = top;
    }

    public static Rect Intersect(Rect rect1, Rect rect2)
    {
        rect1.Intersect(rect2);
        return rect1;
    }

    /// <summary>
    ///     Grows this rectangle to the smallest one holding both; <see cref="Empty"/> adds nothing.
    /// </summary>
    public void Union(Rect rect)
    {
        if (IsEmpty)
        {
            this = rect;
            return;
        }

        if (rect.IsEmpty)
        {
            return;
        }

        double left = Math.Min(Left, rect.Left);
        double top = Math.Min(Top, rect.Top);
        _width = Math.Max(Right, rect.Right) - left;
        _height = Math.Max(Bottom, rect.Bottom) - top;
        _x = left;
        _y = top;
    }

    public static Rect Union(Rect rect1, Rect rect2)
    {
        rect1.Union(rect2);
        return rect1;
    }

    /// <summary>
    ///     Grows this rectangle to hold <paramref name="point"/>.
    /// </summary>
    public void Union(Point point) => Union(new Rect(point, point));

    public static Rect Union(Rect rect, Point point)
    {
        rect.Union(point);
        return rect;
    }

    /// <summary>
    ///     Moves the rectangle by the given amounts.
    /// </summary>
    /// <exception cref="InvalidOperationException">The rectangle is <see cref="Empty"/>.</exception>
    public void Offset(double offsetX, double offsetY)
    {
        ThrowIfEmpty();
        _x += offsetX;
        _y += offsetY;
    }

    public static Rect Offset(Rect rect, double offsetX, double offsetY)
    {
        rect.Offset(offsetX, offsetY);
        return rect;
    }

    /// <summary>
    ///     Grows the rectangle by <paramref name="width"/> on the left and right and by
    ///     <paramref name="height"/> at top and bottom; shrinking below zero gives <see cref="Empty"/>.
    /// </summary>
    public void Inflate(double width, double height)
    {
        ThrowIfEmpty();
        _x -= width;
        _y -= height;
        _width += 2 * width;
        _height += 2 * height;
        if (_width < 0 || _height < 0)
        {
            this = Empty;
        }
    }

    public static Rect Inflate(Rect rect, double width, double height)
    {
        rect.Inflate(width, height);
        return rect;
    }

    private void ThrowIfEmpty()
    {
        if (IsEmpty)
        {
            throw new InvalidOperationException("Empty rect objects cannot be modified.");
        }
    }

    public bool Equals(Rect other) =>
        IsEmpty ? other.IsEmpty
        : _x.Equals(other._x) && _y.Equals(other._y) && _width.Equals(other._width) && _height.Equals(other._height);

    public override bool Equals(object obj) => obj is Rect other && Equals(other);

    public override int GetHashCode() =>
        IsEmpty ? 0 : _x.GetHashCode() ^ _y.GetHashCode() ^ _width.GetHashCode() ^ _height.GetHashCode();

    public static bool operator ==(Rect rect1, Rect rect2) => rect1.Equals(rect2);

    public static bool operator !=(Rect rect1, Rect rect2) => !rect1.Equals(rect2);

    /// <summary>
    ///     "x,y,width,height" in the invariant culture, or "Empty".
    /// </summary>
    public override string ToString() =>
        IsEmpty ? "Empty" : string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", _x, _y, _width, _height);
}
