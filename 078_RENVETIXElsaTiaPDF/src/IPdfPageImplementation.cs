/*
 * Backend page contract that PdfPage wraps. It has no logical-coordinate methods, and it exposes
 * Rotation, which PdfPage folds into PdfPageInfo.
 */
using System;
using System.Windows;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.PDF {
    public interface IPdfPageImplementation : IDisposable {
        double Height { get; }
        double Width { get; }
        int Number { get; }
        PdfPageRotation Rotation { get; }
        Rect MediaBox { get; }
        Rect CropBox { get; }
        void Load();
        void Unload();
        bool IsLoaded { get; }
        /// <summary>
        /// Before calling this, PdfPage flips the page point's Y against the crop box height. It
        /// flips the results of DeviceToPage the same way.
        /// </summary>
        Point PageToDevice(Rect deviceRect, Point pagePoint);
        Point DeviceToPage(Rect deviceRect, Point devicePoint);
        void Render(int offsetX, int offsetY, int frameWith, int frameHeight, int width, int height, byte[] buffer, PdfPageRenderOption options);
        void Render(int offsetX, int offsetY, int frameWidth, int frameHeight, int width, int height, IntPtr buffer, PdfPageRenderOption options);
        int TextLength { get; }
        string GetText();
        List<PDFAnnotationModel> GetAnnotations();
        Rect[] GetSelectionRectangles();
        Rect[] GetCharacterRectangles();
        Rect[] GetImageRectangles();

    }
}
