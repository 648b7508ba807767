/*
 * Converts between twips (1440 per inch) and WPF device-independent units (96 per inch) for
 * numbers, points, sizes and rectangles, with one multiply per value. Twips to WPF multiplies by
 * 1/15 and returns doubles. WPF to twips multiplies by 15 and rounds to int. For example, 1440
 * twips becomes 96.0 and 96.0 becomes 1440. The file also holds small helpers for rounding WPF
 * geometry, reading weak references and testing save results.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals;

internal static class UtilityExtensions
{
	private const int TwipsPerInch = 1440;

	private const int WpfUnitsPerInch = 96;

	/// <summary>
	/// Equals 96 / 1440, i.e. 1/15.
	/// </summary>
	private const double TwipsToWpfFactor = 0.06666666666666667;

	/// <summary>
	/// Equals 1440 / 96.
	/// </summary>
	private const double WpfToTwipsFactor = 15.0;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double TwipsToWpf(this int value)
	{
		return (double)value * 0.06666666666666667;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double TwipsToWpf(this long value)
	{
		return (double)value * 0.06666666666666667;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double TwipsToWpf(this double value)
	{
		return value * 0.06666666666666667;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static double TwipsToWpf(this float value)
	{
		return (double)value * 0.06666666666666667;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static System.Windows.Point TwipsToWpf(this Point point)
	{
		return new System.Windows.Point(point.X.TwipsToWpf(), point.Y.TwipsToWpf());
	}

	/// <summary>
	/// Location and size are converted separately. Width and height must be non-negative, because
	/// System.Windows.Size rejects negative values.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Rect TwipsToWpf(this Rectangle rect)
	{
		return new Rect(rect.Location.TwipsToWpf(), rect.Size.TwipsToWpf());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static System.Windows.Size TwipsToWpf(this Size size)
	{
		return new System.Windows.Size(size.Width.TwipsToWpf(), size.Height.TwipsToWpf());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static int WpfToTwips(this double value)
	{
		// Math.Round uses its default midpoint rounding to even, so 0.5 gives 7.5 and rounds to 8,
		// while 1.5 gives 22.5 and rounds to 22.
		return (int)Math.Round(value * 15.0);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Point WpfToTwips(this System.Windows.Point point)
	{
		return new Point(point.X.WpfToTwips(), point.Y.WpfToTwips());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Rectangle WpfToTwips(this Rect rect)
	{
		// Location and size are rounded separately, so the right edge is the rounded X plus the
		// rounded width, not a rounded right edge.
		return new Rectangle(rect.Location.WpfToTwips(), rect.Size.WpfToTwips());
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Size WpfToTwips(this System.Windows.Size size)
	{
		return new Size(size.Width.WpfToTwips(), size.Height.WpfToTwips());
	}

	/// <summary>
	/// Returns its input unchanged; the double and float overloads do the same.
	/// </summary>
	public static int DxToWpf(this int self)
	{
		return self;
	}

	public static double DxToWpf(this double self)
	{
		return self;
	}

	public static float DxToWpf(this float self)
	{
		return self;
	}

	public static System.Windows.Size Round(this System.Windows.Size self)
	{
		return new System.Windows.Size(self.Width.Round(), self.Height.Round());
	}

	public static System.Windows.Point Round(this System.Windows.Point self)
	{
		return new System.Windows.Point(self.X.Round(), self.Y.Round());
	}

	/// <summary>
	/// Each of the four values goes through the double Round extension on its own, so Right and
	/// Bottom are not rounded directly.
	/// </summary>
	public static Rect Round(this Rect self)
	{
		return new Rect(self.X.Round(), self.Y.Round(), self.Width.Round(), self.Height.Round());
	}

	/// <summary>
	/// Returns null both for a null reference and for a collected target.
	/// </summary>
	public static T? GetTarget<T>(this WeakReference<T>? self) where T : class
	{
		T target = null;
		self?.TryGetTarget(out target);
		return target;
	}

	/// <summary>
	/// A null or empty options array gives false.
	/// </summary>
	public static bool Is(this DocumentSaveResult self, params DocumentSaveResult[]? options)
	{
		return options?.Contains(self) == true;
	}
}
