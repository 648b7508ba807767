using System.Numerics;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// Hash codes rotated by a per-field amount, so that the styles can XOR the hashes of their
	/// fields without equal values in different fields cancelling each other out.
	/// </summary>
	internal static class HashCodeExtensions
	{
		/// <summary>
		/// The hash code of <paramref name="self"/> (0 for null) rotated left by
		/// <paramref name="rotation"/> bits.
		/// </summary>
		public static int GetHashCode<T>(this T self, int rotation)
			=> (int)BitOperations.RotateLeft((uint)(self?.GetHashCode() ?? 0), rotation);
	}
}
