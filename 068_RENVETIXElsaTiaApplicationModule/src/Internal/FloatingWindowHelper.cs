using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Internal
{
	/// <summary>
	/// Helper to find a good position for the floating window.
	/// </summary>
	internal class FloatingWindowHelper
	{
		/// <summary>
		/// Finds the floating position.
		/// </summary>
		/// <param name="session">The session.</param>
		/// <param name="minWidth">Width of the minimum.</param>
		/// <param name="minHeight">Height of the minimum.</param>
		/// <returns></returns>
		internal static FloatingPosition FindFloatingPositionAtCursor(
			ProjectUiSession session, double minWidth, double minHeight ) {
			// determine the dpi
			var dpi = new DpiScale();
			( (IUiServiceHost)session.MainWindow ).UiService.ShowNativeDialog<DpiScale>( win => dpi = VisualTreeHelper.GetDpi( win ) );

			var cursor = Cursor.Position;
			return FindFloatingPosition( Screen.FromPoint( cursor ), dpi, cursor, minWidth, minHeight );
		}

		/// <summary>
		/// Finds the floating position.
		/// </summary>
		/// <param name="screen">The associated screen.</param>
		/// <param name="dpi">The DPI option of the parent element.</param>
		/// <param name="position">The position.</param>
		/// <param name="minWidth">Width of the minimum.</param>
		/// <param name="minHeight">Height of the minimum.</param>
		/// <returns></returns>
		private static FloatingPosition FindFloatingPosition(
			Screen screen, DpiScale dpi, System.Drawing.Point position, double minWidth, double minHeight ) {
			int x = position.X;
			int y = position.Y;
			// NaN sizes count as zero, so the panel is only kept from starting above or left of
			// the working area.
			var w = double.IsNaN( minWidth ) ? 0 : (int)minWidth;
			var h = double.IsNaN( minHeight ) ? 0 : (int)minHeight;
			// A zero DpiScale, left when the dialog callback never ran, means no scaling is
			// applied in either direction.
			var hasWpfDPI = dpi.DpiScaleX > double.Epsilon;
			if ( screen != null ) {
				// determine the scaled values for comparison 
				var scaled_w = w;
				var scaled_h = h;
				if ( hasWpfDPI ) {
					scaled_w = (int)( scaled_w * dpi.DpiScaleX );
					// DpiScaleX is used for height too, so the vertical size is scaled by the
					// horizontal factor.
					scaled_h = (int)( scaled_h * dpi.DpiScaleX );
				}

				var bounds = new Int32Rect( screen.WorkingArea.X, screen.WorkingArea.Y, screen.WorkingArea.Width, screen.WorkingArea.Height );
				x = Math.Max( x, bounds.X );
				y = Math.Max( y, bounds.Y );

				var check = x + scaled_w;
				var parent_bounds = bounds.X + bounds.Width;
				// Shift left so the panel's right edge meets the working area's edge, but never
				// past its left edge; e.g. area 0..1920, cursor x 1800, width 400 gives x 1520.
				if ( check > parent_bounds ) {
					x = Math.Max( parent_bounds - scaled_w, bounds.X );
				}

				check = y + scaled_h;
				parent_bounds = bounds.Y + bounds.Height;
				if ( check > parent_bounds ) {
					y = Math.Max( parent_bounds - scaled_h, bounds.Y );
				}
			}
			// Cursor and working-area values are device pixels; dividing converts the result back
			// to WPF units, e.g. x 1520 at scale 1.5 gives 1013.
			if(hasWpfDPI ) {
				x = (int)(x / dpi.DpiScaleX);
				y = (int)(y / dpi.DpiScaleX);
			}

			// final adjustment
			var name = screen == null ? string.Empty : screen.DeviceName;
			// Width and height stay in unscaled WPF units, matching the converted position.
			return FloatingPosition.FromWpfCoordinates( x, y, w, h, name );
		}
	}
}
