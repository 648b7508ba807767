namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// A range of doubles from Start to End, both included; Extent is End - Start, so 0.2..0.6 has
/// Extent 0.4. A mutable struct: setting Start or End changes only the copy it is called on.
/// </summary>
public struct DoubleRange
{
    /// <summary>
    /// Both ends NaN: the range of something not placed (yet).
    /// </summary>
    public static readonly DoubleRange Invalid = new(double.NaN, double.NaN);

    public DoubleRange(double start, double end)
    {
        Start = start;
        End = end;
    }

    public double Start { get; set; }

    public double End { get; set; }

    public double Extent => End - Start;

    public override string ToString()
    {
        return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}..{1}", Start, End);
    }
}
