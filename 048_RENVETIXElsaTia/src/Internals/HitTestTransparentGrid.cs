using System.Windows.Controls;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.Internals
{
    /// <summary>
    /// A grid which doesn't intercept hit test calls. That means, the controls which are
    /// placed in this grid cannot be clicked.
    /// </summary>
    internal class HitTestTransparentGrid : Grid
    {
        /// <summary>
        /// Returning null makes hit testing skip this grid and everything drawn through it, so
        /// mouse input reaches the elements underneath.
        /// </summary>
        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            // don't allow to click on this grid
            return null;
        }

        protected override GeometryHitTestResult HitTestCore(GeometryHitTestParameters hitTestParameters)
        {
            // don't allow to click on this grid
            return null;
        }
    }
}
