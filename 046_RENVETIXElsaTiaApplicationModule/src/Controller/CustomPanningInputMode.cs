/*
 * Adds space-bar panning to the canvas by listening to raw key and mouse events. Pressing Space
 * enters panning mode and shows a hand cursor. A left press then starts a drag and captures the
 * mouse. Each move shifts the view point by the pointer delta. Releasing the button ends the drag,
 * leaves panning mode and restores the arrow cursor. Install subscribes the handlers and Uninstall
 * removes them before calling the base.
 */
using System.Windows;
using System.Windows.Input;

using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
	internal class CustomPanningInputMode : ClickInputMode
	{
		private bool IsPanningMode = false;
		private bool IsDragging = false;
		private Point LastMouseLocation;

		public override void Install(IInputModeContext context, ConcurrencyController mode)
		{
			base.Install(context, mode);

			context.CanvasControl.MouseDown += OnMouseDown;
			context.CanvasControl.MouseMove += OnMouseMove;
			context.CanvasControl.MouseUp   += OnMouseUp;
			context.CanvasControl.KeyDown   += OnKeyDown;
		}

		public override void Uninstall(IInputModeContext context)
		{
			context.CanvasControl.MouseDown -= OnMouseDown;
			context.CanvasControl.MouseMove -= OnMouseMove;
			context.CanvasControl.MouseUp   -= OnMouseUp;
			context.CanvasControl.KeyDown   -= OnKeyDown;

			base.Uninstall(context);
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			// All handlers do nothing unless the canvas is a GraphControl.
			if (InputModeContext.CanvasControl is not GraphControl gc)
				return;

			if (e.Key == Key.Space)
			{
				IsPanningMode = true;
				gc.Cursor     = Cursors.Hand;
			}
		}

		private void OnMouseDown(object sender, MouseButtonEventArgs e)
		{
			if (InputModeContext.CanvasControl is not GraphControl gc)
				return;

			if (IsPanningMode && e.LeftButton == MouseButtonState.Pressed)
			{
				LastMouseLocation = e.GetPosition(gc); // screen point
				IsDragging        = true;
				// Capture keeps move and up events coming to the control even when the pointer
				// leaves it.
				gc.CaptureMouse();
			}
		}

		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (InputModeContext.CanvasControl is not GraphControl gc)
				return;

			if (IsDragging && IsPanningMode && e.LeftButton == MouseButtonState.Pressed)
			{
				var newPoint = e.GetPosition(gc);
				// Positions are in control pixels, so the delta is divided by the zoom to move the
				// view point in world units, keeping the content under the pointer.
				var delta    = newPoint - LastMouseLocation;
				// Example: a 100-pixel drag to the right at zoom 2 lowers ViewPoint.X by 50 world
				// units.
				gc.ViewPoint = new PointD(
					gc.ViewPoint.X - delta.X / gc.Zoom,
					gc.ViewPoint.Y - delta.Y / gc.Zoom);
				// Storing the new point makes each delta relative to the previous move rather than
				// to the drag start.
				LastMouseLocation = newPoint;
			}
		}

		private void OnMouseUp(object sender, MouseButtonEventArgs e)
		{
			if (InputModeContext.CanvasControl is not GraphControl gc)
				return;

			if (IsPanningMode && IsDragging && e.LeftButton == MouseButtonState.Released)
			{
				// Panning mode is cleared here too, so each further drag needs another Space
				// press.
				IsDragging = IsPanningMode = false;
				gc.ReleaseMouseCapture();
				gc.Cursor = Cursors.Arrow;
			}
		}
	}
}
