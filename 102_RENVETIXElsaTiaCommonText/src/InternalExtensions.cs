/*
 * Hash-mixing helpers: GetHashCode rotates a value's hash code left by a bit count. The rotation
 * goes through uint, so the right shift is logical and the high bits wrap into the low end.
 */
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Text
{
  internal static class InternalExtensions
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetHashCode<T>(this T self, int bitRotate)
    {
      return self.GetHashCode().BitRotate(bitRotate);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int BitRotate(this int value, int bits)
    {
      return (int) ((uint) value).BitRotate(bits);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint BitRotate(this uint value, int bits) => value << bits | value >> 32 - bits;
  }
}
