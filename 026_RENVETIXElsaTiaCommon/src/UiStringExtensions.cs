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

        /// <summary>
        /// Formats the string with the arguments, then wraps the result as a UiString.
        /// </summary>
        public static UiString UiString(this string format, params object[] args)
        {
            return new UiString(string.Format(format, args));
        }
    }
}
