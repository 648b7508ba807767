/*
 * Defines a serializable exception type that adds no members of its own and passes each
 * constructor's arguments straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.MobileBundle
{
    [Serializable]
    public class MobileBundleProjectProcessorException : Exception
    {
        public MobileBundleProjectProcessorException() { }
        public MobileBundleProjectProcessorException(string message) : base(message) { }
        public MobileBundleProjectProcessorException(string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// Rebuilds the exception from serialized data, which the Serializable attribute relies on.
        /// </summary>
        protected MobileBundleProjectProcessorException(
          SerializationInfo info,
          StreamingContext context) : base(info, context) { }
    }
}
