/*
 * Value converter that renders a TextMarkerStyle as the marker text for one list item, using the
 * binding parameter as the item number. Bullet styles map to fixed glyphs. Ordered styles map to
 * OrderedListItem.GetText output followed by a period. None and unlisted styles map to null. A
 * value that is not a TextMarkerStyle comes back as its string form, and null stays null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Controls.TextEditor;

using RENVETIX.ElsaTia.Common.Text.DocumentModel;

using static RENVETIX.ElsaTia.Common.StringExtensions;

public class ListStyleConverter : IValueConverter
{
    public static readonly ListStyleConverter Default = new ListStyleConverter();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not TextMarkerStyle)
        {
            return value?.ToString();
        }

        try
        {
            var textMarkerStyle = (TextMarkerStyle)value;
            // A null parameter converts to 0. A non-numeric string or an out-of-range number
            // throws here, which the catch below turns into the style name, such as "Decimal".
            int number = System.Convert.ToInt32(parameter);

            switch (textMarkerStyle)
            {
                case TextMarkerStyle.None:
                    return null;
                case TextMarkerStyle.Disc:
                    return NlsNeutral("⬤");
                case TextMarkerStyle.Circle:
                    return NlsNeutral("⭕");
                case TextMarkerStyle.Square:
                    return NlsNeutral("⬜");
                case TextMarkerStyle.Box:
                    return NlsNeutral("⬛");
                case TextMarkerStyle.LowerLatin:
                    return OrderedListItem.GetText(OrderedListStyle.LowerLetter, number) + ".";
                case TextMarkerStyle.UpperLatin:
                    return OrderedListItem.GetText(OrderedListStyle.UpperLetter, number) + ".";
                case TextMarkerStyle.LowerRoman:
                    return OrderedListItem.GetText(OrderedListStyle.LowerRoman, number) + ".";
                case TextMarkerStyle.UpperRoman:
                    return OrderedListItem.GetText(OrderedListStyle.UpperRoman, number) + ".";
                case TextMarkerStyle.Decimal:
                    return OrderedListItem.GetText(OrderedListStyle.Number, number) + ".";
                default:
                    return null;
            }
        }
        catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
        {
            return value?.ToString();
        }
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
