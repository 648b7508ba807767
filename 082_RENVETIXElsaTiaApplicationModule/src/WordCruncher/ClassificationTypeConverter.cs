/*
 * A one-way WPF binding converter that turns a ScopeClassification value into its localized
 * display title. Converting back is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher
{
	public class ClassificationTypeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// ScopeClassification
			string title = string.Empty;
			// Any value that is not a ScopeClassification, including null, yields an empty string
			// rather than null.
			if (value is ScopeClassification)
			{
				// A classification value with no case below also leaves the title empty.
				switch ((ScopeClassification) value)
				{
					case ScopeClassification.Documents:
						title = UiStrings.Global__Documents.UiString();
						break;
					case ScopeClassification.DocumentGroups:
						title = UiStrings.Global__Document_Groups.UiString();
						break;
					case ScopeClassification.Codes:
						title = UiStrings.Global__Codes.UiString();
						break;
					case ScopeClassification.CodeGroups:
						title = UiStrings.Global__Code_Groups.UiString();
						break;
					case ScopeClassification.Quotations:
						title = UiStrings.Global__Quotations.UiString();
						break;
					case ScopeClassification.Memos:
						title = UiStrings.Global__Memos.UiString();
						break;
					case ScopeClassification.MemoGroups:
						title = UiStrings.Global__Memo_Groups.UiString();
						break;
					case ScopeClassification.Networks:
						title = UiStrings.Global__Networks.UiString();
						break;
					case ScopeClassification.NetworkGroups:
						title = UiStrings.Global__Network_Groups.UiString();
						break;
				}
			}
			return title;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Bindings that use this converter must stay one-way, because a two-way binding would
			// throw here when the target changes.
			throw new NotSupportedException();
		}
	}
}
