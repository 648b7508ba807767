/*
 * Picks a work item's display heading: its DocumentName if not blank, else the file name of
 * ContentsFilePath, else null; conversion back is unsupported.
 */
using System;
using System.Globalization;
using System.IO;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using System.Windows.Data;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AddDocuments
{
	public class DocumentItemToHeadingConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			var sourceValue = value as SingleDocumentWorkItem;
			if (sourceValue == null)
			{
				return null;
			}
			if (!string.IsNullOrWhiteSpace(sourceValue.DocumentName))
			{
				return sourceValue.DocumentName;
			}
			else if (!string.IsNullOrWhiteSpace(sourceValue.ContentsFilePath))
			{
				// For example, a ContentsFilePath of C:\in\report.pdf yields report.pdf.
				return Path.GetFileName(sourceValue.ContentsFilePath);
			}
			else
			{
				return null;
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
