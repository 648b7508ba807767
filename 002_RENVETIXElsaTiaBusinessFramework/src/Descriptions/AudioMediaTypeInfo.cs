using System.IO;
using MediaFoundation;
using MediaFoundation.Misc;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    /// <summary>
    /// Contains information about audio media type.
    /// </summary>
    public class AudioMediaTypeInfo : MediaTypeInfo
    {
        /// <summary>
        /// Gets the number of audio channels.
        /// </summary>
        public int AudioChannels { get; }

        /// <summary>
        /// Gets the number of samples per second.
        /// </summary>
        public int SamplesPerSecond { get; }

        /// <summary>
        /// Gets the average number of bytes per second.
        /// </summary>
        public int AverageBytesPerSecond { get; }

        /// <summary>
        /// Gets the number of bits per sample.
        /// </summary>
        /// <remarks>
        /// This property indicates the container size for each sample, and can be larger
        /// than the <see cref="ValidBitsPerSample"/> property.
        /// </remarks>
        public int BitsPerSample { get; }

        /// <summary>
        /// Gets the number of valid bits per sample.
        /// </summary>
        public int ValidBitsPerSample { get; }

        /// <summary>
        /// Missing attributes become -1, except ValidBitsPerSample, which falls back to
        /// BitsPerSample and so may also be -1.
        /// </summary>
        internal AudioMediaTypeInfo(MediaType type)
            : base(type)
        {
            this.AudioChannels = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_NUM_CHANNELS) ?? -1;
            this.SamplesPerSecond = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_SAMPLES_PER_SECOND) ?? -1;
            this.AverageBytesPerSecond = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_AVG_BYTES_PER_SECOND) ?? -1;
            this.BitsPerSample = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_BITS_PER_SAMPLE) ?? -1;
            this.ValidBitsPerSample = type.GetInt32OrNull(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_VALID_BITS_PER_SAMPLE) ?? this.BitsPerSample;
        }

        /// <summary>
        /// The field order here must match the reading constructor exactly; the base fields come
        /// first in both.
        /// </summary>
        protected override void InternalSaveLatestVersion(BinaryWriter writer)
        {
            base.InternalSaveLatestVersion(writer);
            writer.Write(this.AudioChannels);
            writer.Write(this.SamplesPerSecond);
            writer.Write(this.AverageBytesPerSecond);
            writer.Write(this.BitsPerSample);
            writer.Write(this.ValidBitsPerSample);
        }

        internal AudioMediaTypeInfo(BinaryReader reader)
            : base(reader)
        {
            this.AudioChannels = reader.ReadInt32();
            this.SamplesPerSecond = reader.ReadInt32();
            this.AverageBytesPerSecond = reader.ReadInt32();
            this.BitsPerSample = reader.ReadInt32();
            this.ValidBitsPerSample = reader.ReadInt32();
        }
    }
}
