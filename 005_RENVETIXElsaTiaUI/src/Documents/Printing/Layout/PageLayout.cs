/*
 * Splits a printed page into nested rectangles: the page, the printable area inside the borders, a
 * number column at its left, the document text area, and a margin column to the right of the text.
 * The computing constructor converts every setting into one integer unit and derives each area
 * from the ones before it. The last public constructor takes page and text bounds already worked
 * out and only fits the number column and the margin around them. ConvertedTo copies a finished
 * layout into another unit, one rectangle at a time.
 */
using System;
using System.Drawing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

public class PageLayout
{
    /// <summary>
    /// Unit of every bounds rectangle here. The public constructors use the converter's default
    /// unit.
    /// </summary>
    public Unit Unit { get; }

    public Rectangle PageBounds { get; private set; }

    public Rectangle PrintableAreaBounds { get; private set; }

    public Rectangle NumberAreaBounds { get; private set; }

    public Rectangle DocumentAreaBounds { get; private set; }

    public Rectangle MarginAreaBounds { get; private set; }

    /// <summary>
    /// Stored already clamped to 0..0.9 by the computing constructor. The constructor that takes
    /// bounds leaves it at 0.
    /// </summary>
    public double MarginToDocumentRatio { get; set; }

    public bool IsMarginEnabled { get; set; }

    private PageLayout(Unit unit) => Unit = unit;

    /// <summary>
    /// Layout without an original page size. Uniform scaling is off, so the null page size is never
    /// read.
    /// </summary>
    public PageLayout(
        PageLayoutSettings pageLayoutSettings,
        SizeInDocumentUnits paperSize,
        bool isLandscape,
        DocumentUnitConverter documentUnitConverter
    ) : this(
        pageLayoutSettings,
        null,
        paperSize,
        isLandscape,
        false,
        documentUnitConverter,
        documentUnitConverter.DefaultUnit
    ) { }

    public PageLayout(
        PageLayoutSettings pageLayoutSettings,
        SizeInDocumentUnits originalDocumentPageSize,
        SizeInDocumentUnits paperSize,
        bool isLandscape,
        bool uniformScaling,
        DocumentUnitConverter documentUnitConverter
    ) : this(
        pageLayoutSettings,
        originalDocumentPageSize,
        paperSize,
        isLandscape,
        uniformScaling,
        documentUnitConverter,
        documentUnitConverter.DefaultUnit
    ) { }

