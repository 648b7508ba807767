/*
 * Public contract for one page: its size, number and boxes, explicit load and unload, and
 * conversions between page, device and logical coordinates. It also covers rendering into a
 * managed or native buffer, and text, annotation and rectangle queries.
 */
using System;
using System.Windows;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.PDF {
    public interface IPdfPage : IDisposable {
        double Height { get;  }
        double Width { get; }
        int Number { get; }
        PdfPageInfo PageInfo { get; }
        Rect MediaBox { get; }
        Rect CropBox { get; }
        void Load();
        void Unload();
        bool IsLoaded { get; }
        Rect PageToDevice(Size devicePageSize, Rect pageRect);
        Point PageToDevice(Rect deviceRect, Point pagePoint);
        Point DeviceToPage(Rect deviceRect, Point devicePoint);
        /// <summary>
        /// In PdfPage, logical and page coordinates differ only in Y, which is flipped against the
        /// crop box height, so each of these two conversions is its own inverse.
        /// </summary>
        Point PageToLogical(Point pagePoint);
        Point LogicalToPage(Point logicalPoint);
        /// <summary>
        /// Both Render overloads take the same geometry. They differ only in whether pixels go to a
        /// managed array or to native memory.
        /// </summary>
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
