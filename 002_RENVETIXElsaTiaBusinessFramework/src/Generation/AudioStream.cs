/*
 * Base class for generated 16-bit PCM audio streams. It validates and stores the rate, channel
 * count and buffer length, and derives from them the buffer size in bytes and the duration each
 * buffer covers. The input media type always describes 16-bit PCM. The output type gets the same
 * bit depth, rate and channels, and subclasses add their encoder's attributes after calling the
 * base. GenerateSample hands a native buffer to the user callback and reports how much time the
 * filled buffer spans.
 */
using MediaFoundation;
using MediaFoundation.Alt;
using System;
using static MediaFoundation.MFMediaType;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation
{
    //------------------------------------------------------------------------------------
    public abstract class AudioStream : Stream
    {
        /// <summary>
        /// Called once per buffer with this stream, the buffer pointer, its byte size and the
        /// buffer's start time. A true result means the buffer was filled.
        /// </summary>
        private readonly AudioSampleGenerator GenerateSampleCallback;

        //............................................................................
        //. public

        public int SamplesPerSecond { get; }

        public int AudioChannels { get; }

        public int BufferSamplesPerChannel { get; }

        public override MajorType MajorType { get => MajorType.Audio; }

        public Time SampleDuration { get; }

        /// <summary>
        /// Two bytes per 16-bit sample, per channel. For example, stereo with 4800 samples per
        /// channel needs 2 * 4800 * 2 = 19200 bytes.
        /// </summary>
        internal override int BufferSize { get => AudioChannels * BufferSamplesPerChannel * 2; }


        //............................................................................
        //. constructors

        public AudioStream(int samplesPerSecond, int audioChannels, AudioSampleGenerator generateSampleCallback)
            : this(samplesPerSecond, audioChannels, samplesPerSecond / 10, generateSampleCallback)
        { }

        /// <summary>
        /// bufferSamplesPerChannel sets how many samples per channel each generated buffer holds.
        /// The shorter constructor uses a tenth of a second, for example 4410 at 44100 Hz.
        /// </summary>
        public AudioStream(int samplesPerSecond, int audioChannels, int bufferSamplesPerChannel, AudioSampleGenerator generateSampleCallback)
        {
            if (samplesPerSecond <= 0) throw new ArgumentOutOfRangeException(nameof(samplesPerSecond));
            if (audioChannels <= 0) throw new ArgumentOutOfRangeException(nameof(audioChannels));
            if (bufferSamplesPerChannel <= 0) throw new ArgumentOutOfRangeException(nameof(bufferSamplesPerChannel));
            // The callback must not be null, because GenerateSample invokes it without checking.
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(generateSampleCallback, nameof(generateSampleCallback));
            SamplesPerSecond = samplesPerSecond;
            AudioChannels = audioChannels;
            BufferSamplesPerChannel = bufferSamplesPerChannel;
            GenerateSampleCallback = generateSampleCallback;
            // The duration is in Media Foundation's 100-nanosecond units: 10,000,000 * 4800 /
            // 48000 = 1,000,000, which is 0.1 s. The long literal keeps the multiplication from
            // overflowing int.
            SampleDuration = new Time(10000000L * BufferSamplesPerChannel / SamplesPerSecond);
        }


        //............................................................................
        //. overrides

        protected override void ConfigureOutputType(MediaType mediaType)
        {
            // Base attributes come first, then the audio format is layered on top; subclasses such
            // as the AAC stream append their own after this.
            base.ConfigureOutputType(mediaType);
            mediaType.SetInt32(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_BITS_PER_SAMPLE, 16);
            mediaType.SetInt32(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_SAMPLES_PER_SECOND, SamplesPerSecond);
            mediaType.SetInt32(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_NUM_CHANNELS, AudioChannels);
        }

        protected override void ConfigureInputType(MediaType mediaType)
        {
            base.ConfigureInputType(mediaType);
            // The input is always uncompressed PCM at the same rate and channel count as the
            // output, so only the encoder changes the format.
            mediaType.Subtype = SubType.Audio.PCM;
            mediaType.SetInt32(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_BITS_PER_SAMPLE, 16);
            mediaType.SetInt32(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_SAMPLES_PER_SECOND, SamplesPerSecond);
            mediaType.SetInt32(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_NUM_CHANNELS, AudioChannels);
        }

        /// <summary>
        /// data must point to at least BufferSize bytes, because that size is what the callback is
        /// told it may fill.
        /// </summary>
        internal override Time GenerateSample(nint data, Time time)
        {
            // A false callback result yields Time.Zero instead of the buffer's duration.
            if (GenerateSampleCallback(this, data, BufferSize, time))
                return SampleDuration;
            else
                return Time.Zero;
        }
    }
    //------------------------------------------------------------------------------------  
}
