/*
 * Serializable exception type derived from Exception, offering the usual constructor set so
 * callers can raise it with a message, wrap an inner exception, or restore it through
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.TransferBundle
{
    [Serializable]
    public class TransferBundleProjectProcessorException : Exception
    {
        public TransferBundleProjectProcessorException()
        {
            
        }

        public TransferBundleProjectProcessorException(string message) : base(message)
        {
            
        }

        public TransferBundleProjectProcessorException(string message, Exception inner) : base(message, inner)
        {
            
        }

        /// <summary>
        /// Rebuilds the exception from serialized data; the base constructor restores message and
        /// inner exception.
        /// </summary>
        protected TransferBundleProjectProcessorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            
        }
    }
}
