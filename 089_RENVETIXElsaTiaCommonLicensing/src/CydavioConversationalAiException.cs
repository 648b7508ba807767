using System;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Raised when building a Conversational AI embed code fails.
/// </summary>
public sealed class CydavioConversationalAiException : Exception
{
    /// <summary>
    /// Message-only form for token and empty-snippet failures.
    /// </summary>
    public CydavioConversationalAiException(string message) : base(message)
    {
    }

    /// <summary>
    /// Wraps the underlying API error as the inner exception.
    /// </summary>
    public CydavioConversationalAiException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
