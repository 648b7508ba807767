using System;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
///     Thrown if the license server is not available over a longer period.
/// </summary>
public class OfflineException : IOException
{
    /// <summary>
    ///     The server is considered offline, not just the client.
    /// </summary>
    public bool ServiceOffline { get; init; }

    /// <inheritdoc cref="IOException(string)"/>
    public OfflineException(Exception exception) : base(exception.Message)
    {
    }

    /// <inheritdoc cref="IOException(string, Exception)"/>
    public OfflineException(string message) : base(message)
    {
    }
}
