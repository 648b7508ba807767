/*
 * Lets WPF bindings show a ColorChannel value as a boolean that is true only when it equals the
 * ColorChannel given as the converter parameter; converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics
{
	public class ColorChannelBooleanConverter: IValueConverter
	{
		public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
		{
			var checkedValue = (ColorChannel)value;
			// Both value and parameter must be boxed ColorChannel values, or these casts throw.
			var parameterAsEnum = (ColorChannel)parameter;
			return checkedValue == parameterAsEnum;
		}
		public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
