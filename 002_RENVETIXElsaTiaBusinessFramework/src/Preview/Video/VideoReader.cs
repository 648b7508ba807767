using MediaFoundation;
using MediaFoundation.ReadWrite;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video
{
	/// <summary>
	/// Reads the first video stream of a media source as RGB32 frames.
	/// </summary>
	public class VideoReader : SampleReader
	{
		private VideoReader(MediaSource source, SourceReader reader)
			: base(source, reader)
		{
		}

		/// <summary>
		/// Creates the reader of the resolver's source; throws a <see cref="SampleReaderException"/>
		/// when the source has no video stream that can be decoded.
		/// </summary>
		public static VideoReader Create(Construction.SourceResolver sourceResolver)
		{
			return Create(
				sourceResolver,
				SourceReader.FirstVideoStream,
				type =>
				{
					type.MajorType = MFMediaType.MajorType.Video;
					type.Subtype = MFMediaType.SubType.Video.RGB32;
				},
				(source, reader) => new VideoReader(source, reader));
		}
	}
}
