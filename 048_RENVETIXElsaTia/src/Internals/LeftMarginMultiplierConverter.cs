/*
 * Value converter that indents a TreeViewItem in proportion to its depth, for use as a left
 * margin.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.Internals
{
    public class LeftMarginMultiplierConverter : IValueConverter
    {
        /// <summary>
        /// Indent per depth level. With Length 19 and a depth of 2, the left margin is 38.
        /// </summary>
        public double Length { get; set; }

        public object Convert(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            var item = value as TreeViewItem;
            if (item == null)
            {
                // Any value that is not a TreeViewItem gets no indent.
                return new Thickness(0);
            }
           
            return new Thickness(Length * item.GetDepth(), 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
