using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileBundle.Import
{
    /// <summary>
    /// An exception specific to the mobile bundle project import ModelProcessing.
    /// </summary>
    /// <seealso cref="System.Exception" />
    public class MobileBundleProjectProcessorException : Exception
    {
        /// <summary> 
        /// Creates a new exception instance. 
        /// </summary> 
        public MobileBundleProjectProcessorException()
        {
        }

        /// <summary> 
        /// Creates a new exception instance with given message. 
        /// </summary> 
        /// <param name="message">The message of the exception</param> 
        public MobileBundleProjectProcessorException(string message) : base(message)
        {
        }

        /// <summary> 
        /// Creates a new exception instance with given message and inner exception.
        /// </summary> 
        /// <param name="message">The message of the exception</param> 
        /// <param name="inner">The inner exception that occurs within the class</param> 
        public MobileBundleProjectProcessorException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
