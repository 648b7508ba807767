/*
 * Exception type with the usual four constructors, including the protected serialization
 * constructor that rebuilds an instance from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Legacy
{
    [Serializable]
    public class WordToRtfException : Exception
    {
        public WordToRtfException() { }

        public WordToRtfException(string message) : base(message) { }

        public WordToRtfException(string message, Exception inner) : base(message, inner) { }

        protected WordToRtfException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
