using System;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Reads GUIDs written as strings (the keys of settings).
    /// </summary>
    public static class GuidStringExtensions
    {
        /// <summary>
        /// The GUID the string holds, in any format that <see cref="Guid(string)"/> reads; throws
        /// when it holds none.
        /// </summary>
        public static Guid ToGuid(this string self)
        {
            return new Guid(self);
        }
    }
}
