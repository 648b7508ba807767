using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

/// <summary>
/// Field order A to F must match the native matrix.
/// </summary>
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
public struct FS_MATRIX
{
    /// <summary>
    /// the coefficient which is multiplied to the x coordinate.
    /// </summary>
    public float A;

    /// <summary>
    /// the coefficient which is multiplied to the y coordinate of a source point.
    /// </summary>
    public float B;

    /// <summary>
    /// the coefficient which is multiplied to the x coordinate of a source point.
    /// </summary>
    public float C;

    /// <summary>
    /// the coefficient which is multiplied to the y coordinate.
    /// </summary>
    public float D;

    /// <summary>
    /// the effect of moving the position of transformed coordinate to x direction.
    /// </summary>
    public float E;

    /// <summary>
    /// the effect of moving the position of transformed coordinate to y direction.
    /// </summary>
    public float F;
}
