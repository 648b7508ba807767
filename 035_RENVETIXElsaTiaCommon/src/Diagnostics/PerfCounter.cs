/*
 * Offers a performance-counter style API whose calls have no effect. Register ignores its name,
 * help text and counter type and hands back one shared instance, and every update method returns 0
 * without storing anything.
 */
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

public class PerfCounter
{
    private PerfCounter()
    {
    }

    public static PerfCounter Register(string name, string help)
    {
        return Register(name, help, PerformanceCounterType.RateOfCountsPerSecond32);
    }

    public static PerfCounter Register(string name, string help, PerformanceCounterType type)
    {
        return Current;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long Decrement()
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long Increment()
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long IncrementBy(long value)
    {
        return 0;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public long SetRawValue(long value)
    {
        return 0;
    }

    /// <summary>
    /// The single instance returned by both Register overloads; the private constructor keeps it
    /// the only one.
    /// </summary>
    private static readonly PerfCounter Current = new();
}
