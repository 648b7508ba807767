using System;
using yWorks.Geometry;
using yWorks.Graph;
using yWorks.Graph.Styles;
using yWorks.Layout;

namespace RENVETIX.ElsaTia.ApplicationModules.QueryEditors
{
    /// <summary>
    /// Base class for a UI-abstraction layer for the graph control of the current query tool implementation.  
    /// </summary>
	public abstract class InteractionProvider
    {
		/// <summary>
		/// Runs the layout algorithm animated over the given duration and calls finishHandler when
		/// it is done.
		/// </summary>
		public abstract void RunLayout(ILayoutAlgorithm layouter, TimeSpan duration, Action finishHandler);
		/// <summary>
		/// Asks the given style how large the node should be drawn.
		/// </summary>
		public abstract SizeD GetPreferredSize(NodeControlNodeStyle style, INode node);
    }
}
