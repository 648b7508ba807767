using yWorks.Controls;
using yWorks.Geometry;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
    class PrintService
    {
        /// <summary>
        /// This method offers a simple UI for printing. 
        /// </summary>
        /// <param name="control"></param>
        /// <param name="description"></param>
        public static void Print(GraphControl control, string description)
        {
            // A scale of 1 means one diagram unit per printed unit before ShrinkToFit is applied.
            Print(control, 1, description);
        }

        /// <summary>
        /// This method offers a simple UI for printing. 
        /// </summary>
        /// <param name="control"></param>
        /// <param name="scale"></param>
        public static void Print(GraphControl control, double scale, string description)
        {
            // initialize the print document
            yWorks.Printing.TiledPrintDocument tiledPrintDocument
                = new yWorks.Printing.TiledPrintDocument(control);
            // The document is configured before the dialog opens, so its bounds reflect the
            // control's content at the moment Print was called.
            PreparePrinting(control, tiledPrintDocument);
            PrintDialog pd = new PrintDialog();



            // disable irrelevant print dialog UI controls
            pd.PageRangeSelection = PageRangeSelection.AllPages;
            // Only whole-document printing is offered, so the page-range, selection and
            // current-page options are turned off.
            pd.UserPageRangeEnabled = false;
            pd.SelectedPagesEnabled = false;
            pd.CurrentPageEnabled = false;

            // show the dialog that allows specifying the print parameters
            if (pd.ShowDialog() != true)
            {
                // the user has canceled the print dialog
                return;
            }

            // Insets are empty, so the tiles use the full printable area the dialog reports.
            tiledPrintDocument.Print(pd, true, false, yWorks.Geometry.InsetsD.EMPTY, description);

        }

        // helper function
        private static void PreparePrinting(GraphControl sourceControl, yWorks.Printing.TiledPrintDocument printDocument)
        {
            // The content rectangle is read before SetContent, and the bounds are assigned after
            // it. Moving the Bounds assignment above SetContent would let SetContent override it.
            RectD bounds = sourceControl.ContentRect;

            printDocument.PageScale = 1.0;
            // With ShrinkToFit and WrapPages together, the diagram is scaled down to fit the page.
            // Content that still exceeds a page is tiled across several pages.
            printDocument.ShrinkToFit = true;
            printDocument.WrapPages = true;
            printDocument.IncreaseEmptyExportBounds = true;
            printDocument.IncreaseBoundsForNiceSeparationOfPages = false;

            printDocument.SetContent(sourceControl);

            printDocument.Bounds = bounds;
        }
    }
}
