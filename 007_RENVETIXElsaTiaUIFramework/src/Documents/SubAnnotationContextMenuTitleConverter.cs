/*
 * Builds a context menu title for a sub-annotation by prefixing the given label with a localized
 * name for the entity's kind.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class SubAnnotationContextMenuTitleConverter : IMultiValueConverter
	{
		#region Public Members

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			// Expects exactly two values: the SubAnnotation and the original label. Any other
			// count yields null, and values of the wrong type become null through the as casts.
			if (values == null || values.Length != 2) return null;

			return GetMarginEntityLabel(values[0] as SubAnnotation, values[1] as string);
		}


		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		public static string GetMarginEntityLabel(SubAnnotation subAnnotation, string originalMainLabel)
		{
			// Without an entity, the original label comes back unchanged, even if it is null.
			Entity value = subAnnotation?.Entity;
			if (value == null)
			{
				return originalMainLabel;
			}

			string mainLabel = originalMainLabel;
			string typeLabel = null;

			switch (value.EntityType)
			{
				// A Category that is neither a TagGroup nor a MemoGroup gets no prefix, and
				// neither does any entity type not listed here.
				case EntityType.Category:
					if (value is TagGroup)
					{
						typeLabel = UiStrings.Global__Code_Group.UiString();
					}
					else if (value is MemoGroup)
					{
						typeLabel = UiStrings.Global__Memo_Group.UiString();
					}

					break;
				case EntityType.DocumentBase:
					typeLabel = UiStrings.Global__Document.UiString();
					break;
				case EntityType.Memo:
					typeLabel = (UiStrings.Global__Memo.UiString());
					break;
				case EntityType.Quotation:
					// A Quotation's label is replaced by its formatted display number instead of
					// taking a prefix, because typeLabel stays null.
					mainLabel = string.Format(UiStrings.Global__Quotation〳Colon〵_〳0〵, ((Quotation)value).DisplayNumber);
					break;
				case EntityType.Tag:
					typeLabel = (UiStrings.Global__Code.UiString());
					break;
				case EntityType.Network:
					typeLabel = (UiStrings.Global__Network.UiString());
					break;
			}

			if (typeLabel != null)
			{
				// For a Tag with label L, this gives "<Global__Code string>: L".
				mainLabel = "{0}: {1}".NlsNeutral(typeLabel, mainLabel);
			}

			return mainLabel;
		}

		#endregion Public Members
	}
}