    private PageLayout(
        PageLayoutSettings pageLayoutSettings,
        SizeInDocumentUnits originalDocumentPageSize,
        SizeInDocumentUnits paperSize,
        bool isLandscape,
        bool uniformScaling,
        DocumentUnitConverter documentUnitConverter,
        Unit unit
    ) : this(unit) {
        // A ratio of 1.2 becomes 0.9 and -0.1 becomes 0. So a visible margin leaves the text at
        // least a tenth of the document area before the gap is taken off.
        MarginToDocumentRatio =
            Math.Min(Math.Max(pageLayoutSettings.MarginRatio, 0), 0.9);
        int rawPaperWidth = documentUnitConverter.GetInt(paperSize.Width, unit);

        int rawPaperHeight =
            documentUnitConverter.GetInt(paperSize.Height, unit);

        // Landscape swaps the paper sides: a sheet 210 wide and 297 high becomes a page 297 wide
        // and 210 high.
        int pageWidth = isLandscape ? rawPaperHeight : rawPaperWidth;
        int pageHeight = isLandscape ? rawPaperWidth : rawPaperHeight;
        PageBounds = new Rectangle(new Point(0, 0), new Size(pageWidth, pageHeight));
        int printableAreaX =
            documentUnitConverter.GetInt(pageLayoutSettings.LeftBorder, unit);

        int printableAreaRight =
            documentUnitConverter.GetInt(pageLayoutSettings.RightBorder, unit);

        // Nothing clamps the border values. Borders wider than the paper give a negative width.
        int printableAreaWidth = pageWidth;
        printableAreaWidth -= printableAreaX + printableAreaRight;

        int printableAreaY =
            documentUnitConverter.GetInt(pageLayoutSettings.TopBorder, unit);

        int printableAreaBottom =
            documentUnitConverter.GetInt(pageLayoutSettings.BottomBorder, unit);

        int printableAreaHeight = pageHeight;
        printableAreaHeight -= printableAreaY + printableAreaBottom;

        // A null reserved width means no number column, and the check below then adds no number
        // gap either.
        int numberAreaWidth =
            pageLayoutSettings.ReservedNumberAreaWidth == null
            ? 0
            : documentUnitConverter.GetInt(
                pageLayoutSettings.ReservedNumberAreaWidth,
                unit
            );

        int numberAreaSpacing = numberAreaWidth == 0
            ? 0
            : documentUnitConverter.GetInt(
                PrintLayoutSettings.DocumentNumberGapDef,
                unit
            );

        // Example in millimetre values: a page 210 wide with 15 borders and a number column of 10
        // gives printable width 180 and a number gap of 2. The document area then starts at 27 and
        // is 168 wide.
        int documentAreaX = printableAreaX + numberAreaWidth + numberAreaSpacing;
        int documentAreaWidth = printableAreaWidth - (numberAreaWidth + numberAreaSpacing);

        int numberMarginGap =
            documentUnitConverter.GetInt(PrintLayoutSettings
                .DocumentMarginGapDef, unit);

        int documentWidth = documentAreaWidth;

        // With ratio 0.5 and an area of 168, the text gets 84 less the gap of 4, so 80, and the
        // margin later gets 168 - 80 - 4 = 84. With the margin hidden and no scaling, the text
        // keeps the whole area and the margin width comes out as minus the gap.
        if (pageLayoutSettings.IsMarginVisible) {
            var lessThanOne = 1.0 - MarginToDocumentRatio;

            // Math.Min caps the product at int.MaxValue before the conversion. Convert.ToInt32
            // rounds to the nearest integer, and halves go to the even one.
            documentWidth =
                Convert.ToInt32(
                    Math.Min(documentAreaWidth * lessThanOne, int.MaxValue)
                );

            documentWidth -= numberMarginGap;
        }

        int documentHeight = printableAreaHeight;

        // Needs a non-null original page size. The text is scaled by one factor on both axes:
        // first to fill the available width, and only if that makes it taller than the printable
        // area, to fill the height instead.
        if (uniformScaling) {
            double originalDocumentWidth =
                documentUnitConverter.GetFloat(originalDocumentPageSize.Width, unit);

            double originalDocumentHeight =
                documentUnitConverter.GetFloat(originalDocumentPageSize.Height, unit);

            double horizontalFactor = documentWidth / originalDocumentWidth;
            double verticalFactor = printableAreaHeight / originalDocumentHeight;

            var testRect = new System.Windows.Rect(
                0,
                0,
                originalDocumentWidth * horizontalFactor,
                originalDocumentHeight * horizontalFactor
            );

            // Example: text width 80 and printable height 267. A 210 by 297 original scales by
            // about 0.381 to 80 by 113 and fits. A 100 by 1000 original would be 800 high, so it
            // is scaled by about 0.267 to 27 by 267.
            if (testRect.Height > printableAreaHeight) {
                documentHeight =
                    Convert.ToInt32(originalDocumentHeight * verticalFactor);

                documentWidth = Convert.ToInt32(originalDocumentWidth * verticalFactor);
            }

            else {
                documentHeight =
                    Convert.ToInt32(originalDocumentHeight * horizontalFactor);

                documentWidth =
                    Convert.ToInt32(originalDocumentWidth * horizontalFactor);
            }
        }

        // The margin takes whatever is left after the text and the gap, so shrinking the text
        // through scaling widens the margin. This width is measured from the document area width,
        // which already excludes the number column and its gap.
        int marginAreaWidth = documentAreaWidth - documentWidth - numberMarginGap;

        PrintableAreaBounds = new Rectangle(
            new Point(printableAreaX, printableAreaY),
            new Size(printableAreaWidth, printableAreaHeight)
        );

        NumberAreaBounds = new Rectangle(
            PrintableAreaBounds.Location,
            new Size(numberAreaWidth, printableAreaHeight)
        );

        var documentPosition = new Point(documentAreaX, printableAreaY);
        DocumentAreaBounds = new Rectangle(
            documentPosition,
            new Size(documentWidth, documentHeight)
        );

        // The margin starts one gap to the right of the text's right edge and takes the text's top
        // and height.
        var marginPosition = new Point(
            DocumentAreaBounds.Right + numberMarginGap,
            printableAreaY
        );

        MarginAreaBounds = new Rectangle(
            marginPosition,
            new Size(marginAreaWidth, documentHeight)
        );
    }

