// Part of the Media Foundation stand-in: the source resolver, byte streams, property stores and the
// media source of a file. Media Foundation's sources parse the container; here the served TagLibSharp
// package reads what a presentation descriptor tells (duration, streams, their formats, bit rates,
// file size). A file that TagLibSharp doesn't read fails as an unsupported byte stream does. The
// stand-in decodes and plays nothing: starting a source fails as a missing codec does.
using System;
using System.IO;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Misc.Classes;

namespace MediaFoundation
{
    /// <summary>
    /// Wrapper of a byte stream.
    /// </summary>
    public sealed class ByteStream : COM<IMFByteStream>
    {
        private ByteStream(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static ByteStream FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            ByteStream result = new(unknown);
            unknown = 0;
            return result;
        }
    }

    /// <summary>
    /// Wrapper of a property store (the configuration properties of a source resolver's calls).
    /// </summary>
    public sealed class PropertyStore : COM<IPropertyStore>
    {
        private PropertyStore(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static PropertyStore FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            PropertyStore result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new, empty property store (PSCreateMemoryPropertyStore).</summary>
        public static PropertyStore Create()
        {
            nint unknown = Native.Add(new PropertyStoreObject());
            return FromUnknown(ref unknown);
        }
    }

    internal sealed class PropertyStoreObject : IPropertyStore
    {
        public int GetCount(out int count)
        {
            count = 0;
            return 0;
        }
    }

    /// <summary>The stand-in's byte stream over a file; its attributes carry the content type.</summary>
    internal sealed class ByteStreamObject : AttributeStore, IMFByteStream
    {
        public readonly string Path;

        public ByteStreamObject(string path)
        {
            Path = path;
        }

        public int GetLength(out long length)
        {
            length = new FileInfo(Path).Length;
            return 0;
        }
    }

    /// <summary>
    /// The stand-in's source resolver (MFCreateSourceResolver): makes byte streams and media sources
    /// from files.
    /// </summary>
    internal sealed class SourceResolverObject : IMFSourceResolver
    {
        private static string ToPath(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri uri) && uri.IsFile)
                return uri.LocalPath;
            return url;
        }

        public int CreateObjectFromURL(string url, MFResolution flags, IPropertyStore properties, out MFObjectType objectType, out nint obj)
        {
            objectType = MFObjectType.Invalid;
            obj = 0;
            string path = ToPath(url);
            if (!File.Exists(path))
                return MFError.FILE_NOT_FOUND;
            if (flags.HasFlag(MFResolution.ByteStream))
            {
                objectType = MFObjectType.ByteStream;
                obj = Native.Add(new ByteStreamObject(path));
                return 0;
            }
            if (flags.HasFlag(MFResolution.MediaSource))
                return Open(path, null, out objectType, out obj);
            return MFError.E_INVALIDARG;
        }

        public int CreateObjectFromByteStream(IMFByteStream byteStream, string url, MFResolution flags, IPropertyStore properties, out MFObjectType objectType, out nint obj)
        {
            objectType = MFObjectType.Invalid;
            obj = 0;
            if (byteStream is not ByteStreamObject stream || !flags.HasFlag(MFResolution.MediaSource))
                return MFError.E_INVALIDARG;
            return Open(stream.Path, stream.Peek(MFAttribute.ByteStream.MF_BYTESTREAM_CONTENT_TYPE) as string, out objectType, out obj);
        }

