using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common
{
    public static class UiStringExtensions
    {
        /// <summary>
        /// A null string becomes a UiString whose IsNull is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static UiString UiString(this string self)
        {
            return new UiString(self);
        }
    }
}
