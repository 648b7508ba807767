/*
 * Maps an int to a Visibility. A nonzero value is visible and zero is collapsed, and the
 * parameters "Inverse", "Not" or "!" swap this. Anything that is not an int is collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Controls.Converters;

public class ZeroToVisibilityConverter : IValueConverter
{
	#region IValueConverter Members

	public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
	{
		// Null and boxed non-int numbers such as long also end up collapsed.
		if ( !(value is int) )
		{
			return Visibility.Collapsed;
		}


		var ret = (int)value == 0;
		
		if ( parameter == null )
		{
			return ret ? Visibility.Collapsed : Visibility.Visible;
		}
		else
		{
			if ( parameter.ToString() == "Inverse" ||
			     parameter.ToString() == "Not" ||
			     parameter.ToString() == "!" )
			{
				return ret ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		// Any other non-null parameter collapses regardless of the value.
		return Visibility.Collapsed;
	}
	
	public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
	{
		return DependencyProperty.UnsetValue;
	}

	#endregion IValueConverter Members
}
