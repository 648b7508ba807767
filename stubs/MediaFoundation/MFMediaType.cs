// Stand-in for the Media Foundation wrapper's media type identifiers (MediaFoundation.MFMediaType):
// major types and subtypes with the GUIDs of Media Foundation's declarations (audio subtypes are the
// wave format tag, video subtypes the FOURCC, in the MFAudioFormat/MFVideoFormat base GUID).
using System;

namespace MediaFoundation
{
    /// <summary>
    /// Media type identifiers.
    /// </summary>
    public static class MFMediaType
    {
        /// <summary>The base GUID of the format-tag and FOURCC subtypes.</summary>
        internal static Guid FromCode(uint code) => new Guid(code, 0x0000, 0x0010, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71);

        /// <summary>
        /// A major type (audio, video…).
        /// </summary>
        public sealed class MajorType
        {
            public static readonly MajorType Audio = new(new Guid("73647561-0000-0010-8000-00AA00389B71"));
            public static readonly MajorType Video = new(new Guid("73646976-0000-0010-8000-00AA00389B71"));

            public Guid Value { get; }

            private MajorType(Guid value)
            {
                Value = value;
            }

            public static implicit operator Guid(MajorType self) => self?.Value ?? Guid.Empty;

            public override string ToString() => Value.ToString();
        }

        /// <summary>
        /// A subtype (a format of a major type).
        /// </summary>
        public sealed class SubType
        {
            public Guid Value { get; }

            private SubType(Guid value)
            {
                Value = value;
            }

            public static implicit operator Guid(SubType self) => self?.Value ?? Guid.Empty;

            public override string ToString() => Value.ToString();

            /// <summary>Audio subtypes.</summary>
            public static class Audio
            {
                public static readonly SubType PCM = new(FromCode(0x0001));
                public static readonly SubType Float = new(FromCode(0x0003));
                public static readonly SubType MP3 = new(FromCode(0x0055));
                public static readonly SubType AAC = new(FromCode(0x1610));
            }

            /// <summary>Video subtypes.</summary>
            public static class Video
            {
                public static readonly SubType RGB32 = new(FromCode(22));
                public static readonly SubType H264 = new(FromCode(0x34363248));
            }
        }
    }
}
