/*
 * Raised by the text location mapper when its source file is absent, malformed or of unsupported
 * version, or lacks a requested paragraph.
 */
using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.LocationMapping
{
    public class TextLocationMapperException : Exception
    {
        public TextLocationMapperException()
        {
        }

        public TextLocationMapperException(string message)
            : base(message)
        {
        }

        public TextLocationMapperException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
