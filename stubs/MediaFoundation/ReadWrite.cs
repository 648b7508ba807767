// Part of the Media Foundation stand-in: the source reader and sink writer
// (MediaFoundation.ReadWrite), media buffers and samples (MediaFoundation.MediaBuffer, Sample), only
// what part 002 calls. The stand-in has no decoders or encoders: a source reader delivers a stream
// only in an uncompressed format the file already has (PCM audio, RGB video), and asking a stream
// for another format fails as a missing codec does; it reads the samples of RIFF WAVE files (other
// containers' samples fail the same way). A sink writer fails the same way when it is given an
// input format for a compressed stream.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Misc.Classes;

namespace MediaFoundation
{
    /// <summary>IMFMediaBuffer.</summary>
    public interface IMFMediaBuffer
    {
    }

    /// <summary>IMFSample.</summary>
    public interface IMFSample : IMFAttributes
    {
    }

    internal sealed class MediaBufferObject : IMFMediaBuffer
    {
        public nint Memory;
        public int MaxLength;
        public int CurrentLength;

        ~MediaBufferObject()
        {
            if (Memory != 0)
                Marshal.FreeHGlobal(Memory);
        }
    }

    internal sealed class SampleObject : AttributeStore, IMFSample
    {
        public readonly List<MediaBufferObject> Buffers = new();
        public long Time;
        public long Duration;
    }

    /// <summary>
    /// Wrapper of a media buffer: a block of memory that a sample carries.
    /// </summary>
    public sealed class MediaBuffer : COM<IMFMediaBuffer>
    {
        private MediaBuffer(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static MediaBuffer FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            MediaBuffer result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A buffer of the given size in system memory (MFCreateMemoryBuffer).</summary>
        public static MediaBuffer CreateMemoryBuffer(int maxLength)
        {
            nint unknown = Native.Add(new MediaBufferObject { Memory = Marshal.AllocHGlobal(maxLength), MaxLength = maxLength });
            return FromUnknown(ref unknown);
        }

        private MediaBufferObject Buffer => (MediaBufferObject)AccessInterface();

        /// <summary>The buffer's memory, to be written until <see cref="Unlock"/>.</summary>
        public IntPtr Lock() => Buffer.Memory;

        /// <summary>Ends the access that <see cref="Lock"/> began.</summary>
        public void Unlock()
        {
        }

        /// <summary>The length of the valid data in the buffer.</summary>
        public int CurrentLength
        {
            get => Buffer.CurrentLength;
            set
            {
                if (value < 0 || value > Buffer.MaxLength)
                    COM.ThrowIfNotOK(MFError.E_INVALIDARG);
                Buffer.CurrentLength = value;
            }
        }
    }

    /// <summary>
    /// Wrapper of a media sample: buffers with a time and duration.
    /// </summary>
    public sealed class Sample : Attributes<IMFSample>
    {
        private Sample(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static Sample FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            Sample result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new, empty sample (MFCreateSample).</summary>
        public static Sample Create()
        {
            nint unknown = Native.Add(new SampleObject());
            return FromUnknown(ref unknown);
        }

        private SampleObject Object => (SampleObject)AccessInterface();

        /// <summary>Adds a buffer to the sample.</summary>
        public void AddBuffer(MediaBuffer buffer) => Object.Buffers.Add((MediaBufferObject)buffer.AccessInterface());

        /// <summary>The sample's data in one buffer.</summary>
        public MediaBuffer ConvertToContiguousBuffer()
        {
            var buffers = Object.Buffers;
            MediaBufferObject result;
            if (buffers.Count == 1)
                result = buffers[0];
            else
            {
                int length = 0;
                foreach (var buffer in buffers)
                    length += buffer.CurrentLength;
                result = new MediaBufferObject { Memory = Marshal.AllocHGlobal(Math.Max(1, length)), MaxLength = length, CurrentLength = length };
                int at = 0;
                foreach (var buffer in buffers)
                {
                    var bytes = new byte[buffer.CurrentLength];
                    Marshal.Copy(buffer.Memory, bytes, 0, bytes.Length);
                    Marshal.Copy(bytes, 0, result.Memory + at, bytes.Length);
                    at += bytes.Length;
                }
            }
            nint unknown = Native.Add(result);
            return MediaBuffer.FromUnknown(ref unknown);
        }

        /// <summary>The presentation time of the sample.</summary>
        public Time SampleTime
        {
            get => new Time(Object.Time);
            set => Object.Time = value.Value;
        }

        /// <summary>The duration of the sample.</summary>
        public Time SampleDuration
        {
            get => new Time(Object.Duration);
            set => Object.Duration = value.Value;
        }
    }
}

namespace MediaFoundation.ReadWrite
{
    /// <summary>IMFSourceReader.</summary>
    public interface IMFSourceReader
    {
    }

