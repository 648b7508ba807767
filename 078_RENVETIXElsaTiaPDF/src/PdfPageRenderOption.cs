using System;

namespace RENVETIX.ElsaTia.PDF {
    /// <summary>
    /// Bit flags, so they can be combined; Default means no flags are set.
    /// </summary>
    [Flags]
    public enum PdfPageRenderOption {
        Default = 0x0000,
        Annotations = 0x0001,
        GrayScale = 0x0010,
        Quick = 0x0100
    }
}
