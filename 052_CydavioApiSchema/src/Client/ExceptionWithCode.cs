using Cydavio.Api.Schema.Actions;

namespace Cydavio.Api.Schema.Client;

/// <summary>
/// Carries an <see cref="ExceptionCode"/> with the message, so that it can be sent back as the
/// failure of a reply.
/// </summary>
public class ExceptionWithCode : Exception
{
    public ExceptionWithCode(ExceptionCode code, string message) : base(message)
    {
        Code = code;
    }

    public ExceptionCode Code { get; }

    /// <summary>
    /// Returns the exception info of a failed reply with this message and code.
    /// </summary>
    public ExceptionInfo ToExceptionInfo()
    {
        return new ExceptionInfo
        {
            Exception = new ExceptionInfo.Types.Exception
            {
                Description = Message,
                Code = Code
            }
        };
    }
}
