/*
 * Exception type for handled transfer bundle project failures, with the usual constructors: none,
 * a message only, or a message plus the inner exception.
 */
using System;

namespace RENVETIX.ElsaTia.TransferBundle
{
    /// <summary>
    /// Excpetion thrown from this assembly for handled issues.
    /// </summary>
    public class TransferBundleProjectException : Exception
    {
        public TransferBundleProjectException(string message) : base(message)
        {
        }

        public TransferBundleProjectException()
        {
        }

        public TransferBundleProjectException(string message, Exception originalException)
            : base(message, originalException)
        {
        }
    }
}
