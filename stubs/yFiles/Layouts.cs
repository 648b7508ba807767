// Stand-in for the yFiles layout algorithms (namespaces yWorks.Layout.Hierarchic, .Organic, .Tree,
// .Radial, .Circular, .Orthogonal, .PartialLayout, .Grouping, .Labeling, .Router.Polyline):
// the hierarchic layout with its layout data, and the other layouts that the program's parts
// name. Written from the desktop program's calls. Each hands the graph on to Msagl: layered
// layouts to its Sugiyama layout, the others to its MDS layout.
using System;
using System.Collections.Generic;
using System.Linq;
using yWorks.Algorithms;
using yWorks.Graph;

namespace yWorks.Layout.Hierarchic
{
	/// <summary>How ports are spread along a node's side.</summary>
	public enum PortAssignmentMode
	{
		/// <summary>Spread evenly.</summary>
		Default,

		/// <summary>On a grid.</summary>
		OnGrid
	}

	/// <summary>How a hierarchic layout treats a node.</summary>
	public class NodeLayoutDescriptor
	{
		/// <summary>How ports are spread along the node's sides.</summary>
		public PortAssignmentMode PortAssignment { get; set; } = PortAssignmentMode.Default;
	}

	/// <summary>Whether a hierarchic layout starts anew or keeps the current positions.</summary>
	public enum LayoutMode
	{
		/// <summary>Starts anew.</summary>
		FromScratch,

		/// <summary>Keeps the current order.</summary>
		Incremental
	}

	/// <summary>Sequence constraints of a hierarchic layout: which node comes before which in its layer.</summary>
	public class SequenceConstraintData
	{
		private readonly List<Tuple<INode, INode>> constraints = new List<Tuple<INode, INode>>();

		/// <summary>The constraints, first before second.</summary>
		public IReadOnlyList<Tuple<INode, INode>> Constraints => constraints;

		/// <summary>Removes every constraint.</summary>
		public void ClearSequenceConstraints() => constraints.Clear();

		/// <summary>Places the first node (and what hangs on it) before the second.</summary>
		public void AddSubgraphSequenceConstraint(INode before, INode after)
		{
			if (before != null && after != null)
				constraints.Add(Tuple.Create(before, after));
		}
	}

	/// <summary>The data of a hierarchic layout for the graph's items.</summary>
	public class HierarchicLayoutData : LayoutData
	{
		private readonly SequenceConstraintData sequenceConstraints = new SequenceConstraintData();

		/// <summary>The thickness of each edge.</summary>
		public ItemMapping<IEdge, double> EdgeThickness { get; } = new ItemMapping<IEdge, double>();

		/// <summary>Where each edge leaves its source.</summary>
		public ItemMapping<IEdge, PortConstraint> SourcePortConstraints { get; } = new ItemMapping<IEdge, PortConstraint>();

		/// <summary>Where each edge enters its target.</summary>
		public ItemMapping<IEdge, PortConstraint> TargetPortConstraints { get; } = new ItemMapping<IEdge, PortConstraint>();

		/// <summary>How each node is treated.</summary>
		public ItemMapping<INode, NodeLayoutDescriptor> NodeLayoutDescriptors { get; } = new ItemMapping<INode, NodeLayoutDescriptor>();

		/// <summary>The sequence constraints.</summary>
		public SequenceConstraintData Constraints() => sequenceConstraints;

		/// <summary>The key under which the layout graph gets the edge thicknesses.</summary>
		public static readonly object EdgeThicknessDpKey = "yWorks.Layout.Hierarchic.EdgeThickness";

		internal override void Apply(LayoutGraphAdapter adapter)
		{
			adapter.LayoutGraph.AddDataProvider(EdgeThicknessDpKey, new DataProviderAdapter(o =>
			{
				var edge = o is Edge e ? adapter.GetOriginalEdge(e) : null;
				return edge == null ? 0.0 : EdgeThickness.Get(edge);
			}));
		}
	}

	/// <summary>
	/// Arranges the nodes in layers along the layout's direction, so that most edges point the
	/// same way. Msagl's layered (Sugiyama) layout computes the positions.
	/// </summary>
	public class HierarchicLayout : ILayoutAlgorithm
	{
		/// <summary>
		/// The key of a node map that the layout fills with each node's layer (0 first), when
		/// one is registered on the layout graph.
		/// </summary>
		public static readonly object LayerIndexDpKey = "yWorks.Layout.Hierarchic.HierarchicLayout.LayerIndexDpKey";

		/// <summary>The main direction.</summary>
		public LayoutOrientation LayoutOrientation { get; set; } = LayoutOrientation.TopToBottom;

		/// <summary>The smallest distance between nodes of a layer.</summary>
		public double NodeToNodeDistance { get; set; } = 30;

		/// <summary>The smallest distance between layers.</summary>
		public double MinimumLayerDistance { get; set; } = 20;

		/// <summary>Whether the layout starts anew.</summary>
		public LayoutMode LayoutMode { get; set; } = LayoutMode.FromScratch;

		/// <summary>Whether node labels are taken into account.</summary>
		public bool ConsiderNodeLabels { get; set; }

		/// <inheritdoc />
		public virtual void ApplyLayout(LayoutGraph graph)
		{
			var layers = MsaglLayout.Layered(graph, LayoutOrientation, NodeToNodeDistance, Math.Max(MinimumLayerDistance, 1));
			if (graph.GetDataProvider(LayerIndexDpKey) is IDataAcceptor acceptor)
				foreach (var pair in layers)
					acceptor.SetInt(pair.Key, pair.Value);
		}
	}

