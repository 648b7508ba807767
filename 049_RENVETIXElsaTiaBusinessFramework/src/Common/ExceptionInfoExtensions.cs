using System;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

/// <summary>
/// Turns exceptions into the <see cref="ExceptionInfo"/> that replies carry.
/// </summary>
public static class ExceptionInfoExtensions
{
    /// <summary>
    /// The exception's message, source, stack trace and code (<see cref="ExceptionWithCode.Code"/>,
    /// else <see cref="ExceptionCode.Unknown"/>, or <see cref="ExceptionCode.Timeout"/> for a
    /// <see cref="TimeoutException"/>), with its inner exception's as the inner exception.
    /// </summary>
    public static ExceptionInfo ToExceptionInfo(this Exception exception)
    {
        var exceptionInfo = new ExceptionInfo { Exception = ToProtocolException(exception) };
        if (exception.InnerException is { } innerException)
        {
            exceptionInfo.InnerException = ToProtocolException(innerException);
        }

        return exceptionInfo;
    }

    private static ExceptionInfo.Types.Exception ToProtocolException(Exception exception) => new()
    {
        Description = exception.Message ?? "",
        Source = exception.Source ?? "",
        StackTrace = exception.StackTrace ?? "",
        Code = exception switch
        {
            ExceptionWithCode withCode => withCode.Code,
            TimeoutException => ExceptionCode.Timeout,
            _ => ExceptionCode.Unknown
        }
    };
}
