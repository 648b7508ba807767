using System;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Internals;

namespace MediaFoundation;

/// <summary>
/// Wrapper for COM object which supports IMFMediaSource (that is abstraction over media samples that are being streamed)
/// </summary>
public sealed class MediaSource : MediaEventGenerator<IMFMediaSource>
{
    private MediaSource(nint unknown) : base(unknown)
    {
    }

    /// <summary>
    /// Create a wrapper for a COM object from its IUnknown representation
    /// Either it will hold a reference to the created wrapper or will be released
    /// </summary>
    public static MediaSource FromUnknown(ref nint unknown)
    {
        if (unknown == 0)
            return null;

        // The wrapper now holds the reference. Zeroing the argument keeps the caller from
        // releasing it again.
        MediaSource result = new(unknown);
        unknown = IntPtr.Zero;

        return result;
    }

    /// <summary>
    /// Gets a bitwise OR of zero or more flags from the MFMediaSourceCharacteristics enumeration
    /// </summary>
    public MFMediaSourceCharacteristics Characteristics
    {
        get
        {
            COM.ThrowIfNotOK(Interface.GetCharacteristics(out MFMediaSourceCharacteristics characteristics));
            return characteristics;
        }
    }


    /// <summary>
    /// Creates a presentation descriptor for the media source. The default implementation synchronously selects all streams from the presentation.
    /// </summary>
    public PresentationDescriptor CreatePresentationDescriptor()
    {
        nint presentationDescriptor = IntPtr.Zero;
        // On success the descriptor's reference moves into the returned wrapper.
        COM.ThrowIfNotOKAndReleaseInterface(Interface.CreatePresentationDescriptor(out presentationDescriptor), ref presentationDescriptor);
        return PresentationDescriptor.FromUnknown(ref presentationDescriptor);
    }


    /// <summary>
    /// Starts, seeks, or restarts the media source.
    /// </summary>
    public void Start(PresentationDescriptor presentationDescriptor, Guid timeFormat, ConstPropVariant startPosition)
    {
        // presentationDescriptor must not be null, since it is dereferenced before the call.
        COM.ThrowIfNotOK(Interface.Start(presentationDescriptor.AccessInterface(), timeFormat, startPosition));
    }


    public void Start(PresentationDescriptor presentationDescriptor, Time startPosition)
    {
        using PropVariant begin = new(startPosition.Value);
        // Guid.Empty selects the default time format, where the position is in 100-nanosecond
        // units. A Value of 20,000,000 starts at 2 seconds. The PropVariant is disposed when this
        // method returns.
        Start(presentationDescriptor, Guid.Empty, begin);
    }


    /// <summary>
    /// Stops the media source.
    /// </summary>
    public void Stop()
    {
        COM.ThrowIfNotOK(Interface.Stop());
    }


    /// <summary>
    /// Pauses the media source.
    /// </summary>
    public void Pause()
    {
        COM.ThrowIfNotOK(Interface.Pause());
    }


    /// <summary>
    /// Shuts down the media source and releases the resources it is using.
    /// </summary>
    public void Shutdown()
    {
        // After Shutdown, other calls on this source are expected to fail and throw through
        // ThrowIfNotOK.
        COM.ThrowIfNotOK(Interface.Shutdown());
    }
}
