/*
 * Prints a GraphControl's content. A print document clones the control's visual, sets its zoom
 * (0.5 by default), centres the content and fits it to the page width but not the height. A print
 * dialog limited to all pages in landscape is then shown, and printing happens only when the user
 * confirms. The nested document type adds 15 units to the left margin of every page and paints
 * each page with the canvas background. PreparePrinting has to run before the document prints,
 * because it creates the visual and sets the content rectangle.
 */
using System.Windows;
using System.Windows.Documents;
using System.Printing;
using yWorks.Controls;
using yWorks.Rendering;
using yWorks.Geometry;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization
{
    internal class PrintService
    {
        public static void Print(GraphControl control, string description)
        {
            // Uses a zoom level of 0.5 by default.
            Print(control, 0.5, description);
        }

        public static void Print(GraphControl control, double scale, string description)
        {
            // Transfer settings from sourceControl to new visual
            CanvasPrintDocument printDocument = new MyCanvasPrintDocument(control);
            PreparePrinting(control, scale, printDocument);
            PrintDialog printDialog = new PrintDialog
            {
                PageRangeSelection = PageRangeSelection.AllPages,
                PrintTicket = { PageOrientation = PageOrientation.Landscape },
                UserPageRangeEnabled = false,
                SelectedPagesEnabled = false,
                CurrentPageEnabled = false
            };
            // A cancelled dialog (false) or a null result returns without printing.
            if (!printDialog.ShowDialog().GetValueOrDefault())
                return;

            // No extra insets are passed here; the extra left margin is added per page in
            // MyCanvasPrintDocument.
            printDocument.Print(printDialog, false, false, InsetsD.NULL, description);
        }

        internal static void PreparePrinting(GraphControl sourceControl, double scale, CanvasPrintDocument printDocument)
        {
            var sourceContentRect = sourceControl.ContentRect;
            printDocument.ZoomLevel = scale;
            printDocument.CenterContent = true;
            printDocument.ScaleToPage = true;
            printDocument.FitHorizontally = true;
            printDocument.FitVertically = false;

            // clone visual and show content
            printDocument.CreateVisual(sourceControl);
            // Set after CreateVisual so the printed area matches the source control's content
            // rectangle.
            printDocument.SetContentRect(sourceContentRect);
        }


        class MyCanvasPrintDocument(CanvasControl canvas) : CanvasPrintDocument(canvas)
        {
            protected override FixedPage CreateFixedPage(int page, PageImageableArea imageableArea, InsetsD margins, PageMediaSize mediaSize)
            {
                // Adds 15 units on the left to the margins the page would otherwise use.
                InsetsD margins1 = margins.CombineWith(new InsetsD(15.0d, 0.0d, 0.0d, 0.0d));
                FixedPage result = base.CreateFixedPage(page, imageableArea, margins1, mediaSize);
                result.Background = Canvas.Background;
                return result;
            }
        }
    }
}
