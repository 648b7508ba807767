using RENVETIX.ElsaTia.I18N;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool
{
    /// <summary>
    /// Turns a SearchTermBooleanConditionType into the localized operator shown between search
    /// terms; one-way only.
    /// </summary>
    public class BooleanConditionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SearchTermBooleanConditionType type)
            {
                return type == SearchTermBooleanConditionType.Or
                    ? UiStrings.Global__OR.UiString()
                    : UiStrings.Global__AND.UiString();
            }

            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
