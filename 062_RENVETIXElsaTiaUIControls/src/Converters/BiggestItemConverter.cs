/*
 * Reduces a bound sequence of paragraph entries to a single ParagraphInfo carrying the largest
 * ParagraphNumber, for one-way bindings only. Elements that aren't ParagraphInfo are skipped.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Converters;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI.Controls.TextEditor.ParagraphNumbering;

internal class BiggestItemConverter : IValueConverter
{
    public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        // 1. Get largest paragraph number from value
        var enumeration = value as IEnumerable;
        // Items is null only when value isn't enumerable at all; elements of other types are
        // filtered out by type here.
        IEnumerable<ParagraphInfo?>? items = enumeration?.OfType<ParagraphInfo?>();

        if (items == null)
        {
            return null;
        }

        // Stays null until the first entry is seen, so an empty or all-foreign sequence returns
        // null below.
        int? biggest = null;

        foreach (ParagraphInfo? info in items)
        {
            if (info != null)
            {
                // The first entry seeds the maximum with its own number.
                biggest = Math.Max(info.ParagraphNumber, biggest ?? info.ParagraphNumber);
            }
        }

        if (!biggest.HasValue)
        {
            return null;
        }

        // Example: numbers 3, 12 and 7 give ParagraphInfo(12, 0, 0); only the number is carried,
        // and the other two arguments are zero.
        return new ParagraphInfo(biggest.Value, 0, 0);
    }

    public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
    {
        throw new NotSupportedException();
    }
}
