/*
 * Converts lengths between the eight units listed in UnitsOrderedByPrecision, and maps those units
 * to and from the DevExpress DocumentUnit and DocumentLayoutUnit enums and the System.Drawing
 * GraphicsUnit and MetafileFrameUnit enums. Every conversion goes through GetInt or GetFloat. Each
 * one first replaces a Default or Undefined target with DefaultUnit, then switches on the value's
 * own unit and hands off to a private method for that source unit, which switches again on the
 * target. The Int path rounds or truncates at each step, while the Float path keeps fractions.
 * ConvertSize picks between the two paths. Pixel conversions read the mutable Dpi at call time, so
 * changing it affects every later conversion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using DevExpress.Office;
using DevExpress.XtraRichEdit;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Units
{
    /// <summary>
    /// A class for converting document units to each other.
    /// </summary>
    public class DocumentUnitConverter : IDocumentUnitConverter
    {
        /// <summary>
        /// Pixels per inch used by every conversion to or from Unit.Pixel. At 96, one inch is 96
        /// pixels and 100 twips become 9600 / 1440 = 6 pixels on the Int path. A value of zero
        /// makes conversions from pixels divide by zero.
        /// </summary>
        public int Dpi { get; set; } = 96;
        
        /// <summary>
        /// The target used by GetDefaultInt and GetDefaultFloat, and the substitute ValidateUnit
        /// returns for a Default or Undefined target. It is not itself validated, so setting it to
        /// Unit.Default makes those conversions throw NotSupportedException.
        /// </summary>
        public Unit DefaultUnit { get; set; } = Unit.Document;
        

        /// <summary>
        /// Only DefaultUnit is set here; Dpi keeps its initial 96.
        /// </summary>
        public DocumentUnitConverter(Unit defaultUnit = Unit.Document)
        {
            DefaultUnit = defaultUnit;
        }

        /// <summary>
        /// The DevExpress unit is mapped through GetLegacyUnit first, so any member that method
        /// does not list ends up as Unit.Document.
        /// </summary>
        public DocumentUnitConverter(DocumentUnit unit) : this(GetLegacyUnit(unit))
        {
        }
        
        /// <summary>
        /// This array specifies unit order according to their precision.
        /// </summary>
        public static Unit[] UnitsOrderedByPrecision => new Unit[]
        {
            // Units of more precise order should come first.
            // Should a unit precede another, a conversion by using an Int-representation can lead to a loss in precision (and thus to conversion errors!).
            Unit.Twip,
            Unit.Document,
            Unit.HundredthInch,
            Unit.Pixel,
            Unit.Point,
            Unit.Millimeter,
            Unit.Centimeter,
            Unit.Inch
        };
        
        /// <summary>
        /// Gets the units to which a unit can be convertible.  
        /// </summary>
        /// <param name="targetUnit"></param>
        /// <returns>Returns empty array if targetUnit is not convertible.</returns>
        public IEnumerable<Unit> GetUnitsConvertibleTo(Unit targetUnit)
        {
            // Only membership is checked. Every listed source unit has a branch for every listed
            // target, so a listed unit gets the whole list back, including itself.
            if (!UnitsOrderedByPrecision.Contains(targetUnit))
            {
                return Array.Empty<Unit>();
            }
            
            // Each read of UnitsOrderedByPrecision builds a new array, so a caller may change the
            // returned array without affecting later calls.
            return UnitsOrderedByPrecision;
        }

        /// <summary>
        /// Converts a size to another unit.
        /// </summary>
        /// <param name="sourceSize">The current (current) size.</param>
        /// <param name="targetUnit">The unit to which the source should be converted.</param>
        /// <returns></returns>
        public SizeInDocumentUnits ConvertSize(SizeInDocumentUnits sourceSize, Unit targetUnit)
        {
            var sourceUnit = sourceSize.Unit;
            var width = sourceSize.Width;
            var height = sourceSize.Height;
            
            // Array.IndexOf yields -1 for a unit outside the list, such as a Unit.Default target.
            // Such a target never counts as later than the source, which leaves the decision to
            // the other tests.
            var sourceUnitIndex = Array.IndexOf(UnitsOrderedByPrecision, sourceUnit);
            var targetUnitIndex = Array.IndexOf(UnitsOrderedByPrecision, targetUnit);

            //
            // Dependent on the conversion factors, we will use Int or Float-Operations here.
            // If the target unit is of higher precision than the source unit, we automatically need floating point calculations.
            //

            var resultKindShouldBeFloat = width is DocumentUnitDoubleValue || height is DocumentUnitDoubleValue || targetUnitIndex > sourceUnitIndex
                || GetFloat(DocumentUnitValue.For(1, sourceUnit), targetUnit) % 1 != 0;
            
            // Float is chosen when either dimension already holds a double, when the target sits
            // later in UnitsOrderedByPrecision than the source, or when one source unit converts
            // to a fractional number of target units. The last test runs only if the others fail.
            // Inch to Twip gives 1440 and stays on the Int path. Inch to Millimeter gives about
            // 25.4 and goes Float. Twip to Inch goes Float because Twip comes first in the list.
            if (resultKindShouldBeFloat)
            {
                var wValueInTargetUnit = GetFloat(width, targetUnit);
                var hValueInTargetUnit = GetFloat(height, targetUnit);
                
                return new SizeInDocumentUnits(wValueInTargetUnit, hValueInTargetUnit, targetUnit);
            }
            else
            {
                // Reached only with int dimensions and a whole-number factor, so no rounding
                // occurs. For example, 2 by 3 inches to Twip gives exactly 2880 by 4320.
                var wValueInTargetUnit = GetInt(width, targetUnit);
                var hValueInTargetUnit = GetInt(height, targetUnit);
                
                return new SizeInDocumentUnits(wValueInTargetUnit, hValueInTargetUnit, targetUnit);
            }
        }
        
        public Rectangle ConvertRectangle(Rectangle pageBounds, Unit sourceUnit, Unit targetUnit)
        {
            // X, Y, Width and Height are converted independently through GetInt, so rounding
            // happens per component. For example, 720 twips converts to 0 inches for both X and
            // Width, while the input's right edge of 1440 twips would convert to 1.
            var x = GetInt(DocumentUnitValue.For(pageBounds.X, sourceUnit), targetUnit);
            var y = GetInt(DocumentUnitValue.For(pageBounds.Y, sourceUnit), targetUnit);
            var width = GetInt(DocumentUnitValue.For(pageBounds.Width, sourceUnit), targetUnit);
            var height = GetInt(DocumentUnitValue.For(pageBounds.Height, sourceUnit), targetUnit);

            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Any DocumentUnit member not listed falls back to Unit.Document instead of throwing.
        /// </summary>
        public static Unit GetLegacyUnit(DocumentUnit unit)
        {
            switch (unit)
            {
                case DocumentUnit.Document:
                    return Unit.Document;
                case DocumentUnit.Inch:
                    return Unit.Inch;
                case DocumentUnit.Millimeter:
                    return Unit.Millimeter;
                case DocumentUnit.Centimeter:
                    return Unit.Centimeter;
                case DocumentUnit.Point:
                    return Unit.Point;
                default:
                    return Unit.Document;
            }
        }

        /// <summary>
        /// Only Twip and Pixel get their own units; Document and every other member map to
        /// Unit.Document.
        /// </summary>
        public static Unit GetLegacyUnit(DocumentLayoutUnit unit)
        {
            switch (unit)
            {
                case DocumentLayoutUnit.Twip:
                    return Unit.Twip;
                case DocumentLayoutUnit.Pixel:
                    return Unit.Pixel;
                case DocumentLayoutUnit.Document:
                default:
                    return Unit.Document;
            }
        }

        /// <summary>
        /// World and any other unlisted member become Unit.Unspecified, which neither GetInt nor
        /// GetFloat accepts as a source or target.
        /// </summary>
        internal static Unit GetLegacyUnit(GraphicsUnit unit)
        {
            switch (unit)
            {
                case GraphicsUnit.Pixel:
                    return Unit.Pixel;
                case GraphicsUnit.Point:
                    return Unit.Point;
                case GraphicsUnit.Inch:
                    return Unit.Inch;
                case GraphicsUnit.Document:
                    return Unit.Document;
                case GraphicsUnit.Millimeter:
                    return Unit.Millimeter;
                case GraphicsUnit.World:
                default:
                    return Unit.Unspecified;
            }
        }
        
        /// <summary>
        /// Only Inch, Millimeter, Document, Pixel and Point are mapped. Centimeter, Twip,
        /// HundredthInch and the rest throw NotSupportedException, so values must be in one of
        /// those five units before calling this.
        /// </summary>
        internal static MetafileFrameUnit GetMetafileFrameUnit(Unit unit)
        {
            switch (unit)
            {
                case Unit.Inch:
                    return MetafileFrameUnit.Inch;
                case Unit.Millimeter:
                    return MetafileFrameUnit.Millimeter;
                case Unit.Document:
                    return MetafileFrameUnit.Document;
                case Unit.Pixel:
                    return MetafileFrameUnit.Pixel;
                case Unit.Point:
                    return MetafileFrameUnit.Point;
                case Unit.Unspecified:
                default:
                    throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Covers the same five units as GetMetafileFrameUnit. For each of them,
        /// GetLegacyUnit(GetGraphicsUnit(u)) returns u again.
        /// </summary>
        internal static GraphicsUnit GetGraphicsUnit(Unit unit)
        {
            switch (unit)
            {
                case Unit.Inch:
                    return GraphicsUnit.Inch;
                case Unit.Millimeter:
                    return GraphicsUnit.Millimeter;
                case Unit.Document:
                    return GraphicsUnit.Document;
                case Unit.Pixel:
                    return GraphicsUnit.Pixel;
                case Unit.Point:
                    return GraphicsUnit.Point;
                case Unit.Unspecified:
                default:
                    throw new NotSupportedException();
            }
        }
        
        /// <summary>
        /// Always yields a double value in the input's unit, even for an int input: int 100
        /// document units times 0.5 gives 50.0.
        /// </summary>
        public DocumentUnitValue GetMultiplyValue(DocumentUnitValue pageWidth, double multiplier)
        {
            return DocumentUnitValue.For(pageWidth.AsFloat() * multiplier, pageWidth.Unit);
        }

        /// <summary>
        /// Uses the Int path toward DefaultUnit as it stands at call time, with that path's
        /// rounding and truncation.
        /// </summary>
        public int GetDefaultInt(DocumentUnitValue unitValue)
        {
            return GetInt(unitValue, DefaultUnit);
        }

        public double GetDefaultFloat(DocumentUnitValue unitValue)
        {
            return GetFloat(unitValue, DefaultUnit);
        }

        /// <summary>
        /// Only Default and Undefined are replaced. Unspecified passes through unchanged and makes
        /// the later conversion throw NotSupportedException.
        /// </summary>
        public Unit ValidateUnit(Unit unit)
        {
            if (unit == Unit.Default || unit == Unit.Undefined)
            {
                return DefaultUnit;
            }
            return unit;
        }

        /// <summary>
        /// The result keeps the kind and unit of primaryUnitValue. The subtrahend is converted into
        /// that unit first, by GetInt when the primary is an int and by GetFloat otherwise. For
        /// example, int 100 document units minus a double 0.1 inch converts the inch to 30 and
        /// returns int 70.
        /// </summary>
        public DocumentUnitValue GetSubstractionValue(DocumentUnitValue primaryUnitValue,
            DocumentUnitValue unitValueToBeSubstracted)
        {
            if (primaryUnitValue is DocumentUnitIntValue)
            {
                var valueBase = primaryUnitValue.AsInt();
                var valueMinus = GetInt(unitValueToBeSubstracted, primaryUnitValue.Unit);
                return DocumentUnitValue.For(valueBase - valueMinus, primaryUnitValue.Unit);
            }
            
            var fValueBase = primaryUnitValue.AsFloat();
            var fValueMinus = GetFloat(unitValueToBeSubstracted, primaryUnitValue.Unit);
            return DocumentUnitValue.For(fValueBase - fValueMinus, primaryUnitValue.Unit);
        }

        /// <summary>
        /// Multiplies by the argument named divisor. An int value goes through
        /// AsIntMultiply(double) and is rounded to nearest with ties to even, so int 5 times 0.5f
        /// gives 2. A double value stays an exact double.
        /// </summary>
        public DocumentUnitValue GetUnitMultipliedBy(DocumentUnitValue documentUnit, float divisor)
        {
            if (documentUnit is DocumentUnitIntValue)
            {
                return DocumentUnitValue.For(AsIntMultiply(documentUnit, divisor), documentUnit.Unit);
            }
            return DocumentUnitValue.For(AsFloatMultiply(documentUnit, divisor), documentUnit.Unit);
        }

        /// <summary>
        /// An int value times an int factor stays in integer arithmetic with no rounding. A double
        /// value is multiplied as a double and kept as one.
        /// </summary>
        public DocumentUnitValue GetUnitMultipliedBy(DocumentUnitValue documentUnit, int divisor)
        {
            if (documentUnit is DocumentUnitIntValue)
            {
                return DocumentUnitValue.For(AsIntMultiply(documentUnit, divisor), documentUnit.Unit);
            }
            return DocumentUnitValue.For(AsFloatMultiply(documentUnit, divisor), documentUnit.Unit);
        }

        /// <summary>
        /// An int value is divided as a double and then rounded, so int 7 divided by 2f gives 4
        /// (3.5 rounds to even). A zero divisor makes Convert.ToInt32 throw OverflowException for
        /// int values.
        /// </summary>
        public DocumentUnitValue GetUnitDividedBy(DocumentUnitValue documentUnit, float divisor)
        {
            if (documentUnit is DocumentUnitIntValue)
            {
                return DocumentUnitValue.For(AsIntDivide(documentUnit, divisor), documentUnit.Unit);
            }
            return DocumentUnitValue.For(AsFloatDivide(documentUnit, divisor), documentUnit.Unit);
        }

        /// <summary>
        /// Unlike the float overload, an int value divided by an int uses integer division and
        /// truncates: int 7 divided by 2 gives 3. A zero divisor throws DivideByZeroException for
        /// int values.
        /// </summary>
        public DocumentUnitValue GetUnitDividedBy(DocumentUnitValue documentUnit, int divisor)
        {
            if (documentUnit is DocumentUnitIntValue)
            {
                return DocumentUnitValue.For(AsIntDivide(documentUnit, divisor), documentUnit.Unit);
            }
            return DocumentUnitValue.For(AsFloatDivide(documentUnit, divisor), documentUnit.Unit); 
        }
        
        /// <summary>
        /// Only the target passes through ValidateUnit. The source unit must already be one of the
        /// eight listed units, or NotSupportedException is thrown. Which conversion method is
        /// called decides whether the result is rounded or truncated.
        /// </summary>
        public int GetInt(DocumentUnitValue unitValue, Unit targetUnit)
        {
            targetUnit = ValidateUnit(targetUnit);
            switch (unitValue.Unit)
            {
                case Unit.Inch:
                    return IntConvertInches(unitValue, targetUnit);
                case Unit.Millimeter:
                    return IntConvertMillimeters(unitValue, targetUnit);
                case Unit.Centimeter:
                    return IntConvertCentimeters(unitValue, targetUnit);
                case Unit.Twip:
                    return IntConvertTwips(unitValue, targetUnit);
                case Unit.Document:
                    return IntConvertDocuments(unitValue, targetUnit);
                case Unit.HundredthInch:
                    return IntConvertHundredthInch(unitValue, targetUnit);
                case Unit.Pixel:
                    return IntConvertPixels(unitValue, targetUnit);
                case Unit.Point:
                    return IntConvertPoints(unitValue, targetUnit);
                case Unit.Default:
                default: 
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// An int input is widened and multiplied as a double. Both branches end in
        /// Convert.ToInt32, which rounds to nearest with ties to even and throws OverflowException
        /// outside the int range. For example, 3 millimeters times about 2.8346 gives 8.504 points,
        /// rounded to 9.
        /// </summary>
        public int AsIntMultiply(DocumentUnitValue unitValue, double factor)
        {
            if (unitValue is DocumentUnitIntValue)
            {
                return Convert.ToInt32(unitValue.AsInt() * factor);
            }
            return Convert.ToInt32(unitValue.AsFloat() * factor);
        }

        /// <summary>
        /// For an int value, the product stays in int arithmetic and is exact. A double value is
        /// multiplied as a double and then rounded, so 1.5 inches times 72 gives 108.
        /// </summary>
        public int AsIntMultiply(DocumentUnitValue unitValue, int factor)
        {
            if (unitValue is DocumentUnitIntValue)
            {
                return Convert.ToInt32(unitValue.AsInt() * factor);
            }
            return Convert.ToInt32(unitValue.AsFloat() * factor);
        }

        /// <summary>
        /// Divides as a double and rounds once, so int 30 millimeters over about 25.4 gives 1.18,
        /// rounded to 1 inch.
        /// </summary>
        public int AsIntDivide(DocumentUnitValue unitValue, double factor)
        {
            if (unitValue is DocumentUnitIntValue)
            {
                return Convert.ToInt32(unitValue.AsInt() / factor);
            }
            return Convert.ToInt32(unitValue.AsFloat() / factor);
        }
        
        /// <summary>
        /// For an int value, int-by-int division truncates toward zero, so 2160 twips over 1440
        /// gives 1 inch; the double overload would give 2 (1.5 rounded to even). The type of the
        /// factor argument picks the overload at compile time: 1440 selects this one and
        /// 56.69291305541992 selects the double one.
        /// </summary>
        public int AsIntDivide(DocumentUnitValue unitValue, int factor)
        {
            if (unitValue is DocumentUnitIntValue)
            {
                return Convert.ToInt32(unitValue.AsInt() / factor);
            }
            return Convert.ToInt32(unitValue.AsFloat() / factor);
        }


        /// <summary>
        /// The factors are per inch: about 25.4 millimeters, about 2.54 centimeters, 1440 twips,
        /// 300 document units, 100 hundredths, 72 points and Dpi pixels. The identity case returns
        /// AsInt, which rounds a double input.
        /// </summary>
        private int IntConvertInches(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return unitValue.AsInt();
                case Unit.Millimeter:
                    return AsIntMultiply(unitValue, 25.399999618530273);
                case Unit.Centimeter:
                    return AsIntMultiply(unitValue, 2.5399999618530273);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 1440);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 300);
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 100);
                case Unit.Point:
                    return AsIntMultiply(unitValue, 72);
                case Unit.Pixel:
                    return AsIntMultiply(unitValue, Dpi);
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The Pixel target multiplies by Dpi as a double and divides by about 25.4 before a single
        /// rounding, so 10 mm at 96 Dpi gives 37.8, rounded to 38. Centimeter uses the int divisor
        /// 10, so int 15 mm truncates to 1 cm.
        /// </summary>
        private int IntConvertMillimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 25.399999618530273);
                case Unit.Millimeter:
                    return unitValue.AsInt();
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 10);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 56.69291305541992);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 11.811023712158203);
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 3.9370079040527344);
                case Unit.Point:
                    return AsIntMultiply(unitValue, 2.8346457481384277);
                case Unit.Pixel:
                    return Convert.ToInt32(AsFloatMultiply(unitValue, Dpi) / 25.399999618530273);
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Mirrors the millimeter branch scaled by ten. Millimeter is the exact int factor 10.
        /// Pixel rounds once after dividing by about 2.54, so 1 cm at 96 Dpi gives 37.8, rounded to
        /// 38.
        /// </summary>
        private int IntConvertCentimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            // convert into cm as base_unit
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 2.5399999618530273);
                case Unit.Millimeter:
                    return AsIntMultiply(unitValue, 10);
                case Unit.Centimeter:
                    return unitValue.AsInt();
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 566.9291381835938);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 118.11023712158203);
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 39.370079040527344);
                case Unit.Point:
                    return AsIntMultiply(unitValue, 28.34645652770996);
                case Unit.Pixel:
                    return Convert.ToInt32(AsFloatMultiply(unitValue, Dpi) / 2.5399999618530273);
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Inch and Point use int divisors and truncate for int inputs, so 30 twips give 1 point.
        /// Pixel rounds the Dpi product and then integer-divides by 1440, so 100 twips at 96 Dpi
        /// give 9600 / 1440 = 6.
        /// </summary>
        private int IntConvertTwips(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 1440);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue, 56.69291305541992);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 566.9291381835938);
                case Unit.Twip:
                    return unitValue.AsInt();
                case Unit.Document:
                    return AsIntDivide(unitValue, 4.800000190734863);
                case Unit.HundredthInch:
                    return AsIntDivide(unitValue, 14.399999618530273);
                case Unit.Point:
                    return AsIntDivide(unitValue, 20);
                case Unit.Pixel:
                    return AsIntMultiply(unitValue, Dpi) / 1440;
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Gets the minimal value according to a source value and <see cref="testUnitValue"/> as the test value to test against.
        /// </summary>
        /// <param name="sourceUnitValue"></param>
        /// <param name="testUnitValue"></param>
        /// <returns>The minimal <see cref="DocumentUnitValue"/>.</returns>
        public DocumentUnitValue GetMinValue(DocumentUnitValue sourceUnitValue, DocumentUnitValue testUnitValue)
        {
            // The test value is moved into the source's unit, keeping its int or double kind, and
            // compared with the source value's own comparison. An int source therefore compares
            // rounded numbers: int 10 mm against 0.39 inch (9.906 mm) counts as equal and returns
            // the source. Ties and a null test value return sourceUnitValue. A smaller test value
            // is returned in the source's unit.
            DocumentUnitValue convertedTestValue = GetUnitValueOfType(testUnitValue, sourceUnitValue.Unit);
            if (sourceUnitValue.CompareCompatibleUnitValueTo(convertedTestValue) > 0)
            {
                return convertedTestValue;
            }
            return sourceUnitValue;
        }

        /// <summary>
        /// Returns the same instance when unitValue is null or already in the requested unit.
        /// Otherwise it returns a new value of the same int or double kind, converted with GetInt
        /// or GetFloat.
        /// </summary>
        private DocumentUnitValue GetUnitValueOfType(DocumentUnitValue unitValue, Unit unit)
        {
            if (unitValue == null || unitValue.Unit == unit)
            {
                return unitValue;
            }
            if (unitValue is DocumentUnitIntValue)
            {
                return DocumentUnitValue.For(GetInt(unitValue, unit), unit);
            }
            return DocumentUnitValue.For(GetFloat(unitValue, unit), unit);
        }

        /// <summary>
        /// HundredthInch uses the int divisor 3, so int 100 document units truncate to 33. Pixel
        /// integer-divides the Dpi product by 300, so 10 units at 96 Dpi give 960 / 300 = 3.
        /// </summary>
        private int IntConvertDocuments(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 300);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue, 11.811023712158203);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 118.11023712158203);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 4.800000190734863);
                case Unit.Document:
                    return unitValue.AsInt();
                case Unit.HundredthInch:
                    return AsIntDivide(unitValue, 3);
                case Unit.Point:
                    return AsIntMultiply(unitValue, 0.23999999463558197);
                case Unit.Pixel:
                    return AsIntMultiply(unitValue, Dpi) / 300;
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Document is the exact int factor 3, and Inch truncates for int inputs, so 250 hundredths
        /// give 2 inches. Pixel integer-divides the Dpi product by 100, so 150 at 96 Dpi give 144.
        /// </summary>
        private int IntConvertHundredthInch(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 100);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue, 3.9370079040527344);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 39.370079040527344);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 14.399999618530273);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 3);
                case Unit.HundredthInch:
                    return unitValue.AsInt();
                case Unit.Point:
                    return AsIntMultiply(unitValue, 0.7200000286102295);
                case Unit.Pixel:
                    return AsIntMultiply(unitValue, Dpi) / 100;
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }
        
        /// <summary>
        /// Every target except Pixel divides by Dpi. For targets other than Inch, the scaled
        /// product is rounded first and then integer-divided, so 100 px to millimeters at 96 Dpi
        /// gives 2540 / 96 = 26. Inch uses the int overload with Dpi and truncates for int inputs.
        /// </summary>
        private int IntConvertPixels(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, Dpi);
                case Unit.Millimeter:
                    return AsIntMultiply(unitValue, 25.399999618530273) / Dpi;
                case Unit.Centimeter:
                    return AsIntMultiply(unitValue, 2.5399999618530273) / Dpi;
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 1440) / Dpi;
                case Unit.Document:
                    return AsIntMultiply(unitValue, 300) / Dpi;
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 100) / Dpi;
                case Unit.Point:
                    return AsIntMultiply(unitValue, 72) / Dpi;
                case Unit.Pixel:
                    return unitValue.AsInt();
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }
        
        /// <summary>
        /// Twip is the exact factor 20. Document, HundredthInch and Pixel round the product and
        /// then integer-divide by 72, so 10 points give 3000 / 72 = 41 document units, and 960 / 72
        /// = 13 pixels at 96 Dpi.
        /// </summary>
        private int IntConvertPoints(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 72);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue,2.8346457481384277);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue,28.34645652770996);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 20);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 300) / 72;
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 100) / 72;
                case Unit.Point:
                    return unitValue.AsInt();
                case Unit.Pixel:
                    return AsIntMultiply(unitValue, Dpi) / 72;
                default:
                    break;
            }
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Uses the same dispatch as GetInt without rounding, so results can carry fractions: int
        /// 30 twips give 1.5 points. ConvertSize uses this to test whether one source unit maps to
        /// a whole number of target units.
        /// </summary>
        public double GetFloat(DocumentUnitValue unitValue, Unit targetUnit)
        {
            targetUnit = ValidateUnit(targetUnit);
            switch (unitValue.Unit)
            {
                case Unit.Inch:
                    return FloatConvertInches(unitValue, targetUnit);
                case Unit.Millimeter:
                    return FloatConvertMillimeters(unitValue, targetUnit);
                case Unit.Centimeter:
                    return FloatConvertCentimeters(unitValue, targetUnit);
                case Unit.Twip:
                    return FloatConvertTwips(unitValue, targetUnit);
                case Unit.Document:
                    return FloatConvertDocuments(unitValue, targetUnit);
                case Unit.HundredthInch:
                    return FloatConvertHundredthInch(unitValue, targetUnit);
                case Unit.Pixel:
                    return FloatConvertPixels(unitValue, targetUnit);
                case Unit.Point:
                    return FloatConvertPoints(unitValue, targetUnit);
                case Unit.Default:
                default: 
                    throw new NotSupportedException();
            }
        }
        
        public double AsFloatMultiply(DocumentUnitValue unitValue, double factor)
        {
            return Convert.ToDouble(unitValue.AsFloat() * factor);
        }

        public double AsFloatMultiply(DocumentUnitValue unitValue, int factor)
        {
            return Convert.ToDouble(unitValue.AsFloat() * factor);
        }

        public double AsFloatDivide(DocumentUnitValue unitValue, double factor)
        {
            return Convert.ToDouble(unitValue.AsFloat() / factor);
        }
        
        public double AsFloatDivide(DocumentUnitValue unitValue, int factor)
        {
            return Convert.ToDouble(unitValue.AsFloat() / factor);
        }

        /// <summary>
        /// Uses the same per-inch factors as IntConvertInches with exact double results: 0.5 inch
        /// at 96 Dpi gives 48.0 pixels.
        /// </summary>
        private double FloatConvertInches(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return unitValue.AsFloat();
                case Unit.Millimeter:
                    return AsFloatMultiply(unitValue, 25.399999618530273);
                case Unit.Centimeter:
                    return AsFloatMultiply(unitValue, 2.5399999618530273);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 1440);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 300);
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 100);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 72);
                case Unit.Pixel:
                    return AsFloatMultiply(unitValue, Dpi);
                default:
                    break;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// 10 mm at 96 Dpi gives about 37.8 pixels here, against 38 on the Int path.
        /// </summary>
        private double FloatConvertMillimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 25.399999618530273);
                case Unit.Millimeter:
                    return unitValue.AsFloat();
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 10);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 56.69291305541992);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 11.811023712158203);
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 3.9370079040527344);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 2.8346457481384277);
                case Unit.Pixel:
                    return AsFloatMultiply(unitValue, Dpi) / 25.399999618530273;
                default:
                    break;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// 1 cm at 96 Dpi gives about 37.8 pixels, and 1.5 cm gives 15.0 mm, with no truncation.
        /// </summary>
        private double FloatConvertCentimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 2.5399999618530273);
                case Unit.Millimeter:
                    return AsFloatMultiply(unitValue,10);
                case Unit.Centimeter:
                    return unitValue.AsFloat();
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 566.9291381835938);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 118.11023712158203);
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 39.370079040527344);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 28.34645652770996);
                case Unit.Pixel:
                    return AsFloatMultiply(unitValue, Dpi) / 2.5399999618530273;
                default:
                    break;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// 100 twips at 96 Dpi give about 6.67 pixels here, against 6 from IntConvertTwips.
        /// </summary>
        private double FloatConvertTwips(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 1440);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue, 56.69291305541992);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 566.9291381835938);
                case Unit.Twip:
                    return unitValue.AsFloat();
                case Unit.Document:
                    return AsFloatDivide(unitValue, 4.800000190734863);
                case Unit.HundredthInch:
                    return AsFloatDivide(unitValue, 14.399999618530273);
                case Unit.Point:
                    return AsFloatDivide(unitValue, 20);
                case Unit.Pixel:
                    return AsFloatMultiply(unitValue, Dpi) / 1440;
                default:
                    break;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// HundredthInch divides by 3 without truncating, so 100 document units give about 33.33.
        /// </summary>
        private double FloatConvertDocuments(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 300);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue, 11.811023712158203);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 118.11023712158203);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 4.800000190734863);
                case Unit.Document:
                    return unitValue.AsFloat();
                case Unit.HundredthInch:
                    return AsFloatDivide(unitValue, 3);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 0.23999999463558197);
                case Unit.Pixel:
                    return AsFloatMultiply(unitValue, Dpi) / 300;
                default:
                    break;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// 250 hundredths give 2.5 inches and about 180 points.
        /// </summary>
        private double FloatConvertHundredthInch(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 100);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue,3.9370079040527344);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue,39.370079040527344);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 14.399999618530273);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 3);
                case Unit.HundredthInch:
                    return unitValue.AsFloat();
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 0.7200000286102295);
                case Unit.Pixel:
                    return AsFloatMultiply(unitValue, Dpi) / 100;
                default:
                    break;
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// 100 px at 96 Dpi give about 26.46 mm, where IntConvertPixels yields 26.
        /// </summary>
        private double FloatConvertPixels(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, Dpi);
                case Unit.Millimeter:
                    return AsFloatMultiply(unitValue, 25.399999618530273) / Dpi;
                case Unit.Centimeter:
                    return AsFloatMultiply(unitValue, 2.5399999618530273) / Dpi;
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 1440) / Dpi;
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 300) / Dpi;
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 100) / Dpi;
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 72) / Dpi;
                case Unit.Pixel:
                    return unitValue.AsFloat();
                default:
                    break;
            }
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// The 72.0 divisors keep these as double divisions: 10 points give about 41.67 document
        /// units here, against 41 on the Int path.
        /// </summary>
        private double FloatConvertPoints(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 72);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue,2.8346457481384277);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue,28.34645652770996);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 20);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 300) / 72.0;
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 100) / 72.0;
                case Unit.Point:
                    return unitValue.AsFloat();
                case Unit.Pixel:
                    return AsFloatMultiply(unitValue, Dpi) / 72.0;
                default:
                    break;
            }
            throw new NotSupportedException();
        }
    }
}
