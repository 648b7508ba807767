/*
 * Turns a WelcomeControlSortType value into the localized label shown for that sort option.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using RENVETIX.ElsaTia.ApplicationModules.Common.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class WelcomeControlSortConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// An empty string is returned for any value that is not a WelcomeControlSortType, and
			// for an enum member that is not listed below.
			string result = String.Empty;

			if (value is WelcomeControlSortType)
			{
				switch ((WelcomeControlSortType)value)
				{
					case WelcomeControlSortType.Name:
						result = (string)UiStringExtensions.UiString(UiStrings.WelcomeControlSortConverter__Project_name);
						break;

					case WelcomeControlSortType.Created:
						result = (string)UiStringExtensions.UiString(UiStrings.Global__Created);
						break;

					case WelcomeControlSortType.LastModified:
						result = (string)UiStringExtensions.UiString(UiStrings.WelcomeControlSortConverter__Last_modified);
						break;

					case WelcomeControlSortType.LastUsed:
						result = (string)UiStringExtensions.UiString(UiStrings.WelcomeControlSortConverter__Last_used);
						break;
				}
			}

			return result;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Only one-way binding is supported; a two-way binding would throw here.
			throw new NotImplementedException();
		}
	}
}
