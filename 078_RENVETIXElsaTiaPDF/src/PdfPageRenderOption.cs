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
        Quick = 0x0100,
        /// <summary>
        /// Renders without annotations.
        /// </summary>
        AnnotationIndicationOff = 0x0002,
        GrayscaleRendering = GrayScale,
        /// <summary>
        /// Quick drawing, without the full rendering pass.
        /// </summary>
        RenderOnly = Quick
    }
}
