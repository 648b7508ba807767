/*
 * Produces a quotation's display title by building a LocationContextViewModel for it and reading
 * its Title. The binding parameter can switch off part of that title.
 */
using System;
using System.Windows.Data;

using RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class QuotationTitleConverter : IValueConverter
	{
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return ConvertQuotation(value as Quotation, parameter as string);
		}

		/// <summary>
		/// "-d" turns off ShowSource and "-s" turns off ShowFirstFewLetters. Any other parameter,
		/// or none, leaves both settings as the view model set them. A null quotation, or a value
		/// that is not a Quotation, gives null.
		/// </summary>
		public static string ConvertQuotation(Quotation quotation, string settings)
		{
			if (quotation != null)
			{
				LocationContextViewModel locationContextViewModel = new LocationContextViewModel(quotation, true);

				if (!String.IsNullOrEmpty(settings))
				{
					switch (settings)
					{
						case "-d":
							locationContextViewModel.ShowSource = false;
							break;

						case "-s":
							locationContextViewModel.ShowFirstFewLetters = false;
							break;
					}
				}

				return locationContextViewModel.Title;
			}

			return null;
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Back-conversion is not supported and always yields null.
			return null;
		}
	}
}
