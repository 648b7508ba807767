using MediaFoundation;
using MediaFoundation.ReadWrite;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Preview.Audio
{
	/// <summary>
	/// Reads the first audio stream of a media source as PCM samples.
	/// </summary>
	public class AudioReader : SampleReader
	{
		/// <summary>The number of channels of the PCM samples.</summary>
		public int Channels { get; }

		/// <summary>The number of samples a second and channel.</summary>
		public int SamplesPerSecond { get; }

		/// <summary>The number of bits of a sample of a channel.</summary>
		public int BitsPerSample { get; }

		private AudioReader(MediaSource source, SourceReader reader, int streamIndex)
			: base(source, reader, streamIndex)
		{
			using (MediaType type = GetCurrentMediaType())
			{
				Channels = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_NUM_CHANNELS) ?? 1;
				SamplesPerSecond = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_SAMPLES_PER_SECOND) ?? 0;
				BitsPerSample = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_BITS_PER_SAMPLE) ?? 16;
			}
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
				(source, reader, streamIndex) => new AudioReader(source, reader, streamIndex));
		}
	}
}
