/*
 * Exception raised while building a project from a transfer bundle, with constructors for no
 * message, for a message, and for a message with an inner exception.
 */
using System;

namespace RENVETIX.ElsaTia.TransferBundle
{
    public class TransferBundleProjectBuilderException : Exception
    {
        public TransferBundleProjectBuilderException(string message) 
        : base(message)
        {
        }

        public TransferBundleProjectBuilderException() { }

        public TransferBundleProjectBuilderException
        (string message, Exception originalException)
        : base(message, originalException) { }
    }
}
