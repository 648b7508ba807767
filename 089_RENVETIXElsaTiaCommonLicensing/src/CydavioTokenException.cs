using System;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Thrown when the Cydavio API token could not be obtained from the token service.
/// </summary>
public sealed class CydavioTokenException : Exception
{
    /// <inheritdoc cref="Exception(string)"/>
    public CydavioTokenException(string message) : base(message)
    {
    }

    /// <inheritdoc cref="Exception(string, Exception)"/>
    public CydavioTokenException(string message, Exception innerException) : base(message: message, innerException: innerException)
    {
    }
}
