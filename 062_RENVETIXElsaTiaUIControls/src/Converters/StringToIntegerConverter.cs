/*
 * Converts bound text to an int, yielding 0 for null, empty or non-numeric text, and converts
 * values back through their string form.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Controls.Converters;

public class StringToIntegerConverter : IValueConverter
{
	public int StandardStringValue { get; set; }
	
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Null and empty input both return 0 before any parse is attempted.
		if (string.IsNullOrEmpty(value?.ToString()))
		{
			return 0;
		}

		// Text that is not a whole number yields 0 instead of failing.
		return int.TryParse(value.ToString(), out int result) ? result : 0;
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		return value.ToString();
	}
}
