/*
 * Checks whether a stream starts with the ASCII bytes of "{\rtf"; seekable streams are read from
 * position 0 and then restored to the caller's position.
 */
using static RENVETIX.ElsaTia.Common.Contract;
using static System.Text.Encoding;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
	public static class RtfDetector
	{
		private static readonly byte[] RtfHeader = ASCII.GetBytes("{\\rtf".NlsNeutral().ToCharArray());

		public static bool IsExpectedFormat(Stream stream)
		{
			RequiresNotNull(stream, nameof(stream));

			bool keepPosition = stream.CanSeek;
			long previousPosition = 0;
			if (keepPosition)
			{
				previousPosition = stream.Position;
				stream.Position = 0;
			}
			int byteCount = RtfHeader.Length;
			byte[] readerBytes = new byte[byteCount];
			// A single Read may return fewer bytes than asked for, even before the end; any short
			// read counts as not RTF.
			int actualBytesRead = stream.Read(readerBytes, 0, byteCount);

			if (keepPosition)
			{
				stream.Position = previousPosition;
			}

			if (actualBytesRead < byteCount)
			{
				return false;
			}

			return readerBytes.SequenceEqual(RtfHeader);
		}
	}
}
