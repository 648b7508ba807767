/*
 * Dims colors by mixing them with black by the optional coefficient; the base converter calls this
 * override.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.ColorModel;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class DimColorDefinitionConverter : ColorDefinitionConverter
	{
		protected override Color AdjustColor(Color color, float? coefficient)
		{
			// With no coefficient, the color passes through unchanged.
			if (coefficient == null) return color;

			return color.Mix(Colors.Black, coefficient.Value);
		}
	}
}
