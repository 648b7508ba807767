/*
 * A one-way binding converter that shows decimal values with exactly two decimal places and passes
 * any other value through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	public class DecimalValueConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is decimal)
			{
				// For example, 3.14159 is shown as 3.14. The binding's culture argument is not
				// used.
				return ((decimal) value).ToString("F2".NlsNeutral());
			}
			return value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
