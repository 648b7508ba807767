/*
 * Base for exceptions that carry a second, more detailed message beside the generic one passed to
 * Exception.
 */
using System;
namespace RENVETIX.ElsaTia.Common.Diagnostics;

public abstract class ExceptionWithAdditionalDescription : Exception, IExceptionWithAdditionalDescription
{

    public string? MessageWithAdditionalDescription { get; }

    public ExceptionWithAdditionalDescription(string? genericMessage, string? messageWithAdditionalDescription) : base(genericMessage)
    {
        MessageWithAdditionalDescription = messageWithAdditionalDescription;
    }

    public string? GetAdditionalDescription()
    {
        // For example "disk full" yields "Extended message:", a newline and "disk full"; null or
        // empty is returned unchanged.
        if (!string.IsNullOrEmpty(MessageWithAdditionalDescription))
        {
            return $"Extended message:\n{MessageWithAdditionalDescription}";
        }
        return MessageWithAdditionalDescription;
    }
}
