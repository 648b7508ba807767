using System;
using System.Data;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey;

/// <summary>
/// Converts a cell value retrieved from the survey's internal <see cref="System.Data.DataTable"/> to a format, that is suitable for the display.
/// </summary>
internal class SurveyColumnValueConverter : IValueConverter
{
	public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
	{
		// Null here renders an empty cell for a wrong binding, an unknown column or DBNull.
		if (value is not DataRowView sourceRow || parameter is not string columnName)
		{
			return null;
		}

		if (!sourceRow.Row.Table.Columns.Contains(columnName))
		{
			return null;
		}

		object cellValue = sourceRow[columnName];

		if (cellValue is DBNull)
		{
			return null;
		}

		// We respect a global culture setting here.
		return cellValue switch
		{
			DateTime dateTime => dateTime.ToString("g".NlsNeutral(), culture),
			double doubleValue => doubleValue.ToString("G".NlsNeutral(), culture),
			long longValue => longValue.ToString("G".NlsNeutral(), culture),
			_ => cellValue
		};
	}

	public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
	{
		throw new NotSupportedException();
	}

	public static readonly SurveyColumnValueConverter Default = new();
}
