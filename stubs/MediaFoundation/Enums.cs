// Stand-in for the Media Foundation wrapper's enumerations and small value types (namespace
// MediaFoundation), with the values of Media Foundation's own declarations.
using System;

namespace MediaFoundation
{
    /// <summary>MF_OBJECT_TYPE: what a source resolver made.</summary>
    public enum MFObjectType
    {
        MediaSource = 0,
        ByteStream = 1,
        Invalid = 2,
    }

    /// <summary>MF_RESOLUTION_FLAGS: what a source resolver is to make, and how.</summary>
    [Flags]
    public enum MFResolution
    {
        None = 0,
        MediaSource = 0x1,
        ByteStream = 0x2,
        ContentDoesNotHaveToMatchExtensionOrMimeType = 0x10,
        KeepByteStreamAliveOnFail = 0x20,
        Read = 0x10000,
        Write = 0x20000,
    }

    /// <summary>MFMEDIASOURCE_CHARACTERISTICS.</summary>
    [Flags]
    public enum MFMediaSourceCharacteristics
    {
        None = 0,
        IsLive = 0x1,
        CanSeek = 0x2,
        CanPause = 0x4,
        HasSlowSeek = 0x8,
    }

    /// <summary>Flags of IMFMediaEventGenerator::GetEvent.</summary>
    [Flags]
    public enum MFEventFlag
    {
        None = 0,
        NoWait = 1,
    }

    /// <summary>MediaEventType (the values that the callers name).</summary>
    public enum MediaEventType
    {
        MEUnknown = 0,
        MEError = 1,
        MESessionClosed = 106,
        MEEndOfPresentation = 208,
        MEEndOfStream = 209,
        MEMediaSample = 210,
    }

    /// <summary>MFStartup's flags.</summary>
    public enum MFStartup
    {
        Full = 0,
        NoSocket = 1,
        Lite = 1,
    }

    /// <summary>MFVideoInterlaceMode.</summary>
    public enum MFVideoInterlaceMode
    {
        Unknown = 0,
        FieldInterleavedUpperFirst = 3,
        FieldInterleavedLowerFirst = 4,
        FieldSingleUpper = 5,
        FieldSingleLower = 6,
        MixedInterlaceOrProgressive = 7,
        Progressive = 2,
    }

    /// <summary>The interlace mode that the callers set on a media type (MFVideoInterlaceMode's values).</summary>
    public enum VideoInterlaceMode
    {
        Unknown = 0,
        Progressive = 2,
    }

    /// <summary>MFVideoRotationFormat.</summary>
    public enum MFVideoRotationFormat
    {
        Ror0 = 0,
        Ror90 = 90,
        Ror180 = 180,
        Ror270 = 270,
    }

    /// <summary>
    /// Two 32-bit values packed into one 64-bit attribute (upper and lower half), as frame sizes
    /// and rates are stored.
    /// </summary>
    public readonly struct Int32Int32
    {
        public int Upper { get; }
        public int Lower { get; }

        public Int32Int32(int upper, int lower)
        {
            Upper = upper;
            Lower = lower;
        }

        internal long Packed => ((long)Upper << 32) | (uint)Lower;

        internal static Int32Int32 Unpack(long value) => new Int32Int32((int)(value >> 32), (int)(value & 0xFFFFFFFF));
    }
}
