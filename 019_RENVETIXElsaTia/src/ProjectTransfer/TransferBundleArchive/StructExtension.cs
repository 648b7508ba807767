using RENVETIX.ElsaTia.Common;
using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
    /// <summary>
    /// An extension method to determine if a struct contains only its default value
    /// </summary>
    public static class StructExtension
    {
        /// <summary>
        /// Uses Equals with default(T). For example, a KeyValuePair of 0 and null counts as
        /// default, so a real pair of 0 and null cannot be told apart from no pair.
        /// </summary>
        public static bool IsDefault<T>(this T value) where T : struct
            => value.Equals(default(T));
    }
}
