/*
 * Treats a Range as valid when its start is non-negative, whatever its length.
 */
using RENVETIX.ElsaTia.Common.Text.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
	internal static class Extensions
	{
		public static bool IsValid(this Range self) => self.Start >= 0;
	}
}
