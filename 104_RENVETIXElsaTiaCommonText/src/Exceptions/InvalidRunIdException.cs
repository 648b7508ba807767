/*
 * Exception for an invalid run identifier that can carry the offending id. It derives from
 * InvalidTextPositionException, so handlers for that type also catch it.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Common.Text.Exceptions {
    public class InvalidRunIdException : InvalidTextPositionException {
        /// <summary>
        /// Only the (message, runId) constructor sets this; every other constructor leaves it at 0.
        /// </summary>
        public int RunId { get; }

        public InvalidRunIdException() { }
        public InvalidRunIdException(string message) : base(message) { }
        public InvalidRunIdException(string message, int runId) : base(message) {
            RunId = runId;
        }

        public InvalidRunIdException(string message, Exception innerException) : base(message, innerException) { }
        protected InvalidRunIdException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
