/*
 * Annotation and page sizes, each defined once as a static millimetre value and converted per
 * instance into integer fields in one target unit. The constructor first validates the requested
 * unit with the converter and keeps the result as TargetUnit, then converts every definition into
 * it. Integer fields and measurements taken with TargetUnit therefore share one scale. The static
 * font, font size and ratio defaults are plain values and are not converted.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Layout;

public class PrintLayoutSettings
{
    /// <summary>
    /// Each definition is in millimetres. InitializeSettings fills the integer field of the same
    /// name, without the Def suffix, from it.
    /// </summary>
    public static readonly DocumentUnitValue FullAnnotationLabelMinimumHeightDef =
        DocumentUnitValue.For(7, Unit.Millimeter);

    public static readonly DocumentUnitValue FullAnnotationLabelPaddingDef =
        DocumentUnitValue.For(0.7f, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationMaximumWidthDef =
        DocumentUnitValue.For(32, Unit.Millimeter);

    public static readonly DocumentUnitValue AnnotationBorderThicknessDef =
        DocumentUnitValue.For(0.50, Unit.Millimeter);

    public static readonly DocumentUnitValue FullAnnotationLabelWidthDef =
        DocumentUnitValue.For(4, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationsMarginLeftDef =
        DocumentUnitValue.For(0.7f, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationsMarginRightDef =
        DocumentUnitValue.For(0.7f, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationHeightDef =
        DocumentUnitValue.For(4, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationMarginBottomDef =
        DocumentUnitValue.For(0.7f, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationMarginLeftDef =
        DocumentUnitValue.For(0.7f, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationMarginRightDef =
        DocumentUnitValue.For(0.7f, Unit.Millimeter);

    /// <summary>
    /// A square icon of 3.4 millimetres. Its width alone also sets the entity icon total width
    /// below.
    /// </summary>
    public static readonly SizeInDocumentUnits AnnotationIconSizeDef =
        new SizeInDocumentUnits(3.4f, 3.4f, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationPaddingLeftDef =
        DocumentUnitValue.For(1, Unit.Millimeter);

    public static readonly DocumentUnitValue SubAnnotationPaddingRightDef =
        DocumentUnitValue.For(1, Unit.Millimeter);

    public static readonly DocumentUnitValue DocumentMarginGapDef =
        DocumentUnitValue.For(4, Unit.Millimeter);

    public static readonly DocumentUnitValue DocumentNumberGapDef =
        DocumentUnitValue.For(2, Unit.Millimeter);

    public static readonly DocumentUnitValue ParagraphNumberMinimumHeightDef =
        DocumentUnitValue.For(4, Unit.Millimeter);

    public static DocumentUnitValue SubAnnotationEntityIconTotalWidthDef =>
        AnnotationIconSizeDef.Width;

    /// <summary>
    /// Kept apart from PageLayoutSettings.DefaultMarginRatio, which is 0.5. Neither value is read
    /// from the other.
    /// </summary>
    public static float DefaultMarginRatio = 0.45f;
    public static string DefaultFontFamily = "Segoe UI".NlsNeutral();
    public static int DefaultFontEmPointSize = 8;

    /// <summary>
    /// Filled by the constructor in TargetUnit. These fields are public and writable, so later
    /// changes no longer match the definitions.
    /// </summary>
    public int FullAnnotationLabelMinimumHeight;
    public int FullAnnotationLabelPadding;
    public int SubAnnotationMaximumWidth;
    public int AnnotationBorderThickness;
    public int FullAnnotationLabelWidth;
    public int SubAnnotationsMarginLeft;
    public int SubAnnotationsMarginRight;
    public int SubAnnotationHeight;
    public int SubAnnotationMarginBottom;
    public int SubAnnotationMarginLeft;
    public int SubAnnotationMarginRight;
    /// <summary>
    /// A plain factor that is not converted. Because it comes from a float literal, it holds about
    /// 0.699999988 rather than exactly 0.7.
    /// </summary>
    public double SubAnnotationPrePostTextMaximumWidthFactor = 0.7f;
    public int SubAnnotationEntityIconTotalWidth;
    public int SubAnnotationPaddingLeft;
    public int SubAnnotationPaddingRight;
    public int DocumentMarginGap;
    public int DocumentNumberGap;
    public int ParagraphNumberMinimumHeight;
    public Unit TargetUnit { get; private set; }
    /// <summary>
    /// These are computed on every read, so reassigning DefaultFontFamily or DefaultFontEmPointSize
    /// also changes the number font.
    /// </summary>
    public static string DefaultNumberFontFamily => DefaultFontFamily;
    public static int DefaultNumberFontEmPointSize => DefaultFontEmPointSize;

    /// <summary>
    /// Unit.Default goes through ValidateUnit like any other unit. Whatever ValidateUnit returns is
    /// stored and used for every conversion.
    /// </summary>
    public PrintLayoutSettings(IDocumentUnitConverter unitConverter, Unit targetUnit = Unit.Default) {
        TargetUnit = unitConverter.ValidateUnit(targetUnit);
        InitializeSettings(unitConverter, TargetUnit);
    }

    /// <summary>
    /// Each GetInt call turns one millimetre definition into a whole number in targetUnit.
    /// Fractional sizes such as 0.7 millimetres are therefore rounded by the converter.
    /// </summary>
    private void InitializeSettings(IDocumentUnitConverter unitConverter, Unit targetUnit) {
        FullAnnotationLabelMinimumHeight = unitConverter.GetInt(FullAnnotationLabelMinimumHeightDef, targetUnit);
        FullAnnotationLabelPadding = unitConverter.GetInt(FullAnnotationLabelPaddingDef, targetUnit);
        SubAnnotationMaximumWidth = unitConverter.GetInt(SubAnnotationMaximumWidthDef, targetUnit);
        AnnotationBorderThickness = unitConverter.GetInt(AnnotationBorderThicknessDef, targetUnit);
        FullAnnotationLabelWidth = unitConverter.GetInt(FullAnnotationLabelWidthDef, targetUnit);
        SubAnnotationsMarginLeft = unitConverter.GetInt(SubAnnotationsMarginLeftDef, targetUnit);
        SubAnnotationsMarginRight = unitConverter.GetInt(SubAnnotationsMarginRightDef, targetUnit);
        SubAnnotationHeight = unitConverter.GetInt(SubAnnotationHeightDef, targetUnit);
        SubAnnotationMarginBottom = unitConverter.GetInt(SubAnnotationMarginBottomDef, targetUnit);
        SubAnnotationMarginLeft = unitConverter.GetInt(SubAnnotationMarginLeftDef, targetUnit);
        SubAnnotationMarginRight = unitConverter.GetInt(SubAnnotationMarginRightDef, targetUnit);
        SubAnnotationEntityIconTotalWidth = unitConverter.GetInt(SubAnnotationEntityIconTotalWidthDef, targetUnit);
        SubAnnotationPaddingLeft = unitConverter.GetInt(SubAnnotationPaddingLeftDef, targetUnit);
        SubAnnotationPaddingRight = unitConverter.GetInt(SubAnnotationPaddingRightDef, targetUnit);
        ParagraphNumberMinimumHeight = unitConverter.GetInt(ParagraphNumberMinimumHeightDef, targetUnit);
        // DocumentMarginGap and DocumentNumberGap are filled here, but the page layout converts
        // the static definitions itself instead of reading these fields.
        DocumentMarginGap = unitConverter.GetInt(DocumentMarginGapDef, targetUnit);
        DocumentNumberGap = unitConverter.GetInt(DocumentNumberGapDef, targetUnit);
    }

    /// <summary>
    /// Fixed at true; nothing in this class changes it.
    /// </summary>
    public bool ShowIdForFullQuotationOnSubsequentPages => true;
}
