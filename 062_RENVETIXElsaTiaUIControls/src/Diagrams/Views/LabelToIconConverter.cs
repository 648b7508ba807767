/*
 * Binding converter that maps a label string to a colour looked up in the ArgumentColors of the
 * TableViewModel passed as the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.UI.Controls.Diagrams.ViewModels;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Controls.Diagrams.Views
{
    internal class LabelToIconConverter : IValueConverter
    {
        /// <summary>
        /// Returns a Color value, not a brush. It falls back to Transparent for a non-string value,
        /// a parameter that is not a TableViewModel, null ArgumentColors or an unknown label.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var color = Colors.Transparent;

            if (value is string label)
            {
                if (parameter is TableViewModel viewModel)
                {
                    if (viewModel.ArgumentColors != null && viewModel.ArgumentColors.ContainsKey(label))
                        color = viewModel.ArgumentColors[label];

                    return color;
                }
            }
            return color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            if (value is bool) return !(bool)value;

            return value;
        }
    }
}
