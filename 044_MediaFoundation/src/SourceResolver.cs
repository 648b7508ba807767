using System;
using MediaFoundation.Core;
using MediaFoundation.Core.Interfaces;

namespace MediaFoundation;

/// <summary>
/// Wrapper for COM object which supports IMFSourceResolver (creates media sources and byte streams
/// from URLs and byte streams)
/// </summary>
public sealed class SourceResolver : COM<IMFSourceResolver>
{
    private SourceResolver(nint unknown) : base(unknown)
    {
    }

    /// <summary>
    /// Create a wrapper for a COM object from its IUnknown representation
    /// Either it will hold a reference to the created wrapper or will be released
    /// </summary>
    public static SourceResolver FromUnknown(ref nint unknown)
    {
        if (unknown == 0)
            return null;

        SourceResolver result = new(unknown);
        unknown = IntPtr.Zero;

        return result;
    }

    /// <summary>
    /// Creates the source resolver.
    /// </summary>
    public static SourceResolver Create()
    {
        COM.ThrowIfNotOKAndReleaseInterface(MFExtern.MFCreateSourceResolver(out nint resolver), ref resolver);
        return FromUnknown(ref resolver);
    }


    /// <summary>
    /// Creates a media source or a byte stream from a URL. The result is the wrapper of what was
    /// created (MediaSource or ByteStream).
    /// </summary>
    public object CreateObjectFromURL(string url, MFResolution flags, PropertyStore properties)
        => CreateObjectFromURL(url, flags, properties, out _);


    /// <summary>
    /// Creates a media source or a byte stream from a URL, and tells which of them it created.
    /// </summary>
    public object CreateObjectFromURL(string url, MFResolution flags, PropertyStore properties, out MFObjectType type)
    {
        COM.ThrowIfNotOKAndReleaseInterface(Interface.CreateObjectFromURL(url, flags, properties?.AccessInterface(), out type, out nint obj), ref obj);
        return Wrap(type, ref obj);
    }


    /// <summary>
    /// Creates a media source from a byte stream; the URL helps choosing the source.
    /// </summary>
    public object CreateObjectFromByteStream(ByteStream byteStream, string url, MFResolution flags, PropertyStore properties, out MFObjectType type)
    {
        // byteStream must not be null, since it is dereferenced before the call.
        COM.ThrowIfNotOKAndReleaseInterface(Interface.CreateObjectFromByteStream(byteStream.AccessInterface(), url, flags, properties?.AccessInterface(), out type, out nint obj), ref obj);
        return Wrap(type, ref obj);
    }


    /// <summary>
    /// The wrapper for the created object's type (an invalid object is none).
    /// </summary>
    private static object Wrap(MFObjectType type, ref nint obj)
    {
        switch (type)
        {
            case MFObjectType.MediaSource:
                return MediaSource.FromUnknown(ref obj);
            case MFObjectType.ByteStream:
                return ByteStream.FromUnknown(ref obj);
            default:
                return null;
        }
    }
}
