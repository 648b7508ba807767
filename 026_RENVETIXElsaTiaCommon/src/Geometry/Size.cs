using System;

namespace RENVETIX.ElsaTia.Common.Geometry;

/// <summary>
///     Represents a pair of floating point values.
/// </summary>
public struct Size
{
    /// <summary>
    /// Both fields stay non-negative for every value built through the constructor or setters; only
    /// Empty holds negative infinity, which is what IsEmpty tests.
    /// </summary>
    private double _width, _height;

    /// <summary>
    ///     Constructs a <see cref="Size"/>.
    /// </summary>
    /// <param name="width">
    ///     The width.
    /// </param>
    /// <param name="height">
    ///     The height.
    /// </param>
    /// <remarks>
    ///     If <paramref name="width"/> is less than 0 or <paramref name="height"/> is less than 0 an ArgumentException will be thrown.
    /// </remarks>
    public Size(double width, double height)
    {
        // Width is checked first, so when both are negative the exception names width. NaN fails
        // both comparisons and is stored as given.
        if (width < 0 || height < 0)
        {
            if (width < 0)
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("width must be greater than or equal to 0."), StringExtensions.NlsNeutral("width"));
            }
            if (height < 0)
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("height must be greater than or equal to 0."), StringExtensions.NlsNeutral("height"));
            }
        }
        // A default-initialised Size is 0 by 0, which counts as a real size and not as Empty.
        _width = width;
        _height = height;
    }


    /// <summary>
    ///     Returns if this <see cref="Size"/> is the special empty size.
    /// </summary>
    public bool IsEmpty => _width < 0;

    /// <summary>
    ///     Gets or sets the width component of this <see cref="Size"/>.
    /// </summary>
    /// <exception cref="InvalidOperationException">
    ///     Thrown if this <see cref="Size"/> is Empty.
    /// </exception>
    /// <exception cref="ArgumentException">
    ///     The width may not be negative.
    /// </exception>
    public double Width
    {
        // On Empty this returns negative infinity rather than throwing; callers should test
        // IsEmpty before reading.
        get => _width;
        set
        {
            // The empty check comes before the range check, so setting a valid value on Empty
            // still throws InvalidOperationException.
            if (IsEmpty)
            {
                throw new InvalidOperationException(StringExtensions.NlsNeutral("Empty size objects cannot be modified."));
            }
            if (value < 0)
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("The width cannot be negative."));
            }
            _width = value;
        }
    }

    /// <summary>
    ///     Gets or sets the height component of this <see cref="Size"/>.
    /// </summary>
    /// <exception cref="InvalidOperationException">
    ///     Thrown if this Size is Empty.
    /// </exception>
    /// <exception cref="ArgumentException">
    ///     The height may not be negative.
    /// </exception>
    public double Height
    {
        get => _height;
        set
        {
            if (IsEmpty)
            {
                throw new InvalidOperationException(StringExtensions.NlsNeutral("Empty size objects cannot be modified."));
            }
            if (value < 0)
            {
                throw new ArgumentException(StringExtensions.NlsNeutral("The height cannot be negative."));
            }

            _height = value;
        }
    }

    /// <summary>
    ///     Explicitly converts a <see cref="Size"/> instance into a <see cref="Vector"/>.
    /// </summary>
    /// <param name="size">
    ///     The <see cref="Size"/> instance to convert.
    /// </param>
    /// <returns>
    ///     The resulting <see cref="Vector"/> instance.
    /// </returns>
    public static explicit operator Vector(Size size)
    {
        // No empty check here: converting Empty gives a vector with both components at negative
        // infinity.
        return new Vector(size._width, size._height);
    }

    /// <summary>
    ///     Explicitly converts a <see cref="Size"/> instance into a <see cref="Point"/>.
    /// </summary>
    /// <param name="size">
    ///     The <see cref="Size"/> to convert.
    /// </param>
    /// <returns>
    ///     The resulting <see cref="Point"/> instance.
    /// </returns>
    public static explicit operator Point(Size size)
    {
        // As with the vector conversion, Empty becomes a point at negative infinity in both
        // coordinates.
        return new Point(size._width, size._height);
    }

    /// <summary>
    ///     Represents the Empty <see cref="Size"/>.
    /// </summary>
    public static Size Empty { get; } = CreateEmptySize();

    /// <summary>
    /// The object initialiser writes the fields directly, skipping the non-negative check that the
    /// constructor and setters would apply.
    /// </summary>
    private static Size CreateEmptySize()
    {
        // We can't set these via the ctor because they are not allowed to be negative.
        Size s = new()
        {
            _width = double.NegativeInfinity,
            _height = double.NegativeInfinity
        };
        return s;
    }
}
