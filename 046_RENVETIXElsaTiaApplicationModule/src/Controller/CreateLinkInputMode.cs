/*
 * Edge creation mode with a fallback for when the base lookup finds no source under the pointer. A
 * drag may then start near the top center of any selected node, shifted by Offset and within
 * HitTestRadius. The mode also holds a one-shot callback that runs after it is cancelled.
 */
using System.Linq;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
    internal class CreateLinkInputMode : CreateEdgeInputMode
    {
        public PointD Offset { get; }
        public int HitTestRadius { get; }

        /// <summary>
        /// With this constructor, Offset and HitTestRadius keep their zero defaults.
        /// </summary>
        public CreateLinkInputMode()
        {
            
        }

        public CreateLinkInputMode(PointD offset, int hitTestRadius)
        {
            Offset = offset;
            HitTestRadius = hitTestRadius;
        }

        /// <summary>
        ///     Returns the owner that should be used as the edge's source.
        /// </summary>
        /// <returns>
        ///     The owner found by the base implementation, otherwise the selected node whose
        ///     offset top center lies within <see cref="HitTestRadius" /> of the location, or <c>null</c>.
        /// </returns>
        protected override IPortOwner GetSource(PointD sourceLocation)
        {
            var portCandidate = base.GetSource(sourceLocation);

            if (portCandidate != null)
                return portCandidate;

            // Context.Source must be a GraphControl; any other source makes this cast throw.
            var graphControl = (yWorks.Controls.GraphControl)Context.Source;

            if (!graphControl.Selection.SelectedNodes.Any())
                return null;

            foreach (var node in graphControl.Selection.SelectedNodes)
            {
                var topCenter = node.Layout.TopCenter();
                var topCenterNoOffset = graphControl.ToCanvasCoordinates(topCenter);
                var worldSourceLocation = graphControl.ToCanvasCoordinates(sourceLocation);

                // Both points go through the same conversion first. Example: a top center of
                // (100,50) with Offset (0,10) gives a target of (100,40). With radius 8, a
                // location at (103,44) is 5 away and selects this node. The first matching
                // selected node wins.
                var topCenterTarget = topCenterNoOffset - Offset;
                var valid = worldSourceLocation.IsWithinDistance(topCenterTarget, HitTestRadius);

                if (valid)
                    return node;
            }

            return null;

        }

        protected override IPortCandidate GetClosestSourceCandidate(System.Collections.Generic.IEnumerable<IPortCandidate> candidates, PointD location)
        {
            return base.GetClosestSourceCandidate(candidates, location);
        }

        System.Action _initiateMultiEdgeCreation;
        public System.Action InitiateMultiEdgeCreation
        {
            get => _initiateMultiEdgeCreation;
            set => _initiateMultiEdgeCreation = value;
        }

        protected override void OnCanceled()
        {
            base.OnCanceled();

            // The callback is cleared after it runs, so a later cancel does not invoke it again
            // unless it is reassigned.
            if (_initiateMultiEdgeCreation != null)
            {
                _initiateMultiEdgeCreation();
                _initiateMultiEdgeCreation = null;
            }
        }
    }
}
