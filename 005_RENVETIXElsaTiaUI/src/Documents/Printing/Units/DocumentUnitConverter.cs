using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Units
{
	/// <summary>
	/// Converts units used in document values.
	/// </summary>
	public class DocumentUnitConverter : IDocumentUnitConverter
    {
        /// <summary>
        /// Pixels per inch, read only by conversions to or from Unit.Pixel. At 96, one inch is 96
        /// pixels. If set to 0, converting from pixels throws on the int path and yields infinity
        /// or NaN on the double path.
        /// </summary>
        public int Dpi { get; set; } = 96;
        /// <summary>
        /// Target used when a caller passes Unit.Default or the enum's zero value (see
        /// ValidateUnit), and the fixed target of GetDefaultInt and GetDefaultFloat.
        /// </summary>
        public Unit DefaultUnit { get; set; } = Unit.Document;

        /// <summary>
        /// Only DefaultUnit is set here; Dpi keeps its initializer value of 96 until a caller
        /// changes it.
        /// </summary>
        public DocumentUnitConverter(Unit defaultUnit = Unit.Document)
        {
            DefaultUnit = defaultUnit;
        }

        /// <summary>
        /// Gets an ordered array of distinct units from the most precise to the least precise. 
        /// This list does not all possible type of unit values supported by <see cref="DocumentUnitConverter"/>, 
        /// but only points to the units that are convertible to each other.
        /// </summary>
        public static Unit[] UnitsOrderedByPrecision => new[] {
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
		/// Gets an ordered list of units from the most precise to the least precise that is convertible to the provided <paramref name="targetUnit"/>.
        /// </summary>
        /// <returns>Returns a list made of units that are convertible to each other, or an empty array if passed unit is not convertible.</returns>
        public IEnumerable<Unit> GetUnitsConvertibleTo(Unit targetUnit)
		{
			// Membership is the only check. Every listed unit gets the full list, because each of
			// the eight converters handles all eight listed targets. Default, Unspecified or any
			// other value gets an empty array.
			if(!UnitsOrderedByPrecision.Contains(targetUnit))
				return Array.Empty<Unit>();

			// Each read of UnitsOrderedByPrecision builds a new array, so callers may modify the
			// returned array without affecting later calls.
			return UnitsOrderedByPrecision;
		}

		/// <summary>
		/// Converts <paramref name="sourceSize"/> to the <paramref name="targetUnit"/>.
		/// </summary>
		public SizeInDocumentUnits ConvertSize(SizeInDocumentUnits sourceSize, Unit targetUnit)
        {
            var sourceUnit = sourceSize.Unit;
            var width = sourceSize.Width;
            var height = sourceSize.Height;

            // The index in UnitsOrderedByPrecision serves as a precision rank, from 0 for Twip to
            // 7 for Inch; IndexOf gives -1 for unlisted units. Twip to Inch gives 0 and 7, so
            // target > source selects the double path. Inch to Millimeter gives 7 and 5, so int
            // sizes stay int.
            int sourceUnitPrecision = Array.IndexOf(UnitsOrderedByPrecision, sourceUnit);
            int targetUnitPrecision = Array.IndexOf(UnitsOrderedByPrecision, targetUnit);

            // If any of values is a double type, or if new unit is less precise, then we keep the doubles
            if (width is DocumentUnitDoubleValue || height is DocumentUnitDoubleValue  || targetUnitPrecision > sourceUnitPrecision)
            {

                // Double path: 2880 x 1440 twips to inches gives 2.0 x 1.0, with no rounding to
                // whole inches.
                var newWidth = GetFloat(width, targetUnit);
                var newHeight = GetFloat(height, targetUnit);
                return new SizeInDocumentUnits(newWidth, newHeight, targetUnit);
            }

            // Reached only when both sides are int values and the target ranks at or below the
            // source index. Each side is rounded on its own by GetInt: 1 x 2 inches to millimeters
            // gives about 25.4 and 50.8, stored as 25 and 51.
            var newWidthAsInt = GetInt(width, targetUnit);
            var newHeightAsInt = GetInt(height, targetUnit);
            return new SizeInDocumentUnits(newWidthAsInt, newHeightAsInt, targetUnit);
        }

        /// <summary>
        /// All four components are wrapped as int values in sourceUnit and converted independently
        /// through GetInt, so each is rounded separately. With X = 13 mm and Width = 13 mm
        /// converted to inches, each becomes 1, so X + Width is 2 while the 26 mm right edge alone
        /// would convert to 1.
        /// </summary>
        public Rectangle ConvertRectangle(Rectangle pageBounds, Unit sourceUnit, Unit targetUnit)
        {
	        var x = GetInt(DocumentUnitValue.For(pageBounds.X, sourceUnit), targetUnit);
	        var y = GetInt(DocumentUnitValue.For(pageBounds.Y, sourceUnit), targetUnit);
	        var width = GetInt(DocumentUnitValue.For(pageBounds.Width, sourceUnit), targetUnit);
	        var height = GetInt(DocumentUnitValue.For(pageBounds.Height, sourceUnit), targetUnit);
            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// World and Display have no Unit counterpart; like any other unmatched value they give
        /// Unit.Unspecified rather than throwing.
        /// </summary>
        public static Unit GetLegacyUnit(GraphicsUnit unit)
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
                default:
                    return Unit.Unspecified;
            }
        }

        /// <summary>
        /// Only Inch, Millimeter, Document, Pixel and Point have a counterpart here. Twip,
        /// Centimeter, HundredthInch, Unspecified and any other value throw NotSupportedException,
        /// so a value must be in one of the five units before this is called.
        /// </summary>
        public static MetafileFrameUnit GetMetafileFrameUnit(Unit unit)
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
        /// Same five-unit mapping as GetMetafileFrameUnit, but into GraphicsUnit; for those five it
        /// is the inverse of GetLegacyUnit, and every other unit throws NotSupportedException.
        /// </summary>
        public static GraphicsUnit GetGraphicsUnit(Unit unit)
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
        /// Always returns a double value in the input's unit, even for an int input: 10 (int) times
        /// 1.5 yields 15.0 as a DocumentUnitDoubleValue. No unit conversion takes place.
        /// </summary>
        public DocumentUnitValue GetMultiplyValue(DocumentUnitValue pageWidth, double multiplier)
        {
            return DocumentUnitValue.For(pageWidth. AsFloat()* multiplier, pageWidth.Unit);
        }

        /// <summary>
        /// The source value's own unit selects the converter, and the result is rounded through
        /// GetInt into DefaultUnit.
        /// </summary>
        public  int GetDefaultInt(DocumentUnitValue unitValue)
		{
            return GetInt(unitValue, DefaultUnit);
		}

        /// <summary>
        /// Same route as GetDefaultInt but through GetFloat, so no rounding takes place.
        /// </summary>
        public double GetDefaultFloat(DocumentUnitValue unitValue)
        {
            return GetFloat(unitValue, DefaultUnit);
        }

        /// <summary>
        /// Unit.Default and the enum's zero value both become DefaultUnit; anything else passes
        /// through unchanged, including units the converters reject. If DefaultUnit is itself
        /// Unit.Default, GetInt and GetFloat still reach their NotSupportedException branch.
        /// </summary>
        public Unit ValidateUnit(Unit unit)
		{
            if (unit == Unit.Default || unit == 0)
                return DefaultUnit;
            return unit;
        }

        /// <summary>
        /// The result keeps the unit and the int or double kind of primaryUnitValue; the subtrahend
        /// is first converted into that unit.
        /// </summary>
        public DocumentUnitValue GetSubstractionValue(DocumentUnitValue primaryUnitValue, DocumentUnitValue unitValueToBeSubstracted)
		{
            // Int path: the subtrahend is rounded to whole primary units before subtracting. For
            // example, 100 hundredths of an inch minus 1 inch converts the inch to 100 and gives
            // 0.
            if (primaryUnitValue is DocumentUnitIntValue)
            {
                int primaryValue = primaryUnitValue.AsInt();
                int valueToBeSubstracted = GetInt(unitValueToBeSubstracted, primaryUnitValue.Unit);
                return DocumentUnitValue.For(primaryValue - valueToBeSubstracted, primaryUnitValue.Unit);
            }

            // Double path, with no rounding: 1.0 inch minus 12.7 mm converts the millimeters to
            // about 0.5 inch and gives about 0.5.
            double primaryFloatValue = primaryUnitValue.AsFloat();
            double floatValueToBeSubstracted = GetFloat(unitValueToBeSubstracted, primaryUnitValue.Unit);
            return DocumentUnitValue.For(primaryFloatValue - floatValueToBeSubstracted, primaryUnitValue.Unit);
		}

		/// <summary>
		/// Multiplies by divisor and keeps the value's kind and unit. For an int value the float
		/// factor is applied in double arithmetic and rounded half to even, so 5 times 0.5f gives
		/// 2.5, stored as 2.
		/// </summary>
		public DocumentUnitValue GetUnitMultipliedBy(DocumentUnitValue documentUnit, float divisor)
		{
			if(documentUnit is DocumentUnitIntValue)
				return DocumentUnitValue.For(AsIntMultiply(documentUnit, divisor), documentUnit.Unit);
			return DocumentUnitValue.For(AsFloatMultiply(documentUnit, divisor), documentUnit.Unit);
		}
		/// <summary>
		/// An int value times an int factor stays in int arithmetic with no rounding; a double
		/// value goes through AsFloatMultiply and stays double.
		/// </summary>
		public DocumentUnitValue GetUnitMultipliedBy(DocumentUnitValue documentUnit, int divisor)
		{
			if(documentUnit is DocumentUnitIntValue)
				return DocumentUnitValue.For(AsIntMultiply(documentUnit, divisor), documentUnit.Unit);
			return DocumentUnitValue.For(AsFloatMultiply(documentUnit, divisor), documentUnit.Unit);
		}

		/// <summary>
		/// An int value is divided in double arithmetic and rounded half to even: 7 / 2f gives 3.5,
		/// stored as 4, and 5 / 2f gives 2.5, stored as 2. A zero divisor gives infinity or NaN,
		/// which Convert.ToInt32 rejects with OverflowException.
		/// </summary>
		public DocumentUnitValue GetUnitDividedBy(DocumentUnitValue documentUnit, float divisor)
		{
			if(documentUnit is DocumentUnitIntValue)
				return DocumentUnitValue.For(AsIntDivide(documentUnit, divisor), documentUnit.Unit);
			return DocumentUnitValue.For(AsFloatDivide(documentUnit, divisor), documentUnit.Unit);
		}
		/// <summary>
		/// An int value uses integer division, which truncates (7 / 2 gives 3) and throws
		/// DivideByZeroException for 0; double values stay double.
		/// </summary>
		public DocumentUnitValue GetUnitDividedBy(DocumentUnitValue documentUnit, int divisor)
		{
			if(documentUnit is DocumentUnitIntValue)
				return DocumentUnitValue.For(AsIntDivide(documentUnit, divisor), documentUnit.Unit);
			return DocumentUnitValue.For(AsFloatDivide(documentUnit, divisor), documentUnit.Unit);
		}

		/// <summary>
		/// Gets value in target unit as int.
		/// </summary>
		/// <param name="unitValue">Value with a unit.</param>
		/// <param name="targetUnit">Target unit.</param>
		public int GetInt(DocumentUnitValue unitValue, Unit targetUnit)
        {
            // Only the target is normalized. A source value whose Unit is Default or Unspecified
            // falls into the NotSupportedException branch below.
            targetUnit = ValidateUnit(targetUnit);
	        // Two-level dispatch: the source unit picks one IntConvert* method, and that method
	        // switches on the target unit. Each of the eight methods covers the same eight
	        // targets, so every pair from UnitsOrderedByPrecision is supported.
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
        /// Multiplies current unit value by factor and casts result to int.
        /// </summary>
        public int AsIntMultiply(DocumentUnitValue unitValue, double factor)
		{
            // Int values are multiplied in double arithmetic here. Convert.ToInt32 rounds half to
            // even and throws OverflowException when the product is outside the int range. For
            // example, 3 inches times 25.4 is about 76.2, stored as 76.
            if(unitValue is DocumentUnitIntValue)
                return Convert.ToInt32(unitValue.AsInt()*factor);
            return Convert.ToInt32(unitValue.AsFloat()*factor);
        }

        /// <summary>
        /// Multiplies current unit value by factor and casts result to int.
        /// </summary>
        public int AsIntMultiply(DocumentUnitValue unitValue, int factor)
        {
            // An int value times an int factor stays in int arithmetic, so nothing is rounded; a
            // double value is multiplied as a double and then rounded half to even.
            if (unitValue is DocumentUnitIntValue)
                return Convert.ToInt32(unitValue.AsInt() * factor);
            return Convert.ToInt32(unitValue.AsFloat() * factor);
        }

        /// <summary>
        /// Divides current unit value by factor and casts result to int.
        /// </summary>
        public int AsIntDivide(DocumentUnitValue unitValue, double factor)
        {
            // Both kinds are divided as doubles and rounded once at the end: 100 mm / 25.4 is
            // about 3.94, stored as 4 inches.
            if (unitValue is DocumentUnitIntValue)
                return Convert.ToInt32(unitValue.AsInt() / factor);
            return Convert.ToInt32(unitValue.AsFloat() / factor);
        }

        /// <summary>
        /// Divides current unit value by factor and casts result to int.
        /// </summary>
        public int AsIntDivide(DocumentUnitValue unitValue, int factor)
        {
            // Int values use integer division, which truncates instead of rounding. So 7 mm / 10
            // gives 0 cm, while a double 7.0 mm gives 0.7, which rounds to 1. A zero factor throws
            // DivideByZeroException for int values.
            if (unitValue is DocumentUnitIntValue)
                return Convert.ToInt32(unitValue.AsInt() / factor);
            return Convert.ToInt32(unitValue.AsFloat() / factor);
        }

        /// <summary>
        /// The IntConvert* methods share fixed per-inch counts: 25.4 mm, 72 points, 1440 twips, 100
        /// hundredths and 300 document units, plus Dpi for pixels. From inches every target is a
        /// single multiplication; 2 inches gives 600 document units, or 192 pixels at 96 dpi.
        /// </summary>
        int IntConvertInches(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    // Same unit: an int value comes back unchanged, but a double value is rounded
                    // half to even, so 2.5 inches becomes 2.
                    return unitValue.AsInt();
                case Unit.Millimeter:
                    // The float literal selects the double overload: 2 inches times 25.4 is about
                    // 50.8, stored as 51.
                    return AsIntMultiply(unitValue, 25.4f);
                case Unit.Centimeter:
                    return AsIntMultiply(unitValue, 2.54f);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 1440); // Twips per inch
                case Unit.Document:
                    return AsIntMultiply(unitValue, 300); // Document units per inch, default value independent from DPI
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 100);
                case Unit.Point:
                    // The int factor keeps int values exact: 2 inches gives 144 points.
                    return AsIntMultiply(unitValue, 72);
                case Unit.Pixel: // Pixels per inch, depends on DPI
                    return AsIntMultiply(unitValue, Dpi);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Factors from millimeters are the per-inch counts divided by 25.4, for example 1440 /
        /// 25.4, about 56.69 twips, and 300 / 25.4, about 11.81 document units per millimeter.
        /// </summary>
        int IntConvertMillimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 25.4f);
                case Unit.Millimeter:
                    return unitValue.AsInt();
                case Unit.Centimeter:
                    // The int-divisor overload truncates int values, so 15 mm gives 1 cm.
                    return AsIntDivide(unitValue, 10);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 56.6929133858268f);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 11.8110236220472f);
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 3.93700787401575f);
                case Unit.Point:
                    return AsIntMultiply(unitValue, 2.834645669291339f);
                case Unit.Pixel:
                    // The fraction is kept until one final rounding: 10 mm at 96 dpi gives 960 /
                    // 25.4, about 37.8, stored as 38.
                    return Convert.ToInt32((AsFloatMultiply(unitValue,Dpi) / 25.4f));
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Every factor from centimeters is ten times the millimeter factor. For example, 5 cm /
        /// 2.54 is about 1.97, stored as 2 inches.
        /// </summary>
        int IntConvertCentimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 2.54f);
                case Unit.Millimeter:
                    return AsIntMultiply(unitValue, 10);
                case Unit.Centimeter:
                    return unitValue.AsInt();
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 566.929133858268f);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 118.110236220472f);
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 39.3700787401575f);
                case Unit.Point:
                    return AsIntMultiply(unitValue, 28.34645669291339f);
                case Unit.Pixel:
                    // 1 cm at 96 dpi gives 96 / 2.54, about 37.8, stored as 38.
                    return Convert.ToInt32((AsFloatMultiply(unitValue, Dpi) / 2.54f));
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// At 1440 twips per inch there are 4.8 twips per document unit, 14.4 per hundredth inch
        /// and 20 per point. Int values divided by the int 1440 or 20 truncate, while the float
        /// divisors round.
        /// </summary>
        int IntConvertTwips(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 1440);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue, 56.6929133858268f);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 566.929133858268f);
                case Unit.Twip:
                    return unitValue.AsInt();
                case Unit.Document:
                    // 100 twips / 4.8 is about 20.83, stored as 21 document units.
                    return AsIntDivide(unitValue, 4.8f);
                case Unit.HundredthInch:
                    return AsIntDivide(unitValue, 14.4f);
                case Unit.Point:
                    return AsIntDivide(unitValue, 20);
                case Unit.Pixel:
                    // The product is rounded first and the integer division then truncates: 1000
                    // twips at 96 dpi gives 96000 / 1440, about 66.67, kept as 66.
                    return (AsIntMultiply(unitValue, Dpi)/ 1440);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The test value is converted into the source's unit but keeps its own int or double kind.
        /// The source's comparison then runs, so an int source compares rounded values. Ties and a
        /// null test return sourceUnitValue; the converted test is returned only when it is
        /// strictly smaller. For example, a 1-inch int source against 20 mm int converts 20 mm to 1
        /// inch, the values tie, and the source is returned.
        /// </summary>
        public DocumentUnitValue GetMinValue(DocumentUnitValue sourceUnitValue, DocumentUnitValue testUnitValue)
        {
            DocumentUnitValue newTestUnitValue = GetUnitValueOfType(testUnitValue, sourceUnitValue.Unit);
            
            if (sourceUnitValue.CompareCompatibleUnitValueTo(newTestUnitValue) > 0)
                return newTestUnitValue;
            
            return sourceUnitValue;
        }

        /// <summary>
        /// Returns the very same instance when the unit already matches, and passes null through.
        /// Otherwise it converts while keeping the int or double kind, and GetInt rounds int
        /// values.
        /// </summary>
        private DocumentUnitValue GetUnitValueOfType(DocumentUnitValue unitValue, Unit unit)
        {
            if (unitValue == null || unitValue.Unit == unit)
                return unitValue;

            if (unitValue is DocumentUnitIntValue)
                return DocumentUnitValue.For(GetInt(unitValue, unit), unit);
            
            return DocumentUnitValue.For(GetFloat(unitValue, unit), unit);
        }

        /// <summary>
        /// Document units are fixed at 300 per inch, independent of Dpi: each is 4.8 twips, 0.24
        /// points or one third of a hundredth inch.
        /// </summary>
        int IntConvertDocuments(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 300);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue, 11.8110236220472f);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 118.110236220472f);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 4.8f);
                case Unit.Document:
                    return unitValue.AsInt();
                case Unit.HundredthInch:
                    // The int divisor truncates int values: 11 document units gives 3.67
                    // hundredths, kept as 3.
                    return AsIntDivide(unitValue, 3);
                case Unit.Point:
                    // 100 document units times 0.24 gives 24 points.
                    return AsIntMultiply(unitValue, .24f);
                case Unit.Pixel:
                    // 300 document units at 96 dpi gives 28800 / 300 = 96 pixels; any remainder is
                    // truncated.
                    return (AsIntMultiply(unitValue, Dpi)/ 300);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// A hundredth of an inch is 14.4 twips, 3 document units or 0.72 points; dividing by 100,
        /// 3.937 or 39.37 gives inches, millimeters or centimeters.
        /// </summary>
        int IntConvertHundredthInch(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 100);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue, 3.93700787401575f);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 39.3700787401575f);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 14.4f);
                case Unit.Document:
                    // The int factor is exact: 50 hundredths gives 150 document units.
                    return AsIntMultiply(unitValue, 3);
                case Unit.HundredthInch:
                    return unitValue.AsInt();
                case Unit.Point:
                    return AsIntMultiply(unitValue, .72f);
                case Unit.Pixel:
                    // 150 hundredths at 96 dpi gives 14400 / 100 = 144 pixels; a remainder would
                    // be truncated after the product is rounded.
                    return (AsIntMultiply(unitValue, Dpi)/ 100);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// Every target from pixels depends on Dpi. The value is multiplied by the target's
        /// per-inch count and rounded, then integer-divided by Dpi, which truncates. At 96 dpi, 100
        /// px to millimeters gives 2540 / 96, about 26.46, kept as 26.
        /// </summary>
        int IntConvertPixels(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    // This call uses the int-divisor overload: an int 150 px gives 1 inch
                    // (truncated), while a double 150.0 px gives 1.5625, stored as 2.
                    return AsIntDivide(unitValue, Dpi);
                case Unit.Millimeter:
                    return AsIntMultiply(unitValue, 25.4f) / Dpi; 
                case Unit.Centimeter:
                    return AsIntMultiply(unitValue, 2.54f) / Dpi;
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
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// At 72 points per inch a point is 20 twips. Document and hundredth-inch targets multiply
        /// first, then truncate on the integer division by 72: 10 pt gives 3000 / 72, about 41.67,
        /// kept as 41 document units.
        /// </summary>
        int IntConvertPoints(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsIntDivide(unitValue, 72);
                case Unit.Millimeter:
                    return AsIntDivide(unitValue, 2.834645669291339f);
                case Unit.Centimeter:
                    return AsIntDivide(unitValue, 28.34645669291339f);
                case Unit.Twip:
                    return AsIntMultiply(unitValue, 20);
                case Unit.Document:
                    return AsIntMultiply(unitValue, 300) / 72;
                case Unit.HundredthInch:
                    return AsIntMultiply(unitValue, 100) / 72;
                case Unit.Point:
                    return unitValue.AsInt();
                case Unit.Pixel:
                    // 72 pt at 96 dpi gives 6912 / 72 = 96 pixels.
                    return (AsIntMultiply(unitValue, Dpi)/ 72);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }

		/// <summary>
		/// Gets value in target unit as double.
		/// </summary>
		/// <param name="unitValue">Value with a unit.</param>
		/// <param name="targetUnit">Target unit.</param>
		public double GetFloat(DocumentUnitValue unitValue, Unit targetUnit)
        {
            // Same normalization and two-level dispatch as GetInt, but every converter returns an
            // unrounded double. For example, 1000 twips at 96 dpi gives about 66.67 pixels rather
            // than 66.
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

        /// <summary>
        /// Multiplies current unit value by factor and returns the result as double.
        /// </summary>
        public double AsFloatMultiply(DocumentUnitValue unitValue, double factor)
        {
            return Convert.ToDouble(unitValue.AsFloat() * factor);
        }
        /// <summary>
        /// Multiplies current unit value by factor and returns the result as double.
        /// </summary>
        public double AsFloatMultiply(DocumentUnitValue unitValue, int factor)
        {
            return Convert.ToDouble(unitValue.AsFloat() * factor);
        }

        /// <summary>
        /// Divides current unit value by factor and returns the result as double.
        /// </summary>
        public double AsFloatDivide(DocumentUnitValue unitValue, double factor)
        {
            // A zero factor yields infinity or NaN instead of throwing.
            return Convert.ToDouble(unitValue.AsFloat() / factor);
        }
        /// <summary>
        /// Divides current unit value by factor and returns the result as double.
        /// </summary>
        public double AsFloatDivide(DocumentUnitValue unitValue, int factor)
        {
            return Convert.ToDouble(unitValue.AsFloat() / factor);
        }
        /// <summary>
        /// Mirrors IntConvertInches with doubles: 0.5 inch gives 150 document units, 36 points, or
        /// 48 pixels at 96 dpi.
        /// </summary>
        double FloatConvertInches(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return unitValue.AsFloat();
                case Unit.Millimeter:
                    return AsFloatMultiply(unitValue, 25.4f); 
                case Unit.Centimeter:
                    return AsFloatMultiply(unitValue, 2.54f);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 1440); // Twips per inch
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 300); // Document units per inch, default value independent from DPI
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 100);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 72);
                case Unit.Pixel: // Pixels per inch, depends on DPI
                    return AsFloatMultiply(unitValue, Dpi);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// 10 mm gives about 0.3937 inch or 28.35 points. The pixel case multiplies by Dpi and then
        /// divides by 25.4, so 10 mm at 96 dpi is about 37.8.
        /// </summary>
        double FloatConvertMillimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 25.4f);
                case Unit.Millimeter:
                    return unitValue.AsFloat();
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 10);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 56.6929133858268f);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 11.8110236220472f);
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 3.93700787401575f);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 2.834645669291339f);
                case Unit.Pixel:
                    return (AsFloatMultiply(unitValue, Dpi) / 25.4f);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// 1 cm is about 0.3937 inch, 566.93 twips, or 37.8 pixels at 96 dpi.
        /// </summary>
        double FloatConvertCentimeters(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 2.54f);
                case Unit.Millimeter:
                    return AsFloatMultiply(unitValue, 10);
                case Unit.Centimeter:
                    return unitValue.AsFloat();
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 566.929133858268f);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 118.110236220472f);
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 39.3700787401575f);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, 28.34645669291339f);
                case Unit.Pixel:
                    return (AsFloatMultiply(unitValue, Dpi) / 2.54f);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        } 
        /// <summary>
        /// 720 twips gives 0.5 inch, 150 document units or 36 points. Pixels divide the Dpi product
        /// by 1440f, so nothing is truncated.
        /// </summary>
        double FloatConvertTwips(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 1440);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue, 56.6929133858268f);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 566.929133858268f);
                case Unit.Twip:
                    return unitValue.AsFloat();
                case Unit.Document:
                    return AsFloatDivide(unitValue, 4.8f);
                case Unit.HundredthInch:
                    return AsFloatDivide(unitValue, 14.4f);
                case Unit.Point:
                    return AsFloatDivide(unitValue, 20);
                case Unit.Pixel:
                    return (AsFloatMultiply(unitValue, Dpi)/ 1440f);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// 450 document units is 1.5 inches, about 2160 twips and 108 points. Pixels use Dpi / 300,
        /// giving 144 at 96 dpi.
        /// </summary>
        double FloatConvertDocuments(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 300);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue, 11.8110236220472f);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 118.110236220472f);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 4.8f);
                case Unit.Document:
                    return unitValue.AsFloat();
                case Unit.HundredthInch:
                    return AsFloatDivide(unitValue, 3);
                case Unit.Point:
                    return AsFloatMultiply(unitValue, .24f);
                case Unit.Pixel:
                    return (AsFloatMultiply(unitValue, Dpi)/ 300f);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// 50 hundredths gives 0.5 inch, 150 document units, 36 points, or 48 pixels at 96 dpi.
        /// </summary>
        double FloatConvertHundredthInch(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 100);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue, 3.93700787401575f);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 39.3700787401575f);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 14.4f);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 3);
                case Unit.HundredthInch:
                    return unitValue.AsFloat();
                case Unit.Point:
                    return AsFloatMultiply(unitValue, .72f);
                case Unit.Pixel:
                    return (AsFloatMultiply(unitValue, Dpi)/ 100f);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// At 96 dpi, 48 px is 0.5 inch, 12.7 mm, 150 document units and 36 points. A Dpi of 0
        /// gives infinity or NaN here instead of throwing.
        /// </summary>
        double FloatConvertPixels(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, Dpi);
                case Unit.Millimeter:
                    return AsFloatMultiply(unitValue, 25.4f) / Dpi;
                case Unit.Centimeter:
                    return AsFloatMultiply(unitValue, 2.54f) / Dpi;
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
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
        /// <summary>
        /// 36 points is 0.5 inch, 720 twips, 150 document units, or 48 pixels at 96 dpi.
        /// </summary>
        double FloatConvertPoints(DocumentUnitValue unitValue, Unit targetUnit)
        {
            switch (targetUnit)
            {
                case Unit.Inch:
                    return AsFloatDivide(unitValue, 72);
                case Unit.Millimeter:
                    return AsFloatDivide(unitValue, 2.834645669291339f);
                case Unit.Centimeter:
                    return AsFloatDivide(unitValue, 28.34645669291339f);
                case Unit.Twip:
                    return AsFloatMultiply(unitValue, 20);
                case Unit.Document:
                    return AsFloatMultiply(unitValue, 300) / 72f;
                case Unit.HundredthInch:
                    return AsFloatMultiply(unitValue, 100) / 72f;
                case Unit.Point:
                    return unitValue.AsFloat();
                case Unit.Pixel:
                    return (AsFloatMultiply(unitValue, Dpi)/ 72f);
                case Unit.Default:
                default:
                    throw new NotSupportedException();
            }
        }
    }

    /// <summary>
    /// Base for a length tagged with its Unit. The concrete int or double class decides how AsInt,
    /// AsFloat, comparison and arithmetic round. Neither subclass here changes Unit after
    /// construction, and nothing in this hierarchy converts between units; that is done by
    /// DocumentUnitConverter.
    /// </summary>
    public abstract class DocumentUnitValue
    {
        public Unit Unit { get; protected set; }

        protected DocumentUnitValue(Unit unit)
        {
            Unit = unit;
        }

        /// <summary>
        /// Overload resolution picks the kind: an int argument yields DocumentUnitIntValue, and a
        /// double or float argument yields DocumentUnitDoubleValue. So 7 and 7.0 produce different
        /// kinds that round differently later.
        /// </summary>
        public static DocumentUnitValue For(int value, Unit unit)
        {
            return new DocumentUnitIntValue(value, unit);
        }

        public static DocumentUnitValue For(double value, Unit unit)
        {
            return new DocumentUnitDoubleValue(value, unit);
        }

        /// <summary>
        /// Each operator forwards to MultipliedBy or DividedBy on the runtime type, so the result
        /// keeps the operand's kind and unit.
        /// </summary>
        public static DocumentUnitValue operator *(DocumentUnitValue unitValue, int multiplier)
        {
            return unitValue.MultipliedBy(multiplier);
        }

        public static DocumentUnitValue operator *(DocumentUnitValue unitValue, double multiplier)
        {
            return unitValue.MultipliedBy(multiplier);
        }

        public static DocumentUnitValue operator /(DocumentUnitValue unitValue, int divisor)
        {
            return unitValue.DividedBy(divisor);
        }

        public static DocumentUnitValue operator /(DocumentUnitValue unitValue, double divisor)
        {
            return unitValue.DividedBy(divisor);
        }

        /// <summary>
        /// Compares raw numbers only, as if both values share a unit; GetMinValue converts the
        /// other value before calling it.
        /// </summary>
        public abstract int CompareCompatibleUnitValueTo(DocumentUnitValue otherUnitValue);
        public abstract int AsInt();
        public abstract double AsFloat();
        public abstract DocumentUnitValue Clone();
        internal abstract DocumentUnitValue MultipliedBy(int multiplier);
        internal abstract DocumentUnitValue MultipliedBy(double multiplier);
        internal abstract DocumentUnitValue DividedBy(int divisor);
        internal abstract DocumentUnitValue DividedBy(double divisor);
    }

    /// <summary>
    /// Holds an exact integer. Arithmetic with a double factor rounds half to even, and division by
    /// an int truncates.
    /// </summary>
    public class DocumentUnitIntValue : DocumentUnitValue
    {
        public DocumentUnitIntValue(int value, Unit unit) : base(unit)
        {
            Value = value;
        }

        public int Value { get; private set; }

        /// <summary>
        /// Compares as ints, so a double argument is rounded half to even first: 2 compared with
        /// 2.5 gives 0. A null argument counts as equal.
        /// </summary>
        public override int CompareCompatibleUnitValueTo(DocumentUnitValue otherUnitValue)
        {
            if (otherUnitValue == null)
                return 0;
            return AsInt().CompareTo(otherUnitValue.AsInt());
        }

        public override int AsInt()
        {
            return Value;
        }

        public override double AsFloat()
        {
            return Convert.ToDouble((Value));
        }

        public override DocumentUnitValue Clone()
        {
            return For(Value, Unit);
        }

        internal override DocumentUnitValue MultipliedBy(int multiplier)
        {
            // Int product, so nothing is rounded.
            return For(Value * multiplier, Unit);
        }

        internal override DocumentUnitValue MultipliedBy(double multiplier)
        {
            // Rounded half to even: 5 times 0.5 gives 2.5, stored as 2, and 7 times 0.5 gives 3.5,
            // stored as 4.
            return For(Convert.ToInt32(Value * multiplier), Unit);
        }

        internal override DocumentUnitValue DividedBy(int divisor)
        {
            // Truncates, so 7 / 2 gives 3; a zero divisor throws DivideByZeroException.
            return For(Value / divisor, Unit);
        }

        internal override DocumentUnitValue DividedBy(double divisor)
        {
            // 7 / 2.0 gives 3.5, stored as 4. A zero divisor produces infinity or NaN, and
            // Convert.ToInt32 then throws OverflowException.
            return For(Convert.ToInt32(Value / divisor), Unit);
        }

        public override string ToString()
        {
            return $"DUV int({Value} {Unit}";
        }
    }

    /// <summary>
    /// Keeps fractional lengths as doubles; its arithmetic never rounds, and only AsInt does.
    /// </summary>
    public class DocumentUnitDoubleValue : DocumentUnitValue
    {
        public DocumentUnitDoubleValue(double value, Unit unit) : base(unit)
        {
            Value = value;
        }

        public double Value { get; private set; }

        /// <summary>
        /// Compares as doubles, so an int argument is widened; null counts as equal.
        /// </summary>
        public override int CompareCompatibleUnitValueTo(DocumentUnitValue otherUnitValue)
        {
            if (otherUnitValue == null)
                return 0;
            return AsFloat().CompareTo(otherUnitValue.AsFloat());
        }

        /// <summary>
        /// Rounds half to even, so 2.5 gives 2 and 3.5 gives 4. NaN, infinity or values outside the
        /// int range throw OverflowException.
        /// </summary>
        public override int AsInt()
        {
            return Convert.ToInt32(Value);
        }

        public override double AsFloat()
        {
            return Value;
        }

        public override DocumentUnitValue Clone()
        {
            return For(Value, Unit);
        }

        internal override DocumentUnitValue MultipliedBy(int multiplier)
        {
            // Widens the int multiplier so both overloads share the double path and the result
            // stays a double value.
            return MultipliedBy(Convert.ToDouble(multiplier));
        }

        internal override DocumentUnitValue MultipliedBy(double multiplier)
        {
            return For(Value * multiplier, Unit);
        }

        /// <summary>
        /// Widens the int divisor to the double path; a zero divisor gives infinity or NaN rather
        /// than an exception.
        /// </summary>
        internal override DocumentUnitValue DividedBy(int divisor)
        {
            return DividedBy(Convert.ToDouble(divisor));
        }

        internal override DocumentUnitValue DividedBy(double divisor)
        {
            return For(Value / divisor, Unit);
        }
        public override string ToString()
        {
            return $"DUV double({Value} {Unit}";
        }
    }
}