    /// <summary>IMFSinkWriter.</summary>
    public interface IMFSinkWriter
    {
    }

    internal sealed class SourceReaderObject : IMFSourceReader
    {
        public MediaSourceObject Source;
        public readonly HashSet<int> Selected = new();
        public long Position;
    }

    /// <summary>MF_SOURCE_READER_FLAG: what ReadSample tells about the stream.</summary>
    [Flags]
    public enum MFSourceReaderFlag
    {
        None = 0,
        Error = 0x1,
        EndOfStream = 0x2,
        NewStream = 0x4,
        NativeMediaTypeChanged = 0x10,
        CurrentMediaTypeChanged = 0x20,
        StreamTick = 0x100,
    }

    internal sealed class SinkWriterObject : IMFSinkWriter
    {
        public string Url;
        public readonly List<MediaTypeObject> Outputs = new();
    }

    /// <summary>
    /// Wrapper of a source reader, which reads the samples of a media source's streams.
    /// </summary>
    public sealed class SourceReader : COM<IMFSourceReader>
    {
        /// <summary>MF_SOURCE_READER_FIRST_VIDEO_STREAM.</summary>
        public const int FirstVideoStream = unchecked((int)0xFFFFFFFC);
        /// <summary>MF_SOURCE_READER_FIRST_AUDIO_STREAM.</summary>
        public const int FirstAudioStream = unchecked((int)0xFFFFFFFD);
        /// <summary>MF_SOURCE_READER_ALL_STREAMS.</summary>
        public const int AllStreams = unchecked((int)0xFFFFFFFE);

