/*
 * Declares a custom exception type that adds no data to Exception; its constructors let callers
 * throw it with a message, with none, or wrapping a caught cause.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.MobileBundle
{
    [Serializable]
    public class MobileTransferProjectException : Exception
    {
        public MobileTransferProjectException(string message) : base(message)
        {
        }

        public MobileTransferProjectException()
        {
        }

        /// <summary>
        /// Passes the caught exception on as InnerException so its stack trace is kept.
        /// </summary>
        public MobileTransferProjectException(string message, Exception originalException) :
            base(message, originalException)
        {
        }

        /// <summary>
        /// Together with the Serializable attribute, lets runtime serialization rebuild the
        /// exception from stored data.
        /// </summary>
        protected MobileTransferProjectException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }
    }
}
