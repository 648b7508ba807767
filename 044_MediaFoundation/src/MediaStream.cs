using System;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Internals;

namespace MediaFoundation;

/// <summary>
/// Wrapper for one stream of a media source. Samples are requested one call at a time, and
/// RequestSample reports end of stream as false.
/// </summary>
public sealed class MediaStream : MediaEventGenerator<IMFMediaStream>
{
    private MediaStream(nint unknown) : base(unknown)
    {
        
    }


    /// <summary>
    /// Create a wrapper for a COM object from its IUnknown representation
    /// Either it will hold a reference to the created wrapper or will be released
    /// </summary>
    public static MediaStream FromUnknown(ref nint unknown)
    {
        if (unknown == 0)
            return null;

        // The wrapper takes the reference and the caller's pointer is zeroed. A zero input returns
        // null above.
        MediaStream result = new (unknown);
        unknown = IntPtr.Zero;

        return result;
    }


    /// <summary>
    /// Gets a pointer to the IMFMediaSource interface of the source that created this stream.
    /// </summary>
    public MediaSource GetMediaSource()
    {
        COM.ThrowIfNotOKAndReleaseInterface(Interface.GetMediaSource(out var mediaSource), ref mediaSource);

        return MediaSource.FromUnknown(ref mediaSource);
    }


    /// <summary>
    /// Gets a pointer to the stream descriptor for this stream.
    /// </summary>
    public StreamDescriptor GetStreamDescriptor()
    {
        COM.ThrowIfNotOKAndReleaseInterface(Interface.GetStreamDescriptor(out var streamDescriptor), ref streamDescriptor);

        return StreamDescriptor.FromUnknown(ref streamDescriptor);
    }


    /// <summary>
    /// Requests a sample from the media stream. Returns false when the stream has already ended.
    /// </summary>
    public bool RequestSample(object token)
    {
        // A COM wrapper token is unwrapped so the native call receives its interface rather than
        // the managed wrapper. Any other token, null included, passes as given.
        object tok = token is COM com ? com.AccessInterface() : token;
        int result = Interface.RequestSample(tok);

        // This one result is reported as false instead of thrown. Every other failure still throws
        // below.
        if (result == unchecked((int)0xC00D3E84))
            return false;

        COM.ThrowIfNotOK(result);

        return true;
    }
}
