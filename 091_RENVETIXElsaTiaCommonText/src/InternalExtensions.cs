namespace RENVETIX.ElsaTia.Common.Text;

#region Usings

using JetBrains.Annotations;

using System.Runtime.CompilerServices;

#endregion

/// <summary>
/// C# masks uint shift counts to their low five bits, so a count of 0 or 32 returns the value
/// unchanged and a negative count rotates right. Example: 0x80000001 rotated by 1 gives 0x00000003.
/// </summary>
static class InternalExtensions {
    /// <summary>
    ///     Returns the hash-code of this instance rotated by the given <paramref name="bitRotate" /> bits.
    /// </summary>
    [PublicAPI]
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int GetHashCode<T>(this T self, int bitRotate) => BitRotate(self.GetHashCode(), bitRotate);

    /// <summary>
    ///     A int32 hash-code bit rotation.
    /// </summary>
    /// <param name="value">The value to rotate.</param>
    /// <param name="bits">Number of bits must be in the range from -32 and 32.</param>
    /// <returns>A rotated hash-code.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static int BitRotate(this int value, int bits) => (int) BitRotate((uint) value, bits);

    /// <summary>
    ///     A uint32 hash-code bit rotation.
    /// </summary>
    /// <param name="value">The value to rotate.</param>
    /// <param name="bits">Number of bits must be in the range from -32 and 32.</param>
    /// <returns>A rotated hash-code.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static uint BitRotate(this uint value, int bits) => value << bits | value >> (32 - bits);
}
