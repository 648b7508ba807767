using MediaFoundation;
using MediaFoundation.ReadWrite;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Video
{
	/// <summary>
	/// Reads the first video stream of a media source as RGB32 frames.
	/// </summary>
	public class VideoReader : SampleReader
	{
		/// <summary>The width of a frame in pixels; -1 when the stream doesn't tell.</summary>
		public int Width { get; }

		/// <summary>The height of a frame in pixels; -1 when the stream doesn't tell.</summary>
		public int Height { get; }

		private VideoReader(MediaSource source, SourceReader reader, int streamIndex)
			: base(source, reader, streamIndex)
		{
			using (MediaType type = GetCurrentMediaType())
			{
				Int32Int32? frameSize = type.GetUpperLowerInt32OrNull(MFAttribute.MediaTypes.Video.MF_MT_FRAME_SIZE);
				Width = frameSize?.Upper ?? -1;
				Height = frameSize?.Lower ?? -1;
			}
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
				(source, reader, streamIndex) => new VideoReader(source, reader, streamIndex));
		}
	}
}
