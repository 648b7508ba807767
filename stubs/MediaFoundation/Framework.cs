// Stand-in for the Media Foundation wrapper's platform functions, error texts, GUID names and
// asynchronous result (MediaFoundation.Core.MFExtern, MediaFoundation.Misc.Classes.MFError,
// MediaFoundation.Internals.GuidMapper, MediaFoundation.AsyncResult), only what the callers use.
using System;
using System.Collections.Generic;
using MediaFoundation.Core.Interfaces;

namespace MediaFoundation.Core
{
    /// <summary>
    /// Media Foundation's platform functions.
    /// </summary>
    public static class MFExtern
    {
        /// <summary>MF_VERSION (MF_SDK_VERSION 0x0002 in the high word, MF_API_VERSION 0x0070 in the low).</summary>
        public const int MF_VERSION = 0x00020070;

        /// <summary>Starts the platform; the stand-in's objects need no start.</summary>
        public static int MFStartup(int version, MFStartup flags) => 0;

        /// <summary>Shuts the platform down.</summary>
        public static int MFShutdown() => 0;

        /// <summary>Creates a source resolver, which makes media sources and byte streams from files.</summary>
        public static int MFCreateSourceResolver(out nint sourceResolver)
        {
            sourceResolver = Native.Add(new SourceResolverObject());
            return 0;
        }
    }
}

namespace MediaFoundation.Misc.Classes
{
    /// <summary>
    /// Media Foundation's error codes and their texts.
    /// </summary>
    public static class MFError
    {
        public const int MF_E_INVALIDMEDIATYPE = unchecked((int)0xC00D36B4);
        public const int MF_E_INVALIDSTREAMNUMBER = unchecked((int)0xC00D36B3);
        public const int MF_E_UNSUPPORTED_SERVICE = unchecked((int)0xC00D36BA);
        public const int MF_E_UNSUPPORTED_BYTESTREAM_TYPE = unchecked((int)0xC00D36C4);
        public const int MF_E_ATTRIBUTENOTFOUND = unchecked((int)0xC00D36E6);
        public const int MF_E_NOT_AVAILABLE = unchecked((int)0xC00D36F0);
        public const int MF_E_SHUTDOWN = unchecked((int)0xC00D3E85);
        public const int MF_E_UNSUPPORTED_RATE = unchecked((int)0xC00D3E8F);
        public const int MF_E_REVERSE_UNSUPPORTED = unchecked((int)0xC00D3E9B);
        public const int MF_E_TOPO_CODEC_NOT_FOUND = unchecked((int)0xC00D5212);
        public const int E_NOTIMPL = unchecked((int)0x80004001);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
        public const int FILE_NOT_FOUND = unchecked((int)0x80070002);

        private static readonly Dictionary<int, string> Texts = new()
        {
            [MF_E_INVALIDMEDIATYPE] = "The data specified for the media type is invalid, inconsistent, or not supported by this object.",
            [MF_E_INVALIDSTREAMNUMBER] = "The stream number provided was invalid.",
            [MF_E_UNSUPPORTED_SERVICE] = "The object does not support the specified service.",
            [MF_E_UNSUPPORTED_BYTESTREAM_TYPE] = "The byte stream type of the given URL is unsupported.",
            [MF_E_ATTRIBUTENOTFOUND] = "The requested attribute was not found.",
            [MF_E_NOT_AVAILABLE] = "The requested value is not available.",
            [MF_E_SHUTDOWN] = "The object has been shut down.",
            [MF_E_TOPO_CODEC_NOT_FOUND] = "No suitable transform was found to encode or decode the content.",
            [E_NOTIMPL] = "Not implemented.",
            [E_INVALIDARG] = "The parameter is incorrect.",
            [FILE_NOT_FOUND] = "The system cannot find the file specified.",
        };

        /// <summary>The text of an error code.</summary>
        public static string GetErrorText(int errorCode)
            => Texts.TryGetValue(errorCode, out string text) ? text : $"Media Foundation error 0x{errorCode:X8}.";
    }
}

namespace MediaFoundation.Internals
{
    /// <summary>
    /// Names of the known Media Foundation GUIDs.
    /// </summary>
    public sealed class GuidMapper
    {
        /// <summary>The mapper of the known GUIDs.</summary>
        public static GuidMapper Current { get; } = new GuidMapper();

        private readonly Dictionary<Guid, string> Names = new()
        {
            [MFMediaType.MajorType.Audio] = "MFMediaType_Audio",
            [MFMediaType.MajorType.Video] = "MFMediaType_Video",
            [MFMediaType.SubType.Audio.PCM] = "MFAudioFormat_PCM",
            [MFMediaType.SubType.Audio.Float] = "MFAudioFormat_Float",
            [MFMediaType.SubType.Audio.MP3] = "MFAudioFormat_MP3",
            [MFMediaType.SubType.Audio.AAC] = "MFAudioFormat_AAC",
            [MFMediaType.SubType.Video.RGB32] = "MFVideoFormat_RGB32",
            [MFMediaType.SubType.Video.H264] = "MFVideoFormat_H264",
        };

        /// <summary>The GUID's name, or the GUID itself when it has none.</summary>
        public string GetName(Guid guid) => Names.TryGetValue(guid, out string name) ? name : guid.ToString("B");
    }
}

namespace MediaFoundation
{
    /// <summary>
    /// Wrapper of an asynchronous operation's result (IMFAsyncResult).
    /// </summary>
    public sealed class AsyncResult : COM<IMFAsyncResult>
    {
        private AsyncResult(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static AsyncResult FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            AsyncResult result = new(unknown);
            unknown = 0;
            return result;
        }
    }
}
