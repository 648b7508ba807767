/*
 * Multi-value converter that picks a user icon path, choosing the commented variant only when the
 * first bound value is boolean true. Missing values, a non-bool first value or false all give the
 * plain icon.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class UserIconConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			return GetImageName(values);
		}

		string GetImageName(object[] values)
		{
			if (values == null || values.Length < 1)
			{
				return "UI/Entities/User".NlsNeutral();
			}
			// A first value that is not a boxed bool, such as one from an unresolved binding,
			// falls back to the plain icon rather than failing the cast.
			if (!(values[0] is bool))
			{
				return "UI/Entities/User".NlsNeutral();
			}
			if (!(bool)values[0])
			{
				return "UI/Entities/User".NlsNeutral();
			}
			return "UI/Entities/User_Commented".NlsNeutral();
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
