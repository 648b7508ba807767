/*
 * Adapts a backend page to IPdfPage and adds conversion into a logical space whose Y is flipped
 * against the crop box height. Load, Unload and Dispose go through the owning PdfDocument, which
 * checks the loaded state first. Annotation and rectangle queries fetch backend results and
 * convert them to logical coordinates. Annotations are also clipped to the crop box and dropped
 * when nothing visible is left.
 */
using System;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.PDF {
    internal class PdfPage : IPdfPage {
        private readonly PdfDocument Document;
        private bool disposedValue;
        internal IPdfPageImplementation Implementation { get; private set; }

        internal PdfPage(IPdfPageImplementation implementation, PdfDocument document) {
            Contract.RequiresNotNull(implementation, nameof(implementation));
            Contract.RequiresNotNull(document, nameof(document));
            Implementation = implementation;
            // Number is cached at construction. The other size and box properties are read from
            // the backend on every access.
            Number = Implementation.Number;
            Document = document;
        }
        public double Height => Implementation.Height;
        public double Width => Implementation.Width;
        public int Number { get; }
        /// <summary>
        /// A new struct is built on each read, from the current width, height and rotation.
        /// </summary>
        public PdfPageInfo PageInfo => new PdfPageInfo(Number, new Size(Width, Height), Implementation.Rotation);
        public bool IsLoaded => Implementation.IsLoaded;
        public Rect MediaBox => Implementation.MediaBox;
        public Rect CropBox => Implementation.CropBox;

        public void Load() {
            Document.LoadPage(this);
        }
        public void Unload() {
            Document.UnloadPage(this);
        }
        public Point DeviceToPage(Rect deviceRect, Point devicePoint) {
            var p = Implementation.DeviceToPage(deviceRect, devicePoint);
            return PageToLogical(p);
        }
        public Point LogicalToPage(Point logicalPoint) {
            // Example: with a crop box 800 high, logical Y 100 maps to page Y 700, and
            // PageToLogical maps it back.
            return new Point(logicalPoint.X, CropBox.Height - logicalPoint.Y);
        }
        /// <summary>
        /// Device: origin top left corner
        /// Page: origin bottom left corner
        /// </summary>
        public Rect PageToDevice(Size devicePageSize, Rect pageRect) {
            // The device rectangle starts at (0, 0) with the given size. Both corners are
            // converted separately, and new Rect(Point, Point) takes the smaller and larger
            // coordinates, so the result is normalised even though the Y flip swaps top and
            // bottom.
            var deviceRect = new Rect(devicePageSize);
            var topLeft = PageToDevice(deviceRect, pageRect.TopLeft);
            var bottomRight = PageToDevice(deviceRect, pageRect.BottomRight);

            return new Rect(topLeft, bottomRight);
        }
        public Point PageToLogical(Point pagePoint) {
            return new Point(pagePoint.X, CropBox.Height - pagePoint.Y);
        }
        public Point PageToDevice(Rect deviceRect, Point pagePoint) {
            // Flips Y against the crop box height before handing the point to the backend. This is
            // the same flip PageToLogical uses.
            var point = new Point(pagePoint.X, CropBox.Height - pagePoint.Y);
            return Implementation.PageToDevice(deviceRect, point);
        }
        public void Render(int offsetX, int offsetY, int frameWidth, int frameHeight, int width, int height, byte[] buffer, PdfPageRenderOption options) {
            Implementation.Render(offsetX, offsetY, frameWidth, frameHeight, width, height, buffer, options);
        }
        public void Render(int offsetX, int offsetY, int frameWidth, int frameHeight, int width, int height, IntPtr buffer, PdfPageRenderOption options) {
            Implementation.Render(offsetX, offsetY, frameWidth, frameHeight, width, height, buffer, options);
        }
        public int TextLength => Implementation.TextLength;

        public string GetText() {
            return Implementation.GetText();
        }
        public List<PDFAnnotationModel> GetAnnotations() {
            // Loads the page first. Other queries, such as GetText, do not load it.
            Load();
            List<PDFAnnotationModel> ret = new List<PDFAnnotationModel>();
            // The backend's annotation objects are modified in place: Page, Rectangle and Areas
            // are overwritten on each annotation that is kept.
            var annotatations = Implementation.GetAnnotations();
            foreach (var annotation in annotatations) {
                if (annotation.IsSupportedAnnotytion) {
                    annotation.Page = this;
                    // Converts the rectangle, then clips it to the crop box from 0 to its width
                    // and height. Example: with a 600 by 800 crop box, a rectangle at X -10, Y
                    // 750, 100 wide and 20 high becomes X -10, Y 50 logically, and is clipped to X
                    // 0, Y 50, 90 wide, 20 high.
                    var rect = PageToLogical(annotation.Rectangle);
                    var left = Math.Max(rect.Left, 0);
                    var top = Math.Max(rect.Top, 0);
                    var right = Math.Min(rect.Right, CropBox.Width);
                    var bottom = Math.Min(rect.Bottom, CropBox.Height);
                    // An annotation whose clipped rectangle lacks positive width and height is
                    // dropped along with all its areas.
                    if (right > left && bottom > top) {
                        rect = new Rect(left, top, right - left, Math.Abs(bottom - top));
                        annotation.Rectangle = rect;
                        var newAreas = new List<Rect>();
                        foreach (var area in annotation.Areas) {
                            rect = PageToLogical(area);
                            left = Math.Max(rect.Left, 0);
                            top = Math.Max(rect.Top, 0);
                            right = Math.Min(rect.Right, CropBox.Width);
                            bottom = Math.Min(rect.Bottom, CropBox.Height);
                            // Sub-areas are clipped the same way. Areas left empty are dropped one
                            // by one, while the annotation stays.
                            if (right > left && bottom > top) {
                                rect = new Rect(left, top, right - left, Math.Abs(bottom - top));
                                newAreas.Add(rect);
                            }
                        }
                        annotation.Areas = newAreas;
                        ret.Add(annotation);
                    }
                }
            }
            return ret;
        }
        public Rect[] GetSelectionRectangles() {
            var rectangles = Implementation.GetSelectionRectangles();
            return rectangles.Select(r => PageToLogical(r)).ToArray();
        }
        public Rect[] GetCharacterRectangles() {
            var rectangles = Implementation.GetSelectionRectangles();
            return rectangles.Select(r => PageToLogical(r)).ToArray();
        }

        public Rect[] GetImageRectangles() {
            var rectangles = Implementation.GetImageRectangles();
            return rectangles.Select(r => PageToLogical(r)).ToArray();
        }
        private Rect PageToLogical(Rect rect) {
            // Only the origin's Y is flipped; width and height are kept. Example: crop box height
            // 800 and rect Y 700 give Y 100.
            return new Rect(rect.X, CropBox.Height - rect.Y, rect.Width, rect.Height);
        }
        protected virtual void Dispose(bool disposing) {
            if (!disposedValue) {
                if (disposing) {
                    // Disposing only unloads through the document. Nothing else checks
                    // disposedValue, so Load still works afterwards, but a second Dispose does not
                    // unload again.
                    Unload();
                }
                disposedValue = true;
            }
        }
        public void Dispose() {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(true);
        }
    }
}
