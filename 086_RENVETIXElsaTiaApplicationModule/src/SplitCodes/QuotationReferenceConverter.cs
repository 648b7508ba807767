using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.SplitCodes
{
	/// <summary>
	/// Turns a quotation into the reference of its place in its source, e.g. "(5:8)" for a text
	/// quotation; empty for anything else. One-way only.
	/// </summary>
	public class QuotationReferenceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return (value as Quotation)?.Location?.LocationDescription ?? string.Empty;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return DependencyProperty.UnsetValue;
		}
	}
}
