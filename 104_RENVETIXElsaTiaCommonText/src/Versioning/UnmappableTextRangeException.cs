using System;

namespace RENVETIX.ElsaTia.Common.Text.Versioning {

    /// <summary>
    ///     Represents an exception that occurs when a text range cannot be mapped between versions.
    /// </summary>
    [Serializable]
    public class UnmappableTextRangeException : Exception {

        /// <summary>
        ///     Initializes a new instance of the <see cref="UnmappableTextRangeException"/> class.
        /// </summary>
        public UnmappableTextRangeException() {}

        /// <summary>
        ///     Initializes a new instance of the <see cref="UnmappableTextRangeException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public UnmappableTextRangeException(string message) : base(message) {}

        /// <summary>
        ///     Initializes a new instance of the <see cref="UnmappableTextRangeException"/> class with a specified error message
        ///     and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception.</param>
        public UnmappableTextRangeException(string message, Exception inner) : base(message, inner) {}

        /// <summary>
        ///     Initializes a new instance of the <see cref="UnmappableTextRangeException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> that holds the serialized object data about the exception being thrown.</param>
        /// <param name="context">The <see cref="System.Runtime.Serialization.StreamingContext"/> that contains contextual information about the source or destination.</param>
        protected UnmappableTextRangeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
            base(info, context) {}
    }
}
