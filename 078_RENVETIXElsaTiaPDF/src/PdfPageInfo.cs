/*
 * Immutable value pairing a page number with its size and rotation. PdfPage.PageInfo builds a
 * fresh one on each read.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.PDF {
    public struct PdfPageInfo {
        public int Number { get; }
        public Size Size { get; }
        public PdfPageRotation Rotation { get; }

        public PdfPageInfo(int pageNumber, Size size, PdfPageRotation rotation) {
            Number = pageNumber;
            Size = size;
            Rotation = rotation;
        }
    }
}