        private static int Open(string path, string contentType, out MFObjectType objectType, out nint obj)
        {
            objectType = MFObjectType.Invalid;
            obj = 0;
            int result = MediaSourceObject.Open(path, contentType, out MediaSourceObject source);
            if (result < 0)
                return result;
            objectType = MFObjectType.MediaSource;
            obj = Native.Add(source);
            return 0;
        }
    }

    /// <summary>
    /// The stand-in's media source of a file: its presentation descriptor as read by TagLibSharp.
    /// </summary>
    internal sealed class MediaSourceObject : IMFMediaSource
    {
        private const int MF_E_NO_EVENTS_AVAILABLE = unchecked((int)0xC00D3E80);

        private readonly PresentationDescriptorObject Descriptor;
        private bool IsShutdown;

        private MediaSourceObject(PresentationDescriptorObject descriptor)
        {
            Descriptor = descriptor;
        }

        /// <summary>
        /// Reads the file: by its extension, else by the content type that the byte stream carries.
        /// </summary>
        public static int Open(string path, string contentType, out MediaSourceObject source)
        {
            source = null;
            TagLib.File file = null;
            try
            {
                try
                {
                    file = TagLib.File.Create(path);
                }
                catch (TagLib.UnsupportedFormatException) when (!string.IsNullOrWhiteSpace(contentType))
                {
                    file = TagLib.File.Create(path, contentType, TagLib.ReadStyle.Average);
                }
                using (file)
                {
                    TagLib.Properties properties = file.Properties;
                    if (properties == null || properties.Codecs == null)
                        return MFError.MF_E_UNSUPPORTED_BYTESTREAM_TYPE;
                    source = new MediaSourceObject(Describe(path, contentType, properties));
                    return 0;
                }
            }
            catch (TagLib.UnsupportedFormatException)
            {
                return MFError.MF_E_UNSUPPORTED_BYTESTREAM_TYPE;
            }
            catch (TagLib.CorruptFileException)
            {
                return MFError.MF_E_UNSUPPORTED_BYTESTREAM_TYPE;
            }
            catch (FileNotFoundException)
            {
                return MFError.FILE_NOT_FOUND;
            }
        }

        private static PresentationDescriptorObject Describe(string path, string contentType, TagLib.Properties properties)
        {
            var descriptor = new PresentationDescriptorObject();
            descriptor.Put(MFAttribute.PresentationDescriptor.MF_PD_DURATION, properties.Duration.Ticks);
            descriptor.Put(MFAttribute.PresentationDescriptor.MF_PD_TOTAL_FILE_SIZE, new FileInfo(path).Length);
            if (!string.IsNullOrWhiteSpace(contentType))
                descriptor.Put(MFAttribute.PresentationDescriptor.MF_PD_MIME_TYPE, contentType);
            if (properties.AudioBitrate > 0)
                descriptor.Put(MFAttribute.PresentationDescriptor.MF_PD_AUDIO_ENCODING_BITRATE, properties.AudioBitrate * 1000);

            bool audioSelected = false, videoSelected = false;
            foreach (TagLib.ICodec codec in properties.Codecs)
            {
                if (codec == null)
                    continue;
                if (codec is TagLib.IAudioCodec audio && codec.MediaTypes.HasFlag(TagLib.MediaTypes.Audio))
                {
                    var stream = new StreamDescriptorObject(descriptor.Streams.Count, MFMediaType.MajorType.Audio);
                    stream.MediaTypes.Add(AudioType(audio));
                    descriptor.Streams.Add((stream, !audioSelected));
                    audioSelected = true;
                }
                else if (codec is TagLib.IVideoCodec video && codec.MediaTypes.HasFlag(TagLib.MediaTypes.Video))
                {
                    var stream = new StreamDescriptorObject(descriptor.Streams.Count, MFMediaType.MajorType.Video);
                    stream.MediaTypes.Add(VideoType(video));
                    descriptor.Streams.Add((stream, !videoSelected));
                    videoSelected = true;
                }
            }
            return descriptor;
        }

        private static uint FourCC(string code)
        {
            code = (code ?? string.Empty).ToUpperInvariant().PadRight(4).Substring(0, 4);
            return code[0] | (uint)code[1] << 8 | (uint)code[2] << 16 | (uint)code[3] << 24;
        }

        private static MediaTypeObject AudioType(TagLib.IAudioCodec codec)
        {
            var type = new MediaTypeObject();
            Guid subtype = Guid.Empty;
            int bitsPerSample = 0;
            int bytesPerSecond = codec.AudioBitrate > 0 ? codec.AudioBitrate * 1000 / 8 : 0;
            switch (codec)
            {
                case TagLib.Riff.WaveFormatEx wave:
                    subtype = MFMediaType.FromCode(wave.FormatTag);
                    bitsPerSample = wave.BitsPerSample;
                    bytesPerSecond = (int)wave.AverageBytesPerSecond;
                    break;
                case TagLib.Mpeg.AudioHeader mpeg:
                    subtype = MFMediaType.FromCode(mpeg.AudioLayer == 3 ? 0x0055u : 0x0050u);
                    break;
                case TagLib.Mpeg4.IsoAudioSampleEntry entry:
                    subtype = entry.BoxType.ToString() == "alac" ? MFMediaType.FromCode(0x6C61) : MFMediaType.SubType.Audio.AAC;
                    bitsPerSample = entry.AudioSampleSize;
                    break;
                case TagLib.ILosslessAudioCodec lossless:
                    bitsPerSample = lossless.BitsPerSample;
                    if (codec is TagLib.Flac.StreamHeader)
                        subtype = MFMediaType.FromCode(0xF1AC);
                    break;
            }
            type.Put(MFAttribute.MediaTypes.MF_MT_MAJOR_TYPE, (Guid)MFMediaType.MajorType.Audio);
            type.Put(MFAttribute.MediaTypes.MF_MT_SUBTYPE, subtype);
            bool uncompressed = subtype == MFMediaType.SubType.Audio.PCM || subtype == MFMediaType.SubType.Audio.Float;
            type.Put(MFAttribute.MediaTypes.MF_MT_ALL_SAMPLES_INDEPENDENT, uncompressed ? 1 : 0);
            if (codec.AudioChannels > 0)
                type.Put(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_NUM_CHANNELS, codec.AudioChannels);
            if (codec.AudioSampleRate > 0)
                type.Put(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_SAMPLES_PER_SECOND, codec.AudioSampleRate);
            if (bytesPerSecond > 0)
                type.Put(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_AVG_BYTES_PER_SECOND, bytesPerSecond);
            if (bitsPerSample > 0)
                type.Put(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_BITS_PER_SAMPLE, bitsPerSample);
            return type;
        }

        private static MediaTypeObject VideoType(TagLib.IVideoCodec codec)
        {
            var type = new MediaTypeObject();
            Guid subtype = Guid.Empty;
            bool uncompressed = false;
            switch (codec)
            {
                case TagLib.Riff.BitmapInfoHeader bitmap:
                    uint compression = bitmap.CompressionId.ToUInt(false);
                    uncompressed = compression == 0;
                    subtype = uncompressed ? MFMediaType.FromCode(bitmap.BitCount == 32 ? 22u : 20u) : MFMediaType.FromCode(compression);
                    break;
                case TagLib.Mpeg4.IsoVisualSampleEntry entry:
                    string box = entry.BoxType.ToString();
                    subtype = box is "avc1" or "avc3" ? MFMediaType.SubType.Video.H264
                        : box is "hvc1" or "hev1" ? MFMediaType.FromCode(FourCC("HEVC"))
                        : MFMediaType.FromCode(FourCC(box));
                    break;
            }
            type.Put(MFAttribute.MediaTypes.MF_MT_MAJOR_TYPE, (Guid)MFMediaType.MajorType.Video);
            type.Put(MFAttribute.MediaTypes.MF_MT_SUBTYPE, subtype);
            type.Put(MFAttribute.MediaTypes.MF_MT_ALL_SAMPLES_INDEPENDENT, uncompressed ? 1 : 0);
            if (codec.VideoWidth > 0 && codec.VideoHeight > 0)
                type.Put(MFAttribute.MediaTypes.Video.MF_MT_FRAME_SIZE, new Int32Int32(codec.VideoWidth, codec.VideoHeight).Packed);
            return type;
        }

        /// <summary>The stream of the presentation descriptor with the given identifier.</summary>
        internal StreamDescriptorObject Stream(int streamIndex) =>
            streamIndex >= 0 && streamIndex < Descriptor.Streams.Count ? Descriptor.Streams[streamIndex].Stream : null;

        internal PresentationDescriptorObject PresentationDescriptor => Descriptor;

        public int GetCharacteristics(out MFMediaSourceCharacteristics characteristics)
        {
            characteristics = MFMediaSourceCharacteristics.CanSeek | MFMediaSourceCharacteristics.CanPause;
            return IsShutdown ? MFError.MF_E_SHUTDOWN : 0;
        }

        public int CreatePresentationDescriptor(out nint presentationDescriptor)
        {
            presentationDescriptor = 0;
            if (IsShutdown)
                return MFError.MF_E_SHUTDOWN;
            presentationDescriptor = Native.Add(Descriptor);
            return 0;
        }

        /// <summary>Playing needs the decoders, which the stand-in doesn't have.</summary>
        public int Start(IMFPresentationDescriptor presentationDescriptor, Guid timeFormat, ConstPropVariant startPosition)
            => IsShutdown ? MFError.MF_E_SHUTDOWN : MFError.MF_E_TOPO_CODEC_NOT_FOUND;

        public int Stop() => IsShutdown ? MFError.MF_E_SHUTDOWN : 0;

        public int Pause() => IsShutdown ? MFError.MF_E_SHUTDOWN : 0;

        public int Shutdown()
        {
            IsShutdown = true;
            return 0;
        }

        public int GetEvent(MFEventFlag flags, out nint mediaEvent)
        {
            mediaEvent = 0;
            return IsShutdown ? MFError.MF_E_SHUTDOWN : MF_E_NO_EVENTS_AVAILABLE;
        }

        public int BeginGetEvent(AsyncCallback callback, object state) => MFError.E_NOTIMPL;

        public int EndGetEvent(IMFAsyncResult result, out nint mediaEvent)
        {
            mediaEvent = 0;
            return MFError.E_NOTIMPL;
        }

        public int QueueEvent(MediaEventType type, Guid extendedType, int status, ConstPropVariant value) => MFError.E_NOTIMPL;
    }
}
