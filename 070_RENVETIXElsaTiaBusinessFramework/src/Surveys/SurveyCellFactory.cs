/*
 * Turns raw cell text into typed Answer values according to a column's data type, and maps CLR
 * types onto those data types. DataTypeFromClrType chooses a column's type, and CreateCell then
 * parses each cell against that type. Blank text gives a default Answer, and any text that fails
 * every parse attempt is kept as a string answer. Numeric and date parsing tries the invariant
 * culture before the current culture.
 */
using System;
using System.Globalization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

internal static class SurveyCellFactory
{
    /// <summary>
    /// Only these six exact types get their own kind, so every other type, nullable forms such as
    /// int? included, maps to String.
    /// </summary>
    public static SurveyCellDataType DataTypeFromClrType(Type type)
    {
        if (type == typeof(bool)) { return SurveyCellDataType.Boolean; }
        if (type == typeof(int)) { return SurveyCellDataType.Int; }
        if (type == typeof(long)) { return SurveyCellDataType.Long; }
        if (type == typeof(decimal)) { return SurveyCellDataType.Decimal; }
        if (type == typeof(double)) { return SurveyCellDataType.Double; }
        if (type == typeof(DateTime)) { return SurveyCellDataType.DateTime; }
        return SurveyCellDataType.String;
    }

    /// <summary>
    /// Tries invariant without group separators first, then current culture, then invariant
    /// with them, so a comma-decimal "1,5" is not read as 15.
    /// </summary>
    internal static bool TryParseDecimal(string text, out decimal value) =>
        decimal.TryParse(text, NumberStyles.Number & ~NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value) ||
        decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ||
        decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value);

    public static Answer CreateCell(string text, SurveyCellDataType columnDataType)
    {
        // Whitespace-only text yields a default-constructed Answer rather than a string answer
        // holding the whitespace.
        if (string.IsNullOrWhiteSpace(text))
        {
            return new Answer();
        }

        switch (columnDataType)
        {
            case SurveyCellDataType.Boolean:
                // bool.TryParse accepts only "true" or "false", ignoring case and surrounding
                // whitespace, so text such as "yes" or "1" stays a string answer.
                if (!bool.TryParse(text, out var boolValue))
                {
                    return Answer.OfString(text);
                }
                return Answer.OfBoolean(text, boolValue);

            case SurveyCellDataType.Int:
                // Integer style permits surrounding whitespace and a leading sign but no group
                // separators, so "1,000" falls back to a string answer.
                if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var intValue))
                {
                    return Answer.OfString(text);
                }
                return Answer.OfInt(text, intValue);

            case SurveyCellDataType.Long:
                if (!long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var longValue))
                {
                    return Answer.OfString(text);
                }
                return Answer.OfLong(text, longValue);

            // Invariant is tried first so "1.5" never becomes 15 under a culture whose group
            // separator is '.'; text that fails every parse is kept as its original string.
            case SurveyCellDataType.Decimal:
                // Under a culture whose decimal mark is ',', "1,234.56" fails the first two
                // attempts, and the third attempt reads it as 1234.56.
                if (TryParseDecimal(text, out var decimalValue))
                {
                    return Answer.OfDecimal(text, decimalValue);
                }
                return Answer.OfString(text);

            case SurveyCellDataType.Double:
                // Unlike TryParseDecimal, the invariant attempt here already allows group
                // separators, and the current culture is tried only when that attempt fails.
                if (double.TryParse(text,
                    NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture, out var doubleValue))
                {
                    return Answer.OfDouble(text, doubleValue);
                }
                if (double.TryParse(text,
                    NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.CurrentCulture, out doubleValue))
                {
                    return Answer.OfDouble(text, doubleValue);
                }
                return Answer.OfString(text);

            case SurveyCellDataType.DateTime:
                // Text that fits both cultures takes the invariant reading, which is month-first
                // for numeric dates.
                if (DateTime.TryParse(text, CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out var dateTimeValue))
                {
                    return Answer.OfDateTime(text, dateTimeValue);
                }
                if (DateTime.TryParse(text, CultureInfo.CurrentCulture,
                    DateTimeStyles.None, out dateTimeValue))
                {
                    return Answer.OfDateTime(text, dateTimeValue);
                }
                return Answer.OfString(text);

            // Undefined and unrecognised types keep the text unparsed.
            case SurveyCellDataType.Undefined:
            default:
                return Answer.OfString(text);
        }
    }
}
