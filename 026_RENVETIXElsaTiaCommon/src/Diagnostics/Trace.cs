using System;
using System.Diagnostics;

namespace RENVETIX.ElsaTia.Common.Diagnostics;

/// <summary>
/// A trace to measure timings.
/// </summary>
public static class Trace
{
    /// <summary>
    /// Gets or sets a value indicating whether trace is enabled (default is false).
    /// </summary>
    public static bool IsEnabled { get; set; }

    /// <summary>
    /// Time to run.
    /// </summary>
    /// <param name="title">The title.</param>
    /// <param name="action">The action.</param>
    // ReSharper disable once UnusedMember.Global
    public static void TimeToRun(string title, Action action)
    {
        TimeToRun(title, Console.WriteLine, action);
    }

    /// <summary>
    /// Time to run.
    /// </summary>
    /// <param name="title">The title.</param>
    /// <param name="action">The action.</param>
    public static TResult TimeToRun<TResult>(string title, Func<TResult> action)
    {
        return TimeToRun(title, Console.WriteLine, action);
    }

    /// <summary>
    /// Time to run.
    /// </summary>
    /// <param name="title">The title.</param>
    /// <param name="outputAction">The output action.</param>
    /// <param name="action">The action.</param>
    public static void TimeToRun(string title, Action<string> outputAction, Action action)
    {
        Contract.RequiresNotNull(action);
        TimeToRun(title, outputAction, () =>
        {
            action();
            return 0;
        });
    }

    /// <summary>
    /// Time to run.
    /// </summary>
    /// <param name="title">The title.</param>
    /// <param name="outputAction">The output action.</param>
    /// <param name="action">The action.</param>
    public static TResult TimeToRun<TResult>(string title, Action<string> outputAction, Func<TResult> action)
    {
        Contract.RequiresNotNull(action);

        // When disabled, the action runs untimed and outputAction is never checked or called.
        if (!IsEnabled)
            return action();

        Contract.RequiresNotNull(outputAction);
        var watch = new Stopwatch();
        watch.Start();
        // The finally block reports the time even when the action throws, and the exception still
        // propagates.
        try
        {
            return action();
        }
        finally
        {
            watch.Stop();
            outputAction(string.Format("'{0}' took {1:N0} ms".NlsNeutral(), title, watch.ElapsedMilliseconds));
        }
    }
}
