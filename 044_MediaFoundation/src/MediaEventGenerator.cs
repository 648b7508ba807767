using System;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Internals;

namespace MediaFoundation;

/// <summary>
/// Base wrapper for COM object which supports IMFMediaEventGenerator (asynchronous event mechanism)
/// </summary>
public abstract class MediaEventGenerator<TInterface> : COM<TInterface> where TInterface : class, IMFMediaEventGenerator
{
    protected MediaEventGenerator(nint unknown) : base(unknown)
    {
    }


    /// <summary>
    /// Gets the next event in the queue. This method is synchronous.
    /// </summary>
    public MediaEvent GetEvent(MFEventFlag flags)
    {
        // On success the event's reference passes to FromUnknown, which zeroes eventObject. A zero
        // pointer yields null rather than a wrapper.
        COM.ThrowIfNotOKAndReleaseInterface(Interface.GetEvent(flags, out nint eventObject), ref eventObject);
        return MediaEvent.FromUnknown(ref eventObject);
    }


    /// <summary>
    /// Begins an asynchronous request for the next event in the queue.
    /// </summary>
    public void BeginGetEvent(AsyncCallback callback, object state)
    {
        COM.ThrowIfNotOK(Interface.BeginGetEvent(callback, state));
    }


    public void BeginGetEvent(AsyncCallback callback)
    {
        // Passes null as the state object.
        BeginGetEvent(callback, null);
    }


    /// <summary>
    /// Completes an asynchronous request for the next event in the queue.
    /// </summary>
    public MediaEvent EndGetEvent(AsyncResult result)
    {
        // result must not be null, since it is dereferenced before the native call.
        COM.ThrowIfNotOKAndReleaseInterface(Interface.EndGetEvent(result.AccessInterface(), out nint eventObject), ref eventObject);
        return MediaEvent.FromUnknown(ref eventObject);
    }


    /// <summary>
    /// Puts a new event in the queue.
    /// </summary>
    public void QueueEvent(MediaEventType type, Guid extendedType, int status, ConstPropVariant value)
    {
        COM.ThrowIfNotOK(Interface.QueueEvent(type, extendedType, status, value));
    }
}

/// <summary>
/// Wrapper for COM object which supports IMFMediaEventGenerator (asynchronous event mechanism)
/// </summary>
public sealed class MediaEventGenerator : MediaEventGenerator<IMFMediaEventGenerator>
{
    private MediaEventGenerator(nint unknown) : base(unknown)
    {
    }
}
