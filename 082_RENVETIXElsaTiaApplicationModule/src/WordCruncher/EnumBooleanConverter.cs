/*
 * Binds a radio-button-style boolean to an enum value: the result is true when the bound value
 * equals the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	public class EnumBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return value.Equals(parameter);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Unchecking sends no update, so only the newly checked option writes its parameter
			// back.
			if (!(bool) value)
			{
				return Binding.DoNothing;
			}
			return parameter;
		}
	}
}
