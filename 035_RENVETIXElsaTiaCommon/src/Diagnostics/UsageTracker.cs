using System;
using System.Diagnostics;
using NLog;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

/// <summary>
/// Tracks the use of a named piece of work (a service, a processing step): <see cref="Create"/>
/// starts a scope that, when disposed, logs how long the work ran (at trace level).
/// </summary>
public sealed class UsageTracker : IDisposable
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    private readonly string Name;
    private readonly Stopwatch Stopwatch;
    private bool Disposed;

    private UsageTracker(string name)
    {
        Name = name;
        Stopwatch = Stopwatch.StartNew();
    }

    /// <summary>
    /// Starts tracking the work called <paramref name="name"/>; dispose the result when it ends.
    /// </summary>
    public static UsageTracker Create(string name)
    {
        return new UsageTracker(name);
    }

    /// <summary>
    /// Ends the scope; only the first call logs.
    /// </summary>
    public void Dispose()
    {
        if (Disposed)
        {
            return;
        }

        Disposed = true;
        Stopwatch.Stop();
        if (Log.IsTraceEnabled)
        {
            Log.Trace("{UsageName} took {ElapsedMilliseconds} ms", Name, Stopwatch.ElapsedMilliseconds);
        }
    }
}
