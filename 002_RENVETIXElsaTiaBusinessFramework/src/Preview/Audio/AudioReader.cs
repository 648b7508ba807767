using MediaFoundation;
using MediaFoundation.ReadWrite;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio
{
	/// <summary>
	/// Reads the first audio stream of a media source as PCM samples.
	/// </summary>
	public class AudioReader : SampleReader
	{
		private AudioReader(MediaSource source, SourceReader reader)
			: base(source, reader)
		{
		}

		/// <summary>
		/// Creates the reader of the resolver's source; throws a <see cref="SampleReaderException"/>
		/// when the source has no audio stream that can be decoded.
		/// </summary>
		public static AudioReader Create(Construction.SourceResolver sourceResolver)
		{
			return Create(
				sourceResolver,
				SourceReader.FirstAudioStream,
				type =>
				{
					type.MajorType = MFMediaType.MajorType.Audio;
					type.Subtype = MFMediaType.SubType.Audio.PCM;
				},
				(source, reader) => new AudioReader(source, reader));
		}
	}
}
