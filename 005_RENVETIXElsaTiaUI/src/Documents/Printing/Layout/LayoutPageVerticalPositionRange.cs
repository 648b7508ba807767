using System;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

/// <summary>
/// The vertical extent that a paragraph takes on a laid-out page, in layout units: it grows with
/// each row of the paragraph that the page painter reports through <see cref="Adjust"/>.
/// </summary>
public class LayoutPageVerticalPositionRange
{
    /// <summary>
    /// Makes a range with no positions yet; <paramref name="unset"/> is the value that Top and
    /// Bottom hold until the first row is reported.
    /// </summary>
    public LayoutPageVerticalPositionRange(int unset)
    {
        Top = unset;
        Bottom = unset;
    }

    /// <summary>
    /// The top of the highest row reported.
    /// </summary>
    public int Top { get; private set; }

    /// <summary>
    /// The bottom of the lowest row reported.
    /// </summary>
    public int Bottom { get; private set; }

    /// <summary>
    /// True once a row has been reported.
    /// </summary>
    public bool HasPositions { get; private set; }

    /// <summary>
    /// Widens the range to take in a row from <paramref name="top"/> to <paramref name="bottom"/>.
    /// </summary>
    public void Adjust(int top, int bottom)
    {
        Top = HasPositions ? Math.Min(Top, top) : top;
        Bottom = HasPositions ? Math.Max(Bottom, bottom) : bottom;
        HasPositions = true;
    }
}
