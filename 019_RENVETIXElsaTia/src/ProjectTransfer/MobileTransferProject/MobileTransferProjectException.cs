using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject
{
    /// <summary>
    /// Throw this exception or derived one, if occured while accessing the local project structure for further processing. 
    /// </summary>
    /// <seealso cref="System.Exception" />
    public class MobileTransferProjectException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MobileTransferProjectException" /> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public MobileTransferProjectException(string message) : base( message )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MobileTransferProjectException" /> class.
        /// </summary>
        public MobileTransferProjectException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MobileTransferProjectException" /> class.
        /// </summary>
        /// <param name="message">message text.</param>
        /// <param name="originalException">The original source exception.</param>
        public MobileTransferProjectException(string message, Exception originalException) : base( message,
                                                                                                    originalException )
        {
        }
    }
}
