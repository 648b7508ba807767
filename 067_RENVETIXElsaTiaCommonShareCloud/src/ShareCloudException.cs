/*
 * Exception that carries a ShareStorageError code, an optional causing exception and the call site
 * it was raised from. Caller-info attributes fill in the file path and line.
 */
using System;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.ShareCloud
{
    public sealed class ShareCloudException : Exception
    {
        public ShareStorageError Error { get; }
        /// <summary>
        /// Stored only in this property; it is not passed to the base constructor as
        /// InnerException.
        /// </summary>
        public Exception CausingException { get; }
        public string SourceFilePath { get; }
        public int SourceLineNumber { get; }

        /// <summary>
        /// Error is always UnknownCause for this overload.
        /// </summary>
        public ShareCloudException(string message, Exception causingException, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0) : base(message)
        {
            Error = ShareStorageError.UnknownCause;
            CausingException = causingException;
            SourceFilePath = sourceFilePath;
            SourceLineNumber = sourceLineNumber;
        }

        /// <summary>
        /// CausingException stays null for this overload.
        /// </summary>
        public ShareCloudException(string message, ShareStorageError error = ShareStorageError.UnknownCause, [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0) : base(message)
        {
            Error = error;
            SourceFilePath = sourceFilePath;
            SourceLineNumber = sourceLineNumber;
        }
    }
}
