/*
 * Exception type for failures while building legacy projects; its three constructors pass an
 * optional message and inner exception straight to Exception.
 */
using System;

namespace RENVETIX.ElsaTia.Legacy
{
    public class LegacyProjectBuilderException : Exception
    {
        public LegacyProjectBuilderException() : base()
        {

        }

        public LegacyProjectBuilderException(string message) : base(message)
        {

        }

        public LegacyProjectBuilderException(string message, Exception inner) : base(message, inner)
        {

        }


    }
}
