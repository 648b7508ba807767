/*
 * Holds the print layout lengths for annotated text. Each length is declared once as a fixed
 * static default in millimetres (the Def members) and paired with a public int field that holds
 * the same length in the instance's target unit. The constructor validates the requested unit
 * through the supplied converter and stores it. InitializeSettings then converts every default
 * with that converter and unit, so all int fields of one instance share one unit. A new length
 * needs both members plus a conversion line in InitializeSettings, otherwise its int field stays
 * 0.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing
{
    public class PrintLayoutSettings
    {
        #region public fields (from InitializeSettings)

        /// <summary>
        /// Each Def value is unit-tagged and read-only; its int partner holds 0 until
        /// InitializeSettings assigns the converted value.
        /// </summary>
        public static readonly DocumentUnitValue FullAnnotationLabelMinimumHeightDef = DocumentUnitValue.For(7, Unit.Millimeter);
        public int FullAnnotationLabelMinimumHeight;

        public static readonly DocumentUnitValue FullAnnotationLabelPaddingDef = DocumentUnitValue.For(0.7f, Unit.Millimeter);
        public int FullAnnotationLabelPadding;


        public static readonly DocumentUnitValue SubAnnotationMaximumWidthDef = DocumentUnitValue.For(31.999999999999996f, Unit.Millimeter);
        public int SubAnnotationMaximumWidth;

        public static readonly DocumentUnitValue AnnotationBorderThicknessDef = DocumentUnitValue.For(0.5f, Unit.Millimeter);
        public int AnnotationBorderThickness;

        public static readonly DocumentUnitValue FullAnnotationLabelWidthDef = DocumentUnitValue.For(4, Unit.Millimeter);
        public int FullAnnotationLabelWidth;

        public static readonly DocumentUnitValue SubAnnotationsMarginLeftDef = DocumentUnitValue.For(0.7f, Unit.Millimeter);
        public int SubAnnotationsMarginLeft;

        public static readonly DocumentUnitValue SubAnnotationsMarginRightDef = DocumentUnitValue.For(0.7f, Unit.Millimeter);
        public int SubAnnotationsMarginRight;

        public static readonly DocumentUnitValue SubAnnotationHeightDef = DocumentUnitValue.For(4, Unit.Millimeter);
        public int SubAnnotationHeight;

        public static readonly DocumentUnitValue SubAnnotationMarginBottomDef = DocumentUnitValue.For(0.7f, Unit.Millimeter);
        public int SubAnnotationMarginBottom;

        public static readonly DocumentUnitValue SubAnnotationMarginLeftDef = DocumentUnitValue.For(0.7f, Unit.Millimeter);
        public int SubAnnotationMarginLeft;

        public static readonly DocumentUnitValue SubAnnotationMarginRightDef = DocumentUnitValue.For(0.7f, Unit.Millimeter);
        public int SubAnnotationMarginRight;
        
        public static readonly SizeInDocumentUnits AnnotationIconSizeDef = new SizeInDocumentUnits(3.4f, 3.4f, Unit.Millimeter);
        /// <summary>
        /// Computed from AnnotationIconSizeDef on every read, so the icon's total width is the icon
        /// size's width (3.4 mm) rather than a separate constant.
        /// </summary>
        public static DocumentUnitValue SubAnnotationEntityIconTotalWidthDef => AnnotationIconSizeDef.Width;
        public int SubAnnotationEntityIconTotalWidth;

        public static readonly DocumentUnitValue SubAnnotationPaddingLeftDef = DocumentUnitValue.For(1, Unit.Millimeter);
        public int SubAnnotationPaddingLeft;

        public static readonly DocumentUnitValue SubAnnotationPaddingRightDef = DocumentUnitValue.For(1, Unit.Millimeter);
        public int SubAnnotationPaddingRight;

        /// <summary>
        /// A dimensionless factor, not a length: InitializeSettings does not convert it, so its
        /// value is the same whatever TargetUnit is.
        /// </summary>
        public double SubAnnotationPrePostTextMaximumWidthFactor = 0.7f;

        public static readonly DocumentUnitValue DocumentMarginGapDef = DocumentUnitValue.For(4, Unit.Millimeter);
        public int DocumentMarginGap;

        public static readonly DocumentUnitValue DocumentNumberGapDef = DocumentUnitValue.For(2, Unit.Millimeter);
        public int DocumentNumberGap;
        
        public static readonly DocumentUnitValue ParagraphNumberMinimumHeightDef = DocumentUnitValue.For(4, Unit.Millimeter);
        public int ParagraphNumberMinimumHeight;

        #endregion
        
        #region fileds with proper accessors (canonical, not derived)
        
        /// <summary>
        /// Set only in the constructor, to the value returned by ValidateUnit rather than
        /// necessarily the argument; every converted int field is expressed in this unit.
        /// </summary>
        public Unit TargetUnit { get; private set; }

        // font defaults
        public static string DefaultFontFamily = StringExtensions.NlsNeutral("Segoe UI");
        /// <summary>
        /// Expression-bodied, so it reads DefaultFontFamily on each access: reassigning that public
        /// static also changes the number font family.
        /// </summary>
        public static string DefaultNumberFontFamily => DefaultFontFamily;
        
        public static int DefaultFontEmPointSize = 8;
        /// <summary>
        /// Likewise reads DefaultFontEmPointSize on each access, so number and body text use one
        /// point size.
        /// </summary>
        public static int DefaultNumberFontEmPointSize => DefaultFontEmPointSize;
        
        /// <summary>
        /// A public mutable static shared by every reader; unlike the lengths, it is a ratio and is
        /// not converted by InitializeSettings.
        /// </summary>
        public static float DefaultMarginRatio = 0.45f;

        /// <summary>
        /// Always returns true and has no setter, so it cannot be switched off per instance.
        /// </summary>
        public bool ShowIdForFullQuotationOnSubsequentPages => true;
        
        #endregion

        #region construction / initialization

        /// <summary>
        /// targetUnit defaults to Unit.Default; unitConverter is dereferenced at once, so passing
        /// null throws before any field is set.
        /// </summary>
        public PrintLayoutSettings(IDocumentUnitConverter unitConverter, Unit targetUnit = Unit.Default)
        {
            TargetUnit = unitConverter.ValidateUnit(targetUnit);

            // TargetUnit is assigned first so that InitializeSettings receives the validated unit
            // instead of the raw argument.
            InitializeSettings(unitConverter, this.TargetUnit);
        }

        /// <summary>
        /// Converts each default with the same converter and unit; the order of these lines does
        /// not matter because no conversion reads another instance field.
        /// </summary>
        void InitializeSettings(IDocumentUnitConverter unitConverter, Unit targetUnit)
        {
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
            DocumentMarginGap = unitConverter.GetInt(DocumentMarginGapDef, targetUnit);
            DocumentNumberGap = unitConverter.GetInt(DocumentNumberGapDef, targetUnit);
        }
        #endregion
    }
}
