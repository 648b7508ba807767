/*
 * Defines an Exception subclass with the usual four constructors, so callers can pass a message,
 * an inner exception, or serialized state.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Legacy
{
    [Serializable]
    public class LegacyProjectReaderException : Exception
    {
        public LegacyProjectReaderException() { }
        public LegacyProjectReaderException(string message) : base(message) { }
        public LegacyProjectReaderException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Rebuilds the exception from serialized data through the base class, matching the
        /// [Serializable] attribute.
        /// </summary>
        protected LegacyProjectReaderException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
