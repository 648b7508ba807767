/*
 * A one-way value converter that passes a value through as a PrimaryItem and gives null for
 * anything else.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

[SuppressMessage("ReSharper", "RedundantNameQualifier")]
internal class PrimaryItemConverter: IValueConverter
{
	public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
		return value as PrimaryItem;
    }

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Converting back always throws, so this converter only suits one-way bindings.
		throw new NotImplementedException();
	}
}
