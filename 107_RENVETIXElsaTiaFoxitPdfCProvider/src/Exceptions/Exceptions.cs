/*
 * Defines six exception types, one for each failure code of the native PDF library.
 * FoxitSdk3Provider.ThrowException maps each error code to one of them after a native call reports
 * failure. All six have the same shape: a parameterless constructor, a message constructor, a
 * message-plus-inner constructor, and the protected serialization constructor that a
 * [Serializable] exception needs to be rebuilt from SerializationInfo.
 */
using System;
using System.Runtime.Serialization;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider.Exceptions
{
    /// <summary>
    /// Raised for FPDF_ERR_UNKNOWN. The provider uses the parameterless constructor, so Message is
    /// the default text that Exception builds from the type name.
    /// </summary>
    [Serializable]
    public class  FpdfUnknownException : Exception
    {
        public FpdfUnknownException()
    {
        }

        public FpdfUnknownException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the wrapped exception in InnerException; the provider's error mapping does not use
        /// this overload.
        /// </summary>
        public FpdfUnknownException(string message, Exception inner)
            : base(message, inner)
        {
        }
        
        /// <summary>
        /// The runtime calls this when reading back a serialized instance; it only forwards to the
        /// base, since the type adds no fields of its own.
        /// </summary>
        protected FpdfUnknownException(SerializationInfo info, StreamingContext context)
            : base(info, context)
    {
    }
    }

    /// <summary>
    /// Raised for FPDF_ERR_FILE, again with no message or inner exception from the provider.
    /// </summary>
    [Serializable]
    public class FpdfFileException : Exception
    {
        public FpdfFileException()
        {
        }

        public FpdfFileException(string message) : base(message)
        {
        }

        public FpdfFileException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected FpdfFileException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
    
    /// <summary>
    /// Raised for FPDF_ERR_FORMAT, so callers can tell a file the library cannot parse apart from
    /// one it cannot open.
    /// </summary>
    [Serializable]
    public class  FpdfFormatException : Exception
    {
        public FpdfFormatException()
    {
        }

        public FpdfFormatException(string message) : base(message)
        {
        }
        public FpdfFormatException(string message, Exception inner)
            : base(message, inner)
        {
        }
        
        protected FpdfFormatException(SerializationInfo info, StreamingContext context)
            : base(info, context)
    {
    }
    }
    
    /// <summary>
    /// Thrown for FPDF_ERR_PASSWORD.
    /// </summary>
    [Serializable]
    public class FpdfPasswordException : Exception
    {
        public FpdfPasswordException()
        {
        }

        public FpdfPasswordException(string message) : base(message)
        {
        }

        public FpdfPasswordException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected FpdfPasswordException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Thrown for FPDF_ERR_SECURITY.
    /// </summary>
    [Serializable]
    public class FpdfSecurityException : Exception
    {
        public FpdfSecurityException()
        {
        }

        public FpdfSecurityException(string message) : base(message)
        {
        }

        public FpdfSecurityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected FpdfSecurityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Thrown for FPDF_ERR_PAGE.
    /// </summary>
    [Serializable]
    public class  FpdfPageException : Exception
    {
        public FpdfPageException()
    {
    }

        public FpdfPageException(string message) : base(message)
        {
        }
        public FpdfPageException(string message, Exception inner)
            : base(message, inner)
        {
        }
        
        protected FpdfPageException(SerializationInfo info, StreamingContext context)
            : base(info, context)
    {
    }
    }
}
