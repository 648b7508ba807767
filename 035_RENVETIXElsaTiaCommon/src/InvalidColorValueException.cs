/*
 * Exception type for invalid color values, with the four usual exception constructors, including
 * the serialization constructor that rebuilds it from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.Common
{
    [Serializable]
    public class InvalidColorValueException: Exception
    {
        public InvalidColorValueException()
        {
        }

        public InvalidColorValueException(string message): base(message)
        {
        }

        public InvalidColorValueException(string message, Exception inner): base(message, inner)
        {
        }

        protected InvalidColorValueException(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }
    }
}
