using System;
namespace RENVETIX.ElsaTia.Common.Pdf.Provider;

/// <summary>
/// Values combine as bits.
/// </summary>
[Flags]
public enum RenderPageFlags : int
{
    // Set if annotations are to be rendered.
    FPDF_ANNOT = 0x01,

    // Set if using text rendering optimized for LCD display. This flag will only
    // take effect if anti-aliasing is enabled for text.
    FPDF_LCD_TEXT = 0x02,

    // Set whether to render in gray scale.
    FPDF_GRAYSCALE = 0x08,

    // A bit that the engine's render flags leave unused: text is drawn as without it.
    FPDF_OPTIMIZE_TEXT = 0x40,

    // Set if rendering for printing.
    FPDF_PRINTING = 0x800,

    // Quick setting to render a thumbnail.
    FPDF_THUMBNAIL = 0x8000
}
