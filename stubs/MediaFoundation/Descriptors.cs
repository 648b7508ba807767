// Stand-in for the Media Foundation wrapper's descriptors and media types
// (MediaFoundation.PresentationDescriptor, StreamDescriptor, MediaTypeHandler, MediaType) and the
// objects behind them, only what the callers use. A media source of the stand-in fills them with what
// it read from the file.
using System;
using System.Collections.Generic;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Misc.Classes;

namespace MediaFoundation
{
    /// <summary>
    /// Wrapper of a presentation descriptor: the streams of a media source and their selection.
    /// </summary>
    public sealed class PresentationDescriptor : Attributes<IMFPresentationDescriptor>
    {
        private PresentationDescriptor(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static PresentationDescriptor FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            PresentationDescriptor result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>The number of streams.</summary>
        public int StreamDescriptorCount
        {
            get
            {
                COM.ThrowIfNotOK(Interface.GetStreamDescriptorCount(out int count));
                return count;
            }
        }

        /// <summary>The descriptor of the stream at the index, and whether the stream is selected.</summary>
        public StreamDescriptor GetStreamDescriptor(int index, out bool selected)
        {
            COM.ThrowIfNotOKAndReleaseInterface(Interface.GetStreamDescriptorByIndex(index, out selected, out nint unknown), ref unknown);
            return StreamDescriptor.FromUnknown(ref unknown);
        }
    }

    /// <summary>
    /// Wrapper of a stream descriptor.
    /// </summary>
    public sealed class StreamDescriptor : Attributes<IMFStreamDescriptor>
    {
        private StreamDescriptor(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static StreamDescriptor FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            StreamDescriptor result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>The stream's identifier.</summary>
        public int StreamIdentifier
        {
            get
            {
                COM.ThrowIfNotOK(Interface.GetStreamIdentifier(out int identifier));
                return identifier;
            }
        }

        /// <summary>The handler of the stream's media types.</summary>
        public MediaTypeHandler GetMediaTypeHandler()
        {
            COM.ThrowIfNotOKAndReleaseInterface(Interface.GetMediaTypeHandler(out nint unknown), ref unknown);
            return MediaTypeHandler.FromUnknown(ref unknown);
        }
    }

    /// <summary>
    /// Wrapper of a stream's media type handler.
    /// </summary>
    public sealed class MediaTypeHandler : COM<IMFMediaTypeHandler>
    {
        private MediaTypeHandler(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static MediaTypeHandler FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            MediaTypeHandler result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>The major type of the stream.</summary>
        public Guid MajorType
        {
            get
            {
                COM.ThrowIfNotOK(Interface.GetMajorType(out Guid majorType));
                return majorType;
            }
        }

        /// <summary>The number of media types that the stream offers.</summary>
        public int MediaTypeCount
        {
            get
            {
                COM.ThrowIfNotOK(Interface.GetMediaTypeCount(out int count));
                return count;
            }
        }

        /// <summary>The media type at the index.</summary>
        public MediaType GetMediaType(int index)
        {
            COM.ThrowIfNotOKAndReleaseInterface(Interface.GetMediaTypeByIndex(index, out nint unknown), ref unknown);
            return MediaType.FromUnknown(ref unknown);
        }
    }

    /// <summary>
    /// Wrapper of a media type: the format of a stream, as attributes.
    /// </summary>
    public sealed class MediaType : Attributes<IMFMediaType>
    {
        private MediaType(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static MediaType FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            MediaType result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new, empty media type (MFCreateMediaType).</summary>
        public static MediaType Create()
        {
            nint unknown = Native.Add(new MediaTypeObject());
            return FromUnknown(ref unknown);
        }

        /// <summary>The major type (MF_MT_MAJOR_TYPE); empty when not set.</summary>
        public Guid MajorType
        {
            get => GetGuidOrNull(MFAttribute.MediaTypes.MF_MT_MAJOR_TYPE) ?? Guid.Empty;
            set => SetGuid(MFAttribute.MediaTypes.MF_MT_MAJOR_TYPE, value);
        }

        /// <summary>The subtype (MF_MT_SUBTYPE); empty when not set.</summary>
        public Guid Subtype
        {
            get => GetGuidOrNull(MFAttribute.MediaTypes.MF_MT_SUBTYPE) ?? Guid.Empty;
            set => SetGuid(MFAttribute.MediaTypes.MF_MT_SUBTYPE, value);
        }

        /// <summary>Whether the format is compressed (IMFMediaType::IsCompressedFormat).</summary>
        public bool IsCompressedFormat
        {
            get
            {
                COM.ThrowIfNotOK(Interface.IsCompressedFormat(out bool compressed));
                return compressed;
            }
        }
    }

    /// <summary>The stand-in's media type.</summary>
    internal sealed class MediaTypeObject : AttributeStore, IMFMediaType
    {
        /// <summary>
        /// As Media Foundation decides it: MF_MT_COMPRESSED where set, else compressed unless all
        /// samples are independent.
        /// </summary>
        public int IsCompressedFormat(out bool compressed)
        {
            if (Peek(MFAttribute.MediaTypes.MF_MT_COMPRESSED) is int value)
                compressed = value != 0;
            else
                compressed = !(Peek(MFAttribute.MediaTypes.MF_MT_ALL_SAMPLES_INDEPENDENT) is int independent && independent != 0);
            return 0;
        }
    }

    /// <summary>The stand-in's stream descriptor, with its media type handler.</summary>
    internal sealed class StreamDescriptorObject : AttributeStore, IMFStreamDescriptor, IMFMediaTypeHandler
    {
        private readonly int Identifier;
        private readonly Guid Major;
        internal readonly List<MediaTypeObject> MediaTypes = new();

        public StreamDescriptorObject(int identifier, Guid majorType)
        {
            Identifier = identifier;
            Major = majorType;
        }

        public int GetStreamIdentifier(out int streamIdentifier)
        {
            streamIdentifier = Identifier;
            return 0;
        }

        public int GetMediaTypeHandler(out nint mediaTypeHandler)
        {
            mediaTypeHandler = Native.Add(this);
            return 0;
        }

        public int GetMajorType(out Guid majorType)
        {
            majorType = Major;
            return 0;
        }

        public int GetMediaTypeCount(out int count)
        {
            count = MediaTypes.Count;
            return 0;
        }

        public int GetMediaTypeByIndex(int index, out nint mediaType)
        {
            mediaType = 0;
            if (index < 0 || index >= MediaTypes.Count)
                return MFError.E_INVALIDARG;
            mediaType = Native.Add(MediaTypes[index]);
            return 0;
        }
    }

    /// <summary>The stand-in's presentation descriptor.</summary>
    internal sealed class PresentationDescriptorObject : AttributeStore, IMFPresentationDescriptor
    {
        internal readonly List<(StreamDescriptorObject Stream, bool Selected)> Streams = new();

        public int GetStreamDescriptorCount(out int count)
        {
            count = Streams.Count;
            return 0;
        }

        public int GetStreamDescriptorByIndex(int index, out bool selected, out nint streamDescriptor)
        {
            selected = false;
            streamDescriptor = 0;
            if (index < 0 || index >= Streams.Count)
                return MFError.E_INVALIDARG;
            selected = Streams[index].Selected;
            streamDescriptor = Native.Add(Streams[index].Stream);
            return 0;
        }
    }
}
