using System;
namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
/// Values combine as bits.
/// </summary>
[Flags]
public enum PdfPageRenderOption
{
    Default = 0,

    Annotations = 1,

    /// <summary>
    /// Separate bits so options can be combined.
    /// </summary>
    GrayScale = 0x10, //Set if render in GrayScale

    Quick = 0x100, //Set if render in grayscale - font anti-aliasing disabled

    /// <summary>
    /// Renders images and text in high quality.
    /// </summary>
    HighQualityImage = 0x1000,

    /// <summary>
    /// Renders as for printing, with text laid out so that glyphs do not collide.
    /// </summary>
    QualityAndCollision = 0x2000,

    HighQualityImageAndCollision = HighQualityImage | QualityAndCollision,

    /// <summary>
    /// Names the viewers use: None and NoAnnot render without annotations, Annot with them.
    /// </summary>
    None = Default,
    NoAnnot = Default,
    Annot = Annotations
}
