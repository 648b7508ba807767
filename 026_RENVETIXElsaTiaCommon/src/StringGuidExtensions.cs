using System;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class StringExtensions
    {
        /// <summary>
        /// The GUID that the text writes, with or without braces (as setting keys are written).
        /// </summary>
        public static Guid ToGuid(this string self)
        {
            return Guid.Parse(self);
        }
    }
}
