using System;
using System.Threading;
using MediaFoundation.Core;
using MediaFoundation.Misc.Classes;
using static MediaFoundation.Internals.GuidMapper;

namespace MediaFoundation;

/// <summary>Global Configuration (values global to Media Foundation without instances) and Library Initialization</summary>
public sealed class Framework : IDisposable
{
    /// <summary>
    /// 0 while the platform is started, 1 once Dispose has run. It is an int so Interlocked can
    /// swap it.
    /// </summary>
    private int Disposed;

    /// <summary>Starts up the Media Foundation platform.</summary>
    public static Framework Startup() => Startup(MFExtern.MF_VERSION, MFStartup.Full);
    /// <summary>Starts up the Media Foundation platform.</summary>
    public static Framework Startup(MFStartup flags) => Startup(MFExtern.MF_VERSION, flags);
    /// <summary>Starts up the Media Foundation platform.</summary>
    public static Framework Startup(int version, MFStartup flags)
    {
        COM.ThrowIfNotOK(MFExtern.MFStartup(version, flags));

        // The instance exists only after MFStartup succeeded, so a failed startup leaves nothing
        // to dispose.
        return new Framework();
    }

    private Framework()
    {
    }


    /// <summary>
    /// Shuts down the Media Foundation platform. Call this function once for every call to MFStartup. Do not call multiple times for a single call to MFStartup.
    /// </summary>
    public void Dispose()
    {
        // Only the first Dispose calls MFShutdown, even when calls race across threads, which
        // keeps one shutdown per startup.
        if (Interlocked.CompareExchange(ref Disposed, 1, 0) != 0)
            return;

        // If shutdown fails, the flag is already 1, so a later Dispose will not try again.
        COM.ThrowIfNotOK(MFExtern.MFShutdown());
    }


    public static string GetErrorMessage (int errorCode)
        => MFError.GetErrorText(errorCode);


    public static string GetGuidName(Guid guid)
        => Current.GetName(guid);
}
