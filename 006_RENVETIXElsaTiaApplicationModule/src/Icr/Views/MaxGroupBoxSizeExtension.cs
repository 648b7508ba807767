/*
 * Markup extension that binds a width to the ActualWidth of the nearest ancestor GroupBox, minus
 * 15 and never below 0, so content can be limited to fit inside the box. The binding is one-way
 * and shares a single stateless converter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    public class MaxGroupBoxSizeExtension : MarkupExtension
    {
        private class Converter : IValueConverter
        {
            public static readonly Converter Current = new Converter();

            public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Only double values are adjusted; for example, 200 becomes 185 and 10 becomes 0.
                // Any other value passes through unchanged.
                if (value is double)
                {
                    return System.MathExtensions.AtLeast((double)value - 15, 0);
                }
                return value;
            }

            public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                // Never needed, because the binding is OneWay.
                throw new NotSupportedException();
            }
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding("ActualWidth")
            {
                Converter = Converter.Current,
                Mode = BindingMode.OneWay,
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(GroupBox), 1),
            };
        }
    }
}
