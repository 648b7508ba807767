/*
 * Rotates 32-bit values left, so bits shifted out at the top come back in at the bottom; the
 * generic overload rotates an object's hash code this way.
 */
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Text
{
    static class InternalExtensions
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int GetHashCode<T>(this T self, int bitRotate)
        {
            return BitRotate(self.GetHashCode(), bitRotate);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static int BitRotate(this int value, int bits)
        {
            return (int) BitRotate((uint) value, bits);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static uint BitRotate(this uint value, int bits)
        {
            // Example: 0x80000001 rotated by 1 gives 0x00000003.
            return (value << bits) | (value >> ((sizeof(int) << 3) - bits));
        }
    }
}
