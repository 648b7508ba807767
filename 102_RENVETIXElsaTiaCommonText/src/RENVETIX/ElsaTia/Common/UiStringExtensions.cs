/*
 * Adds a string extension that wraps the receiver in a new UiString.
 */
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common
{
	public static class UiStringExtensions
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static UiString UiString(this string self) => new UiString(self);
	}
}
