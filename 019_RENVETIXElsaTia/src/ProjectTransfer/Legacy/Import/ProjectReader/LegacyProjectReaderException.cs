/*
 * Exception type for legacy project reading failures, offering the three standard Exception
 * constructor forms.
 */
using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Import.ProjectReader
{
    public class LegacyProjectReaderException : Exception
    {
        public LegacyProjectReaderException()
        {
        }
        public LegacyProjectReaderException(String message) : base(message)
        {
        }
        public LegacyProjectReaderException(String message, Exception inner) : base(message, inner)
        {
        }
    }
}
