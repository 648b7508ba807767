/*
 * Describes an AAC-encoded output audio stream. It adds an average bitrate to the 16-bit PCM audio
 * settings of AudioStream and limits the sample rate and channel count to the combinations the
 * constructor accepts. Its ConfigureOutputType first lets the base class write the common audio
 * attributes, then adds the byte rate.
 */
using MediaFoundation;
using MediaFoundation.Alt;
using MediaFoundation.Core.Enums.MTInterface;
using MediaFoundation.Misc;
using System;
using static MediaFoundation.MFMediaType;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation
{
    //================================================================================
    public class AacAudioStream : AudioStream
    {
        //............................................................................
        //. public

        public override SubType Subtype { get => SubType.Audio.AAC; }

        /// <summary>
        /// Stored as a BitRate enum whose numeric value is in bytes per second, not bits.
        /// </summary>
        public BitRate AverageBitrate { get; }


        //............................................................................
        //. constructors

        public AacAudioStream(int samplesPerSecond, int audioChannels, BitRate averageBitrate, AudioSampleGenerator generateSampleCallback)
            : this(samplesPerSecond, audioChannels, samplesPerSecond / 10, averageBitrate, generateSampleCallback)
        { }

        /// <summary>
        /// The base constructor runs before this body, so its general checks (positive rate,
        /// channels and buffer size, non-null callback) have already passed when the AAC-specific
        /// limits below are applied.
        /// </summary>
        public AacAudioStream(int samplesPerSecond, int audioChannels, int bufferSamplesPerChannel, BitRate averageBitrate, AudioSampleGenerator generateSampleCallback)
            : base(samplesPerSecond, audioChannels, bufferSamplesPerChannel, generateSampleCallback)
        {
            // Only 44100 and 48000 Hz are accepted; for example, 22050 throws even though the base
            // class would allow it.
            switch (samplesPerSecond)
            {
                case 48000:
                case 44100:
                    // Only mono or stereo is accepted here; a value of 6, for example, throws
                    // ArgumentOutOfRangeException.
                    if (audioChannels != 1 && audioChannels != 2) throw new ArgumentOutOfRangeException(nameof(audioChannels));
                    AverageBitrate = averageBitrate;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(samplesPerSecond));
            }
        }

        protected override void ConfigureOutputType(MediaType mediaType)
        {
            base.ConfigureOutputType(mediaType);
            // The enum value is already a byte count (Kbps128 is 16000), so the cast can be
            // written straight into the average-bytes-per-second attribute.
            mediaType.SetInt32(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_AVG_BYTES_PER_SECOND, (int)AverageBitrate);
        }

        //............................................................................
        //. types

        public enum BitRate
        {
            /// <summary>
            /// Each member divides the bit rate by 8 to store bytes per second: 96000 / 8 = 12000.
            /// </summary>
            Kbps96 = 96000 / 8,
            Kbps128 = 128000 / 8,
            Kbps160 = 160000 / 8,
            Kbps192 = 192000 / 8,
        }
    }
    //================================================================================
}
