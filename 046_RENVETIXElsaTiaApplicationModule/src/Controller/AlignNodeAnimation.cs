/*
 * Writes the positions and sizes of node view models onto their graph nodes as a yWorks animation,
 * and removes all bends from the edges at each moved node. Animate ignores the time value, so
 * every frame applies the same final layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using System.Windows.Controls;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Animations;
using yWorks.Graph.Styles;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.Controller
{
    public class AlignNodeAnimation : IAnimation
    {
        #region Members

        private readonly IGraph Graph;
        public readonly List<NodeVM> MovingNodes = new List<NodeVM>();

        #endregion

        #region Construction

        /// <summary>
        /// The arguments replace both field initializers, including the 500 ms default duration.
        /// </summary>
        public AlignNodeAnimation(IGraph graph, List<NodeVM> nodes, TimeSpan duration)
        {
            Graph = graph;
            MovingNodes = nodes;
            PreferredDuration = duration;
        }

        #endregion

        public TimeSpan PreferredDuration { get; } = TimeSpan.FromMilliseconds(500);

        public void Animate(double time)
        {
            foreach (var movingNode in MovingNodes)
            {
                var node = Graph.GetNode(movingNode);
                // A view model with no graph node stops the whole pass, so later nodes in the list
                // stay unchanged for that frame.
                if (node == null)
                    return;

                var layout = new RectD(movingNode.Position.X, movingNode.Position.Y, movingNode.Extent.Width, movingNode.Extent.Height);
                Graph.SetNodeLayout(node, layout);

                // Edges and bends are copied to arrays first, so removing bends does not change
                // the collections being enumerated.
                var edges = Graph.GetEdgesAtNode(node).ToArray();
                foreach (var edge in edges)
                {
                    var bends = edge.Bends.ToArray();
                    foreach (var bend in bends)
                    {
                        Graph.Remove(bend);
                    }
                }
            }
        }

        public void CleanUp()
        {
        }

        public void Initialize()
        {
        }
    }
}
