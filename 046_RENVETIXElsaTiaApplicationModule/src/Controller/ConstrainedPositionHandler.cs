/*
 * Wraps another position handler so that holding Shift locks a drag to one axis. The axis is
 * chosen on the first Shift move and kept until the drag finishes or is cancelled. Only changed
 * positions reach the wrapped handler, and the last one forwarded is the one committed.
 */
using System.Windows.Input;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
    internal class ConstrainedPositionHandler : IPositionHandler
    {
        private readonly IPositionHandler Handler;
        private PointD LastLocation;
        private bool IsVertical;
        private bool IsDirectionSet;
        public ConstrainedPositionHandler(IPositionHandler handler)
        {
            Handler = handler;
        }

        public IPoint Location => Handler.Location;

        public void InitializeDrag(IInputModeContext context)
        {
            Handler.InitializeDrag(context);
            LastLocation = new PointD(Handler.Location);
        }

        public void HandleMove(IInputModeContext context, PointD originalLocation, PointD newLocation)
        {
            // Releasing Shift during a drag lets moves go free again, but the locked axis comes
            // back if Shift is pressed again.
            if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
            {
                var deltaX = newLocation.X - originalLocation.X;
                var deltaY = newLocation.Y - originalLocation.Y;

                if (!IsDirectionSet)
                {
                    // Equal deltas count as horizontal. Example: with origin (0,0), a first Shift
                    // move to (10,3) locks the horizontal axis, so a later move to (12,20) becomes
                    // (12,0).
                    IsVertical = System.Math.Abs(deltaY) > System.Math.Abs(deltaX);
                    IsDirectionSet = true;
                }
                newLocation = new PointD(originalLocation.X + (IsVertical ? 0 : deltaX), originalLocation.Y + (IsVertical ? deltaY : 0));
            }
            if (newLocation != LastLocation)
            {
                Handler.HandleMove(context, originalLocation, newLocation);
                LastLocation = newLocation;
            }
        }

        public void CancelDrag(IInputModeContext context, PointD originalLocation)
        {
            IsDirectionSet = false;
            Handler.CancelDrag(context, originalLocation);
        }

        public void DragFinished(IInputModeContext context, PointD originalLocation, PointD newLocation)
        {
            IsDirectionSet = false;
            // LastLocation is passed instead of newLocation, so the committed position matches the
            // last constrained move.
            Handler.DragFinished(context, originalLocation, LastLocation);
        }
    }
}
