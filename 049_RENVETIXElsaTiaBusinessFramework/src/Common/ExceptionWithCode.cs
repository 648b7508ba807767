/*
 * Exception carrying an ExceptionCode alongside its message, exposed through the read-only Code
 * property.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public class ExceptionWithCode : Exception
{
    public ExceptionWithCode(ExceptionCode code, string message) : base(message)
    {
        Code = code;
    }

    public ExceptionCode Code { get; }
}