        private SourceReader(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static SourceReader FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            SourceReader result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A source reader over a media source (MFCreateSourceReaderFromMediaSource).</summary>
        public static SourceReader CreateFromMediaSource(COM<IMFMediaSource> mediaSource, Attributes attributes)
        {
            if (mediaSource?.AccessInterface() is not MediaSourceObject source)
                throw new COMException(MFError.GetErrorText(MFError.E_INVALIDARG), MFError.E_INVALIDARG);
            var reader = new SourceReaderObject { Source = source };
            source.PresentationDescriptor.GetStreamDescriptorCount(out int count);
            for (int i = 0; i < count; i++)
                if (source.PresentationDescriptor.Streams[i].Selected)
                    reader.Selected.Add(i);
            nint unknown = Native.Add(reader);
            return FromUnknown(ref unknown);
        }

        private SourceReaderObject Reader => (SourceReaderObject)AccessInterface();

        /// <summary>The index of the stream that the reader's stream number names, or -1.</summary>
        private int StreamIndex(int streamIndex)
        {
            var streams = Reader.Source.PresentationDescriptor.Streams;
            if (streamIndex == FirstAudioStream || streamIndex == FirstVideoStream)
            {
                Guid major = streamIndex == FirstAudioStream ? MFMediaType.MajorType.Audio : MFMediaType.MajorType.Video;
                for (int i = 0; i < streams.Count; i++)
                {
                    streams[i].Stream.GetMajorType(out Guid type);
                    if (type == major)
                        return i;
                }
                return -1;
            }
            return streamIndex >= 0 && streamIndex < streams.Count ? streamIndex : -1;
        }

        /// <summary>Selects or deselects a stream (or all).</summary>
        public void SetStreamSelection(int streamIndex, bool selected)
        {
            if (streamIndex == AllStreams)
            {
                Reader.Selected.Clear();
                if (selected)
                    for (int i = 0; i < Reader.Source.PresentationDescriptor.Streams.Count; i++)
                        Reader.Selected.Add(i);
                return;
            }
            int index = StreamIndex(streamIndex);
            if (index < 0)
                COM.ThrowIfNotOK(MFError.MF_E_INVALIDSTREAMNUMBER);
            if (selected)
                Reader.Selected.Add(index);
            else
                Reader.Selected.Remove(index);
        }

        /// <summary>The format in which the stream is delivered (the stand-in delivers it as it is).</summary>
        public MediaType GetCurrentMediaType(int streamIndex)
        {
            int index = StreamIndex(streamIndex);
            if (index < 0)
                COM.ThrowIfNotOK(MFError.MF_E_INVALIDSTREAMNUMBER);
            nint unknown = Native.Add(Reader.Source.PresentationDescriptor.Streams[index].Stream.MediaTypes[0]);
            return MediaType.FromUnknown(ref unknown);
        }

        /// <summary>Moves the reading position (100-nanosecond units).</summary>
        public void SetCurrentPosition(Time position)
        {
            Reader.Position = Math.Max(0, position.Value);
        }

        /// <summary>
        /// Reads the next sample of the stream (a tenth of a second); null, with the end-of-stream
        /// flag, after the last one. The stand-in reads the uncompressed samples of a RIFF WAVE
        /// file; it decodes nothing else, which fails as a missing codec does.
        /// </summary>
        public Sample ReadSample(int streamIndex, out int actualStreamIndex, out MFSourceReaderFlag flags, out Time timestamp)
        {
            int index = StreamIndex(streamIndex);
            actualStreamIndex = index;
            flags = MFSourceReaderFlag.None;
            timestamp = Time.Zero;
            if (index < 0 || !Reader.Selected.Contains(index))
                COM.ThrowIfNotOK(MFError.MF_E_INVALIDSTREAMNUMBER);
            MediaSourceObject source = Reader.Source;
            MediaTypeObject type = source.PresentationDescriptor.Streams[index].Stream.MediaTypes[0];
            if (source.DataOffset == 0 || !(type.Peek(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_AVG_BYTES_PER_SECOND) is int bytesPerSecond) || bytesPerSecond <= 0)
                throw new COMException(MFError.GetErrorText(MFError.MF_E_TOPO_CODEC_NOT_FOUND), MFError.MF_E_TOPO_CODEC_NOT_FOUND);
            int channels = type.Peek(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_NUM_CHANNELS) as int? ?? 1;
            int bits = type.Peek(MFAttribute.MediaTypes.Audio.MF_MT_AUDIO_BITS_PER_SAMPLE) as int? ?? 16;
            int blockAlign = Math.Max(1, channels * ((bits + 7) / 8));
            long offset = Reader.Position * bytesPerSecond / 10_000_000L / blockAlign * blockAlign;
            if (offset >= source.DataLength)
            {
                flags = MFSourceReaderFlag.EndOfStream;
                return null;
            }
            int length = (int)Math.Min(Math.Max(blockAlign, bytesPerSecond / 10 / blockAlign * blockAlign), source.DataLength - offset);
            var buffer = new MediaBufferObject { Memory = Marshal.AllocHGlobal(length), MaxLength = length, CurrentLength = length };
            var bytes = new byte[length];
            using (var stream = System.IO.File.OpenRead(source.Path))
            {
                stream.Position = source.DataOffset + offset;
                length = stream.Read(bytes, 0, length);
            }
            Marshal.Copy(bytes, 0, buffer.Memory, length);
            buffer.CurrentLength = length;
            var sample = new SampleObject { Time = offset * 10_000_000L / bytesPerSecond, Duration = length * 10_000_000L / bytesPerSecond };
            sample.Buffers.Add(buffer);
            timestamp = new Time(sample.Time);
            Reader.Position = (offset + length) * 10_000_000L / bytesPerSecond;
            nint unknown = Native.Add(sample);
            return Sample.FromUnknown(ref unknown);
        }

        /// <summary>
        /// Sets the format in which the stream is to be delivered. Without decoders the stand-in
        /// delivers only an uncompressed stream in an uncompressed format of its major type.
        /// </summary>
        public void SetCurrentMediaType(int streamIndex, MediaType mediaType)
        {
            int index = StreamIndex(streamIndex);
            if (index < 0)
                COM.ThrowIfNotOK(MFError.MF_E_INVALIDSTREAMNUMBER);
            StreamDescriptorObject stream = Reader.Source.PresentationDescriptor.Streams[index].Stream;
            stream.GetMajorType(out Guid major);
            if (mediaType.MajorType != Guid.Empty && mediaType.MajorType != major)
                COM.ThrowIfNotOK(MFError.MF_E_INVALIDMEDIATYPE);
            stream.MediaTypes[0].IsCompressedFormat(out bool compressed);
            if (compressed)
                COM.ThrowIfNotOK(MFError.MF_E_TOPO_CODEC_NOT_FOUND);
        }
    }

