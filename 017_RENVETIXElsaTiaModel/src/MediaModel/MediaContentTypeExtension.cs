/*
 * Sorts media content types into kinds with extension methods. Text means AText30, PDF,
 * LegacyAHtml21 or AHtml1. Non-PDF text is that same set without PDF. Multimedia means Audio or
 * Video.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.FileHelper;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
	public static class MediaContentTypeExtension
	{
		public static bool IsKindOfText(this MediaContentType mediaContentType)
		{
			return mediaContentType == MediaContentType.AText30 || mediaContentType == MediaContentType.PDF || mediaContentType == MediaContentType.LegacyAHtml21 || mediaContentType == MediaContentType.AHtml1;
		}
		public static bool IsKindOfNonPDFText(this MediaContentType mediaContentType)
		{
			return mediaContentType != MediaContentType.PDF && mediaContentType.IsKindOfText();
		}
		public static bool IsKindOfMultiMedia(this MediaContentType mediaContentType)
		{
			return mediaContentType == MediaContentType.Audio || mediaContentType == MediaContentType.Video;
		}
	}
}
