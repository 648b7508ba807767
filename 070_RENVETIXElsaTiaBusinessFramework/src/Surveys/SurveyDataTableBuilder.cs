using System.Data;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using System.Collections.Generic;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;

/// <summary>
/// Helpers for building a DataTable approximation of a survey: header text cleanup,
/// column type detection, and typed cell parsing.
/// </summary>
internal static class SurveyDataTableBuilder
{
    /// <summary>
    /// Strips a leading type prefix (e.g., "&lt;" or "!") and
    /// any "::" comment from a column header, for display.
    /// </summary>
    internal static string StripHeaderText(string raw)
    {
        // Unlike SurveyColumnInfo, this cuts at the first "::" whatever follows, and trims the
        // result.
        if (raw.Length > 0 && SurveyColumn.TypesByPrefix.ContainsKey(raw[0]))
        {
            raw = raw[1..];
        }

        int commentIdx = raw.IndexOf("::", StringComparison.Ordinal);
        if (commentIdx >= 0)
        {
            raw = raw[..commentIdx];
        }

        return raw.Trim();
    }

    /// <summary>
    /// Detects the narrowest .NET type that fits all values in a column.
    /// </summary>
    internal static Type DetectColumnType(List<string> values)
    {
        // An empty column defaults to string, since All would be true for every type.
        if (values.Count == 0)
        {
            return typeof(string);
        }

        // Types are tried from narrowest to widest; the first one every value fits wins, so a
        // column of whole numbers becomes int, not long.
        if (values.All(v => bool.TryParse(v, out _)))
        {
            return typeof(bool);
        }

        // Integral types parse with the invariant culture only; decimal and floating types
        // try the invariant culture first, then fall back to the current culture.
        if (values.All(v =>
            int.TryParse(v, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out _)))
        {
            return typeof(int);
        }

        // This catches whole numbers beyond the int range, e.g. 3000000000.
        if (values.All(v =>
            long.TryParse(v, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out _)))
        {
            return typeof(long);
        }

        // Accepts exactly the text that invariant or current culture reads with NumberStyles.Number,
        // the values ParseCellValue then turns into decimals.
        if (values.All(v => SurveyCellFactory.TryParseDecimal(v, out _)))
        {
            return typeof(decimal);
        }

        if (values.All(v =>
            double.TryParse(v, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out _) ||
            double.TryParse(v, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture, out _)))
        {
            return typeof(double);
        }

        // Require a date/time-looking value: dates and times contain '-', '/', or ':',
        // which keeps bare strings from being taken as dates by the lenient parser.
        static bool LooksLikeDateTime(string v) =>
            v.Contains('-') || v.Contains('/') || v.Contains(':');

        // Every value must contain '-', '/' or ':', so a single plain value in the column makes it
        // string.
        if (values.All(v =>
            LooksLikeDateTime(v) &&
            (DateTime.TryParse(v, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _) ||
             DateTime.TryParse(v, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out _))))
        {
            return typeof(DateTime);
        }

        return typeof(string);
    }

    /// <summary>
    /// Parses a raw cell string into a typed value for DataTable storage.
    /// Empty strings become DBNull.
    /// </summary>
    internal static object ParseCellValue(string text, Type type)
    {
        // Null counts as empty too, so both become DBNull.
        if (string.IsNullOrEmpty(text))
        {
            return DBNull.Value;
        }

        // A string that doesn't parse as the column's type surfaces as DBNull (an empty
        // cell) rather than the raw text.

        if (type == typeof(bool))
        {
            return bool.TryParse(text, out bool b) ? (object)b : DBNull.Value;
        }

        if (type == typeof(int))
        {
            return int.TryParse(text, System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture, out int i)
                ? (object)i : DBNull.Value;
        }

        if (type == typeof(long))
        {
            return long.TryParse(text, System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture, out long l)
                ? (object)l : DBNull.Value;
        }

        // Decimal/floating parsing: invariant culture first, then a fallback to the
        // current culture (the same order DetectColumnType uses).
        if (type == typeof(decimal))
        {
            return SurveyCellFactory.TryParseDecimal(text, out decimal dec) ? (object)dec : DBNull.Value;
        }

        if (type == typeof(double))
        {
            if (double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                System.Globalization.CultureInfo.InvariantCulture, out double d))
            {
                return d;
            }

            return double.TryParse(text, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands,
                System.Globalization.CultureInfo.CurrentCulture, out d) ? (object)d : DBNull.Value;
        }

        if (type == typeof(DateTime))
        {
            if (DateTime.TryParse(text, System.Globalization.CultureInfo.InvariantCulture,
                System.Globalization.DateTimeStyles.None, out DateTime dt))
            {
                return dt;
            }

            return DateTime.TryParse(text, System.Globalization.CultureInfo.CurrentCulture,
                System.Globalization.DateTimeStyles.None, out dt) ? (object)dt : DBNull.Value;
        }

        // Columns of any other type keep the raw text unchanged.
        return text;
    }
}
