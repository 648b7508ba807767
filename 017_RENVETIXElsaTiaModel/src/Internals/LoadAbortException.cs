/*
 * Exception type with the usual empty, message, and message-plus-inner constructors, and nothing
 * added.
 */
using System;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public class LoadAbortException : Exception
    {
        public LoadAbortException() { }
        public LoadAbortException(string message) : base(message) { }
        public LoadAbortException(string message, Exception inner) : base(message, inner) { }
    }
}
