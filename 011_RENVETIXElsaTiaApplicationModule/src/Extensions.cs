/*
 * Adds NaN validity checks and an area helper to WPF Rect values.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics
{
	internal static class Extensions
	{
		public static bool IsValid(this Rect rect)
		{
			return !rect.IsInvalid();
		}

		public static bool IsInvalid(this Rect rect)
		{
			return double.IsNaN(rect.Left) || double.IsNaN(rect.Top) || double.IsNaN(rect.Width) || double.IsNaN(rect.Height);
		}

		public static double Area(this Rect rect)
		{
			// A rectangle with any NaN coordinate, or the empty rectangle, yields 0 rather than a
			// NaN or infinite product.
			if (rect.IsInvalid() || rect.IsEmpty)
			{
				return 0;
			}
			return System.Math.Abs(rect.Width) * System.Math.Abs(rect.Height);
		}
	}
}
