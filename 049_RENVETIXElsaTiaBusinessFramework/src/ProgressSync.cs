using System;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer;

/// <summary>
/// A progress that hands each report to its handler at once, on the reporting thread (unlike
/// <see cref="Progress{T}"/>, which posts it to the synchronization context of its maker).
/// </summary>
public class ProgressSync<T> : IProgress<T>
{
    private readonly Action<T> Handler;

    /// <summary>
    /// A progress whose reports go to <paramref name="handler"/>.
    /// </summary>
    public ProgressSync(Action<T> handler)
    {
        Handler = handler ?? throw new ArgumentNullException(nameof(handler));
    }

    /// <summary>
    /// Hands the value to the handler.
    /// </summary>
    public void Report(T value) => Handler(value);
}