    /// <summary>
    /// Layout from bounds worked out elsewhere. The page and text rectangles are used as given, and
    /// only the printable area, the number column and the margin are derived around them.
    /// </summary>
    public PageLayout(
        PageLayoutSettings pageLayoutSettings,
        DocumentUnitValue documentWidth,
        SizeInDocumentUnits paperSize,
        RectangleInDocumentUnits pageBoundsInDocUnits,
        RectangleInDocumentUnits textDocBoundsInDocUnits,
        DocumentUnitConverter documentUnitConverter
    ) : this(documentUnitConverter.DefaultUnit) {
        PageBounds = pageBoundsInDocUnits.AsDrawingRectangle();
        int printableAreaX =
            documentUnitConverter.GetInt(pageLayoutSettings.LeftBorder, Unit);

        int printableAreaWidth = PageBounds.Width;
        printableAreaWidth -= printableAreaX;

        printableAreaWidth -=
            documentUnitConverter.GetInt(pageLayoutSettings.RightBorder, Unit);

        int printableAreaY =
            documentUnitConverter.GetInt(pageLayoutSettings.TopBorder, Unit);

        int printableAreaHeight = PageBounds.Height;
        printableAreaHeight -= printableAreaY;

        printableAreaHeight -=
            documentUnitConverter.GetInt(pageLayoutSettings.BottomBorder, Unit);

        PrintableAreaBounds = new Rectangle(
            new Point(printableAreaX, printableAreaY),
            new Size(printableAreaWidth, printableAreaHeight)
        );

        int numberAreaWidth =
            pageLayoutSettings.ReservedNumberAreaWidth == null
            ? 0
            : documentUnitConverter.GetInt(
                pageLayoutSettings.ReservedNumberAreaWidth,
                Unit
            );

        NumberAreaBounds = new Rectangle(
            PrintableAreaBounds.Location,
            new Size(numberAreaWidth, PrintableAreaBounds.Height)
        );

        DocumentAreaBounds = textDocBoundsInDocUnits.AsDrawingRectangle();
        // Here the gap between the number column and the text is read from the given positions,
        // not from the gap setting. Text starting at 27 after a column ending at 25 gives 2.
        int numberGap = DocumentAreaBounds.Left - NumberAreaBounds.Right;

        int marginAreaWidth =
            printableAreaWidth - (numberAreaWidth + numberGap);

        int numberMarginGap =
            documentUnitConverter.GetInt(PrintLayoutSettings.DocumentMarginGapDef, Unit);

        int documentWidthInUnits = DocumentAreaBounds.Width;
        // Example: printable width 180, number column 10, gap 2, text 86 and margin gap 4 give a
        // margin of 180 - 12 - 86 - 4 = 78.
        marginAreaWidth -= documentWidthInUnits + numberMarginGap;
        var marginPosition = new Point(DocumentAreaBounds.Right + numberMarginGap, printableAreaY);

        // Unlike the computing constructor, the margin here takes the full printable height rather
        // than the text height.
        MarginAreaBounds = new Rectangle(
            marginPosition,
            new Size(marginAreaWidth, PrintableAreaBounds.Height)
        );
    }

    /// <summary>
    /// Returns a new layout and leaves this one unchanged. Each rectangle is converted on its own,
    /// and the ratio is copied as it is.
    /// </summary>
    public PageLayout ConvertedTo(Unit targetUnit, DocumentUnitConverter documentUnitConverter) {
        var convertedLayout = new PageLayout(targetUnit);

        convertedLayout.PageBounds =
            documentUnitConverter.ConvertRectangle(PageBounds, Unit, targetUnit);

        convertedLayout.PrintableAreaBounds =
            documentUnitConverter.ConvertRectangle(PrintableAreaBounds, Unit, targetUnit);

        convertedLayout.NumberAreaBounds =
            documentUnitConverter.ConvertRectangle(NumberAreaBounds, Unit, targetUnit);

        convertedLayout.DocumentAreaBounds =
            documentUnitConverter.ConvertRectangle(DocumentAreaBounds, Unit, targetUnit);

        convertedLayout.MarginAreaBounds =
            documentUnitConverter.ConvertRectangle(MarginAreaBounds, Unit, targetUnit);

        convertedLayout.MarginToDocumentRatio = MarginToDocumentRatio;
        return convertedLayout;
    }
}
