namespace RENVETIX.ElsaTia.Common.Geometry;

/// <summary>
///     A 3x3 affine transformation matrix in two-dimensional space, the platform-neutral
///     counterpart of the WPF matrix: points are row vectors, so x' = x * M11 + y * M21 + OffsetX
///     and y' = x * M12 + y * M22 + OffsetY. Scale and Translate append their operation, so it
///     applies after the transformations already held.
/// </summary>
public struct Matrix
{
    /// <summary>
    ///     Constructs a <see cref="Matrix"/> from its six coefficients.
    /// </summary>
    public Matrix(double m11, double m12, double m21, double m22, double offsetX, double offsetY)
    {
        M11 = m11;
        M12 = m12;
        M21 = m21;
        M22 = m22;
        OffsetX = offsetX;
        OffsetY = offsetY;
    }

    /// <summary>
    ///     The matrix that leaves every point where it is.
    /// </summary>
    public static Matrix Identity => new Matrix(1, 0, 0, 1, 0, 0);

    public double M11 { get; set; }

    public double M12 { get; set; }

    public double M21 { get; set; }

    public double M22 { get; set; }

    public double OffsetX { get; set; }

    public double OffsetY { get; set; }

    /// <summary>
    ///     Appends a scaling by <paramref name="scaleX"/> and <paramref name="scaleY"/> about the origin.
    /// </summary>
    public void Scale(double scaleX, double scaleY)
    {
        M11 *= scaleX;
        M21 *= scaleX;
        OffsetX *= scaleX;
        M12 *= scaleY;
        M22 *= scaleY;
        OffsetY *= scaleY;
    }

    /// <summary>
    ///     Appends a translation by <paramref name="offsetX"/> and <paramref name="offsetY"/>.
    /// </summary>
    public void Translate(double offsetX, double offsetY)
    {
        OffsetX += offsetX;
        OffsetY += offsetY;
    }

    /// <summary>
    ///     The point transformed by this matrix.
    /// </summary>
    public Point Transform(Point point)
    {
        return new Point(point.X * M11 + point.Y * M21 + OffsetX, point.X * M12 + point.Y * M22 + OffsetY);
    }
}
