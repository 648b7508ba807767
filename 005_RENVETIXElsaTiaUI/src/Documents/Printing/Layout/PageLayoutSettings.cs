/*
 * Writable page settings read by the page layout. There are four borders that start at 15
 * millimetres each, an optional number column width, and a margin ratio that starts at 0.5 and is
 * clamped by the layout.
 */
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

public class PageLayoutSettings
{
    /// <summary>
    /// This is static and writable. Property initializers read it when each instance is built, so
    /// changing it affects only settings created afterwards.
    /// </summary>
    public static DocumentUnitValue DefaultPageBorder = DocumentUnitValue.For(15, Unit.Millimeter);

    public static double DefaultMarginRatio = 0.5;

    public DocumentUnitValue LeftBorder { get; set; } = DefaultPageBorder;

    public DocumentUnitValue TopBorder { get; set; } = DefaultPageBorder;

    public DocumentUnitValue RightBorder { get; set; } = DefaultPageBorder;

    public DocumentUnitValue BottomBorder { get; set; } = DefaultPageBorder;

    /// <summary>
    /// Null means no number column. The layout then reserves neither width nor gap for it.
    /// </summary>
    public DocumentUnitValue ReservedNumberAreaWidth { get; set; }

    public DocumentUnitValue GivenDocumentWidth { get; }

    public DocumentUnitValue GivenMarginWidth { get; }

    public double MarginRatio { get; set; } = DefaultMarginRatio;

    public bool IsMarginVisible { get; set; }

    public PageLayoutSettings(DocumentUnitValue reservedNumberAreaWidth) =>
        ReservedNumberAreaWidth = reservedNumberAreaWidth;
}
