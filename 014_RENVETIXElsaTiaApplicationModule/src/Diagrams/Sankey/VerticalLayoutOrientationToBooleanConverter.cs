/*
 * WPF one-way converter that yields true only when the bound value is
 * LayoutOrientation.TopToBottom. ConvertBack throws NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using yWorks.Layout;
using yWorks.Layout.Hierarchic;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey
{
    [ValueConversion(typeof(LayoutOrientation), typeof(bool))]
    public class VerticalLayoutOrientationToBooleanConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null or non-LayoutOrientation value becomes a null nullable, which never equals
            // TopToBottom, so the result is false.
            return (value as LayoutOrientation?) == LayoutOrientation.TopToBottom;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
