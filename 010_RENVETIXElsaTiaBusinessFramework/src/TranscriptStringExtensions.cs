/*
 * Decides which file extensions count as plain-text transcripts: .txt, .srt and .vtt, compared
 * without regard to case.
 */
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.BusinessFramework.Text
{
	public static class TranscriptStringExtensions
	{
		/// <summary>
		/// Expects the extension with its leading dot, as FileInfo.Extension gives it. A null
		/// extension throws.
		/// </summary>
		public static bool IsTranscriptTextFile(this string extension)
		{
			return extension.Equals(StringExtensions.NlsNeutral(".txt"), System.StringComparison.OrdinalIgnoreCase)
				|| extension.Equals(StringExtensions.NlsNeutral(".srt"), System.StringComparison.OrdinalIgnoreCase)
				|| extension.Equals(StringExtensions.NlsNeutral(".vtt"), System.StringComparison.OrdinalIgnoreCase);
		}
	}
}
