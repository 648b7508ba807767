/*
 * Provides, from XAML, a one-way binding to the ActualWidth of the nearest ExpanderGroupBox
 * ancestor. A private converter turns that width into a smaller size limit for content inside the
 * box.
 */
using System.Windows.Markup;
using System.Windows.Data;
using System;


namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr2.Views
{
    public class MaxExpanderGroupBoxSizeExtension : MarkupExtension
    {
        public override object? ProvideValue(IServiceProvider serviceProvider)
        {
            return new Binding("ActualWidth")
            {
                Converter = Converter.Current,
                Mode = BindingMode.OneWay,
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(ExpanderGroupBox), 1)
            };
        }

        /// <summary>
        /// The converter is stateless, so the single Current instance is shared by every binding
        /// this extension creates.
        /// </summary>
        private class Converter : IValueConverter
        {
            public static readonly Converter Current = new Converter();

            public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
            {
                // Subtracts 25 and applies AtLeast(0.0), so an ActualWidth of 300 gives 275.
                // Values that are not a double, such as an unset value, pass through unchanged.
                return value is double width ? (width - 25.0d).AtLeast(0.0d) : value;
            }

            public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
            {
                throw new NotImplementedException();
            }
        }
    }
}
