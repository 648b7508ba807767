/*
 * Turns a WordListType into a localized label for WPF bindings: Stop gives the stop list label and
 * any other WordListType gives the go list label. Values that are not a WordListType, including
 * null, give "Unknown". Conversion is one-way, and ConvertBack throws.
 */
using System;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;

public class WordListTypeConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {  
       if (value is WordListType)
       {
            return ((WordListType)value == WordListType.Stop) ? UiStrings.Global__Stop_List.UiString() : UiStrings.Global__Go_List.UiString();
       }
       return UiStrings.Global__Unknown.UiString();
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
