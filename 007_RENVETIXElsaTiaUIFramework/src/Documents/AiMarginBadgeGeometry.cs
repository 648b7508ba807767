using System;

namespace RENVETIX.ElsaTia.UI.Framework.Documents;

/// <summary>
/// Pure (WPF-free) geometry for the margin badge: its diameter and the scale of the text inside it.
/// </summary>
public static class AiMarginBadgeGeometry
{
    /// <summary>The filled badge diameter, in em.</summary>
    public const double TargetDiameterEm = 1.0;

    /// <summary>Ceiling on the text scale as a fraction of the code name font size.</summary>
    public const double MaxFontScale = 0.6;

    /// <summary>Inset between the badge and its text.</summary>
    public const double Padding = 0.5;

    /// <summary>Width of the badge's outline.</summary>
    public const double OutlineThickness = 0.8;

    /// <summary>
    /// Em-based fallback metrics for use when font measurements are unavailable.
    /// </summary>
    public const double FallbackCapsHeightEm = 0.7;
    public const double FallbackInkWidthEm = 0.9;
    public const double FallbackLineSpacingEm = 1.33;

    /// <summary>
    /// Returns the badge diameter and the text scale at which the text fits inside the badge.
    /// </summary>
    public static (double diameter, double textScale) Compute(double codeNameFontSize, double lineSpacingEm, double capsHeightEm, double inkWidthEm)
    {
        // The diameter is capped by both one em and the line height, so it never exceeds either.
        double wantedFont = lineSpacingEm * codeNameFontSize;
        double diameter = Math.Min(codeNameFontSize * TargetDiameterEm, wantedFont);
        // Room left for text after padding on both sides and the outline, clamped at zero; e.g. 16
        // - 1 - 0.8 = 14.2.
        double linePx = (diameter - 2 * Padding - OutlineThickness).AtLeast(0);
        // Diagonal of the ink cell (cap height by ink width).
        double rr = Math.Sqrt(inkWidthEm * inkWidthEm + capsHeightEm * capsHeightEm);
        // Scale so the ink diagonal spans the inner room; e.g. ink 0.9 by 0.7 gives rr ≈ 1.14, so
        // fit ≈ 12.4 at 14.2.
        double fit = rr > 0 ? linePx / rr : 0;
        // Capped at 0.6 of the font size and floored at 1; at size 16 the cap is 9.6, so the
        // result is 9.6.
        return (diameter, Math.Min(fit, MaxFontScale * codeNameFontSize).AtLeast(1));
    }
}