    /// <summary>
    /// Wrapper of a sink writer, which encodes samples into a media file.
    /// </summary>
    public sealed class SinkWriter : COM<IMFSinkWriter>
    {
        private SinkWriter(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static SinkWriter FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            SinkWriter result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A sink writer for a file (MFCreateSinkWriterFromURL).</summary>
        public static SinkWriter CreateFromURL(string url, Attributes attributes)
        {
            nint unknown = Native.Add(new SinkWriterObject { Url = url });
            return FromUnknown(ref unknown);
        }

        private SinkWriterObject Writer => (SinkWriterObject)AccessInterface();

        /// <summary>Adds an output stream of the given format; returns its index.</summary>
        public int AddStream(MediaType targetMediaType)
        {
            var type = new MediaTypeObject();
            type.SetItem(MFAttribute.MediaTypes.MF_MT_MAJOR_TYPE, new ConstPropVariant(targetMediaType.MajorType));
            type.SetItem(MFAttribute.MediaTypes.MF_MT_SUBTYPE, new ConstPropVariant(targetMediaType.Subtype));
            Writer.Outputs.Add(type);
            return Writer.Outputs.Count - 1;
        }

        /// <summary>
        /// Sets the format of the samples that a stream is given: the stand-in has no encoders, so
        /// a stream whose output format differs from its input fails as a missing codec does.
        /// </summary>
        public void SetInputMediaType(int streamIndex, MediaType inputMediaType)
        {
            if (streamIndex < 0 || streamIndex >= Writer.Outputs.Count)
                COM.ThrowIfNotOK(MFError.MF_E_INVALIDSTREAMNUMBER);
            var output = Writer.Outputs[streamIndex];
            var subtype = new PropVariant();
            output.GetItem(MFAttribute.MediaTypes.MF_MT_SUBTYPE, subtype);
            if (!(subtype.GetValue() is Guid guid && guid == inputMediaType.Subtype))
                COM.ThrowIfNotOK(MFError.MF_E_TOPO_CODEC_NOT_FOUND);
        }

        /// <summary>Begins writing, after the streams are configured.</summary>
        public void BeginWriting()
        {
        }

        /// <summary>Writes a sample to a stream.</summary>
        public void WriteSample(int streamIndex, Sample sample)
        {
            COM.ThrowIfNotOK(MFError.MF_E_TOPO_CODEC_NOT_FOUND);
        }

        /// <summary>Completes the file.</summary>
        public new void Finalize()
        {
            COM.ThrowIfNotOK(MFError.MF_E_TOPO_CODEC_NOT_FOUND);
        }
    }
}
