/*
 * Chooses the icon resource path for a quotation from the kind of its source. Document sources
 * defer to DocIconConverter with media type, comment and transcript flags. Memo sources defer to
 * MemoIconConverter with the comment flag. Anything else, including a non-quotation value, gets
 * the generic document icon. The static GetImageName can be called outside bindings.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Common
{
	public class SourceIconConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return GetImageName(value);
		}

		public static string GetImageName(object value)
		{
			var dataItem = value as Quotation;

			if (dataItem == null)
			{
				return DefaultIconPath;
			}

			var doc = dataItem.Source as Document;

			if (doc != null)
			{
				// The array is positional, so its order must match what
				// DocIconConverter.GetImageName reads.
				return DocIconConverter.GetImageName(new object[] { doc.Medium.MediaType, doc.HasComments, doc.IsTranscript });
			}

			var memo = dataItem.Source as Memo;

			if (memo != null)
			{
				return MemoIconConverter.GetImageName(new object[] { memo.HasComments });
			}

			// Reached when the source is neither a Document nor a Memo, including a null source.
			return DefaultIconPath;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		public static readonly string DefaultIconPath = "UI/Entities/GenericDocument".NlsNeutral();
	}
}
