using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Controls.Converters;

public class StringToIntegerConverter : IValueConverter
{
	public int StandardStringValue { get; set; }
	
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Null input, or input whose text is empty, yields 0 instead of failing.
		if (string.IsNullOrEmpty(value?.ToString()))
		{
			return 0;
		}

		// Text that is not a whole number makes int.Parse throw a FormatException.
		return int.Parse(value.ToString());
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		return value.ToString();
	}
}
