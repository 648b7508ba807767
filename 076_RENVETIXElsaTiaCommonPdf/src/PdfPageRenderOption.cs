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

    Quick = 0x100 //Set if render in grayscale - font anti-aliasing disabled
}
