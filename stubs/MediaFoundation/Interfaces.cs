// Stand-in for the Media Foundation wrapper's COM interfaces (MediaFoundation.Core.Interfaces),
// with only the methods that the wrappers of parts 044 and 002 call. Each method returns the
// HRESULT, as the COM declarations do; objects are handed out as handles (see Native).
using System;

namespace MediaFoundation.Core.Interfaces
{
    /// <summary>IMFAttributes: a store of values by GUID key.</summary>
    public interface IMFAttributes
    {
        int GetItem(Guid guidKey, PropVariant value);
        int SetItem(Guid guidKey, ConstPropVariant value);
        int DeleteItem(Guid guidKey);
        int GetCount(out int count);
    }

    /// <summary>IMFAsyncResult.</summary>
    public interface IMFAsyncResult
    {
        int GetState(out object state);
    }

    /// <summary>IMFMediaEventGenerator.</summary>
    public interface IMFMediaEventGenerator
    {
        int GetEvent(MFEventFlag flags, out nint mediaEvent);
        int BeginGetEvent(AsyncCallback callback, object state);
        int EndGetEvent(IMFAsyncResult result, out nint mediaEvent);
        int QueueEvent(MediaEventType type, Guid extendedType, int status, ConstPropVariant value);
    }

    /// <summary>IMFMediaEvent.</summary>
    public interface IMFMediaEvent : IMFAttributes
    {
        int GetType(out MediaEventType type);
        int GetExtendedType(out Guid extendedType);
        int GetStatus(out int status);
        int GetValue(PropVariant value);
    }

    /// <summary>IMFMediaSource.</summary>
    public interface IMFMediaSource : IMFMediaEventGenerator
    {
        int GetCharacteristics(out MFMediaSourceCharacteristics characteristics);
        int CreatePresentationDescriptor(out nint presentationDescriptor);
        int Start(IMFPresentationDescriptor presentationDescriptor, Guid timeFormat, ConstPropVariant startPosition);
        int Stop();
        int Pause();
        int Shutdown();
    }

    /// <summary>IMFMediaStream.</summary>
    public interface IMFMediaStream : IMFMediaEventGenerator
    {
        int GetMediaSource(out nint mediaSource);
        int GetStreamDescriptor(out nint streamDescriptor);
        int RequestSample(object token);
    }

    /// <summary>IMFGetService.</summary>
    public interface IMFGetService
    {
        int GetService(Guid service, Guid interfaceId, out nint obj);
    }

    /// <summary>IMFMetadataProvider.</summary>
    public interface IMFMetadataProvider
    {
    }

    /// <summary>IMFPresentationDescriptor.</summary>
    public interface IMFPresentationDescriptor : IMFAttributes
    {
        int GetStreamDescriptorCount(out int count);
        int GetStreamDescriptorByIndex(int index, out bool selected, out nint streamDescriptor);
    }

    /// <summary>IMFStreamDescriptor.</summary>
    public interface IMFStreamDescriptor : IMFAttributes
    {
        int GetStreamIdentifier(out int streamIdentifier);
        int GetMediaTypeHandler(out nint mediaTypeHandler);
    }

    /// <summary>IMFMediaTypeHandler.</summary>
    public interface IMFMediaTypeHandler
    {
        int GetMajorType(out Guid majorType);
        int GetMediaTypeCount(out int count);
        int GetMediaTypeByIndex(int index, out nint mediaType);
    }

    /// <summary>IMFMediaType.</summary>
    public interface IMFMediaType : IMFAttributes
    {
        int IsCompressedFormat(out bool compressed);
    }

    /// <summary>IMFByteStream.</summary>
    public interface IMFByteStream
    {
        int GetLength(out long length);
    }

    /// <summary>IPropertyStore.</summary>
    public interface IPropertyStore
    {
        int GetCount(out int count);
    }

    /// <summary>IMFSourceResolver.</summary>
    public interface IMFSourceResolver
    {
        int CreateObjectFromURL(string url, MFResolution flags, IPropertyStore properties, out MFObjectType objectType, out nint obj);
        int CreateObjectFromByteStream(IMFByteStream byteStream, string url, MFResolution flags, IPropertyStore properties, out MFObjectType objectType, out nint obj);
    }
}
