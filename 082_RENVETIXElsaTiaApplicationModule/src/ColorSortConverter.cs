/*
 * Orders a set of ColorDefinitions for display by the ColorSortNumber of each foreground colour
 * value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class ColorSortConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var enumerationOfColorDefinitions = value as ISet<ColorDefinition>;

			if (enumerationOfColorDefinitions != null)
			{
				// OrderBy is deferred and stable: the order is built when the binding enumerates
				// it, and colours with equal sort numbers keep the set's own order.
				return enumerationOfColorDefinitions.OrderBy(c => c.ForgroundColorValue.ColorSortNumber);
			}

			// A value that is not an ISet<ColorDefinition>, including null, gives an empty list,
			// so the bound list shows nothing.
			return new List<MenuItem>();
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
