/*
 * Classifies a stream once, on the first ContentType read, as Unknown when empty, Rtf when
 * RtfDetector finds the RTF header, else Plaintext; the cached result ignores later stream
 * changes.
 */
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.MediaContent
{
	public class ContentTypeDetector
	{
		private readonly Stream Reader;
		private MediaContentType? _ContentType;

		public ContentTypeDetector(Stream stream)
		{
			Reader = stream;
		}

		public MediaContentType ContentType
		{
			get
			{
				if (_ContentType.HasValue == false)
				{
					_ContentType = DetectTextContentType();
				}
				return _ContentType.Value;
			}
		}

		private MediaContentType DetectTextContentType()
		{
			// Length throws on streams that cannot seek.
			if (Reader.Length == 0)
			{
				return MediaContentType.Unknown;
			}

			if (RtfDetector.IsExpectedFormat(Reader))
			{
				return MediaContentType.Rtf;
			}

			return MediaContentType.Plaintext;
		}
	}
}