	/// <summary>The old-style hierarchic layouter: a hierarchic layout with a configuration.</summary>
	public class IncrementalHierarchicLayouter : HierarchicLayout, ILayouter
	{
		/// <summary>The layouter itself is its core.</summary>
		public ILayouter CoreLayouter => this;

		/// <inheritdoc />
		public LayoutConfigurationCollection Configuration { get; } = new LayoutConfigurationCollection();

		/// <summary>Optimizes where edges meet their nodes.</summary>
		public PortConstraintOptimizer PortConstraintOptimizer { get; set; }

		/// <inheritdoc />
		public void SetOrientationLayouterEnabled(LayoutOrientation orientation)
		{
			LayoutOrientation = orientation;
		}
	}

	/// <summary>Optimizes where edges meet their nodes.</summary>
	public class PortConstraintOptimizer
	{
		/// <summary>The shared instance.</summary>
		public static readonly PortConstraintOptimizer INSTANCE = new PortConstraintOptimizer();
	}
}

namespace yWorks.Layout.Organic
{
	/// <summary>A force-directed layout: Msagl's MDS layout computes the positions.</summary>
	public class OrganicLayout : ILayoutAlgorithm
	{
		/// <summary>The smallest distance between nodes.</summary>
		public double MinimumNodeDistance { get; set; } = 30;

		/// <inheritdoc />
		public void ApplyLayout(LayoutGraph graph) => MsaglLayout.Organic(graph, MinimumNodeDistance);
	}
}

namespace yWorks.Layout.Circular
{
	/// <summary>Arranges nodes around circles: Msagl's MDS layout computes the positions.</summary>
	public class CircularLayout : ILayoutAlgorithm
	{
		/// <summary>The smallest distance between nodes.</summary>
		public double MinimumNodeDistance { get; set; } = 30;

		/// <inheritdoc />
		public void ApplyLayout(LayoutGraph graph) => MsaglLayout.Organic(graph, MinimumNodeDistance);
	}
}

namespace yWorks.Layout.Radial
{
	/// <summary>Arranges nodes on circles around a centre: Msagl's MDS layout computes the positions.</summary>
	public class RadialLayout : ILayoutAlgorithm
	{
		/// <summary>The smallest distance between nodes.</summary>
		public double MinimumNodeToNodeDistance { get; set; } = 30;

		/// <inheritdoc />
		public void ApplyLayout(LayoutGraph graph) => MsaglLayout.Organic(graph, MinimumNodeToNodeDistance);
	}
}

namespace yWorks.Layout.Tree
{
	/// <summary>Arranges trees in levels: Msagl's layered layout computes the positions.</summary>
	public class TreeLayout : ILayoutAlgorithm
	{
		/// <summary>The main direction.</summary>
		public LayoutOrientation LayoutOrientation { get; set; } = LayoutOrientation.TopToBottom;

		/// <inheritdoc />
		public void ApplyLayout(LayoutGraph graph) => MsaglLayout.Layered(graph, LayoutOrientation, 20, 40);
	}
}

namespace yWorks.Layout.Orthogonal
{
	/// <summary>A layout with right-angled edges: Msagl's layered layout computes the positions.</summary>
	public class OrthogonalLayout : ILayoutAlgorithm
	{
		/// <summary>The grid spacing.</summary>
		public double GridSpacing { get; set; } = 20;

		/// <inheritdoc />
		public void ApplyLayout(LayoutGraph graph) => MsaglLayout.Layered(graph, LayoutOrientation.TopToBottom, GridSpacing * 2, GridSpacing * 2);
	}
}

namespace yWorks.Layout.PartialLayout
{
	/// <summary>Lays out part of a graph with a core layout (here: the whole graph).</summary>
	public class PartialLayout : LayoutStageBase
	{
		/// <summary>A partial layout around the core layout.</summary>
		public PartialLayout(ILayoutAlgorithm coreLayout) : base(coreLayout)
		{
		}

		/// <inheritdoc />
		public override void ApplyLayout(LayoutGraph graph) => ApplyLayoutCore(graph);
	}
}

namespace yWorks.Layout.Grouping
{
	/// <summary>Lays out the contents of groups with a core layout (here: the whole graph).</summary>
	public class RecursiveGroupLayout : LayoutStageBase
	{
		/// <summary>A group layout around the core layout.</summary>
		public RecursiveGroupLayout(ILayoutAlgorithm coreLayout) : base(coreLayout)
		{
		}

		/// <inheritdoc />
		public override void ApplyLayout(LayoutGraph graph) => ApplyLayoutCore(graph);
	}
}

namespace yWorks.Layout.Labeling
{
	/// <summary>Places labels without moving nodes (the stand-in keeps them where they are).</summary>
	public class GenericLabeling : ILayoutAlgorithm
	{
		/// <inheritdoc />
		public void ApplyLayout(LayoutGraph graph)
		{
		}
	}
}

namespace yWorks.Layout.Router.Polyline
{
	/// <summary>Routes edges without moving nodes: edges run straight from node to node.</summary>
	public class EdgeRouter : ILayoutAlgorithm
	{
		/// <inheritdoc />
		public void ApplyLayout(LayoutGraph graph)
		{
			foreach (var edge in graph.Edges)
				graph.SetPoints(edge, Enumerable.Empty<yWorks.Geometry.PointD>());
		}
	}
}
