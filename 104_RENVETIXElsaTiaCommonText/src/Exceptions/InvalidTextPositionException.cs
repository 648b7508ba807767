/*
 * Exception for an invalid text position that can be caught as Exception or as
 * IDocumentContentReferenceException; InvalidRunIdException derives from it.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Common.Text.Exceptions {
    public class InvalidTextPositionException : Exception, IDocumentContentReferenceException {
        public InvalidTextPositionException() { }
        public InvalidTextPositionException(string message) : base(message) { }
        public InvalidTextPositionException(string message, Exception innerException) : base(message, innerException) { }
        /// <summary>
        /// Serialization constructor, which InvalidRunIdException's own serialization constructor
        /// chains to.
        /// </summary>
        protected InvalidTextPositionException(SerializationInfo info, StreamingContext context) : base(info, context) { }

    }
}
