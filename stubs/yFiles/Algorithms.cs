// Stand-in for the yFiles algorithm graph (namespaces yWorks.Algorithms, yWorks.Algorithms.Util,
// yWorks.Algorithms.Geometry): the plain graph of nodes and edges that layouts work on, data
// providers and maps keyed by its items, and the rectangles of the layout side. Written from the
// desktop program's calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace yWorks.Algorithms
{
	/// <summary>A node of an algorithm graph.</summary>
	public sealed class Node
	{
		internal Node(Graph graph, int index)
		{
			Graph = graph;
			Index = index;
		}

		/// <summary>The graph of the node.</summary>
		public Graph Graph { get; }

		/// <summary>The position of the node in its graph.</summary>
		public int Index { get; }

		/// <summary>The edges at the node.</summary>
		public IEnumerable<Edge> Edges => Graph.Edges.Where(e => e.Source == this || e.Target == this);

		/// <inheritdoc />
		public override string ToString() => "Node " + Index;
	}

	/// <summary>An edge of an algorithm graph.</summary>
	public sealed class Edge
	{
		internal Edge(Graph graph, int index, Node source, Node target)
		{
			Graph = graph;
			Index = index;
			Source = source;
			Target = target;
		}

		/// <summary>The graph of the edge.</summary>
		public Graph Graph { get; }

		/// <summary>The position of the edge in its graph.</summary>
		public int Index { get; }

		/// <summary>The node where the edge starts.</summary>
		public Node Source { get; }

		/// <summary>The node where the edge ends.</summary>
		public Node Target { get; }

		/// <summary>Whether the edge starts and ends at one node.</summary>
		public bool IsSelfLoop => Source == Target;
	}

	/// <summary>An algorithm graph: nodes and directed edges, with data providers by key.</summary>
	public class Graph
	{
		private readonly List<Node> nodes = new List<Node>();
		private readonly List<Edge> edges = new List<Edge>();
		private readonly Dictionary<object, IDataProvider> dataProviders = new Dictionary<object, IDataProvider>();

		/// <summary>The nodes.</summary>
		public IReadOnlyList<Node> Nodes => nodes;

		/// <summary>The edges.</summary>
		public IReadOnlyList<Edge> Edges => edges;

		/// <summary>The number of nodes.</summary>
		public int NodeCount => nodes.Count;

		/// <summary>Adds a node.</summary>
		public virtual Node CreateNode()
		{
			var node = new Node(this, nodes.Count);
			nodes.Add(node);
			return node;
		}

		/// <summary>Adds an edge between two nodes of the graph.</summary>
		public virtual Edge CreateEdge(Node source, Node target)
		{
			var edge = new Edge(this, edges.Count, source, target);
			edges.Add(edge);
			return edge;
		}

		/// <summary>Registers a data provider under a key.</summary>
		public void AddDataProvider(object key, IDataProvider provider) => dataProviders[key] = provider;

		/// <summary>The data provider under the key, or null.</summary>
		public IDataProvider GetDataProvider(object key) => key != null && dataProviders.TryGetValue(key, out var p) ? p : null;

		/// <summary>Removes the data provider under the key.</summary>
		public void RemoveDataProvider(object key) => dataProviders.Remove(key);
	}

	/// <summary>Gives values for the items of a graph.</summary>
	public interface IDataProvider
	{
		/// <summary>The value of the item.</summary>
		object Get(object dataHolder);

		/// <summary>The value of the item as an integer.</summary>
		int GetInt(object dataHolder);

		/// <summary>The value of the item as a double.</summary>
		double GetDouble(object dataHolder);

		/// <summary>The value of the item as a boolean.</summary>
		bool GetBool(object dataHolder);
	}

	/// <summary>Takes values for the items of a graph.</summary>
	public interface IDataAcceptor
	{
		/// <summary>Sets the value of the item.</summary>
		void Set(object dataHolder, object value);

		/// <summary>Sets the value of the item to an integer.</summary>
		void SetInt(object dataHolder, int value);

		/// <summary>Sets the value of the item to a double.</summary>
		void SetDouble(object dataHolder, double value);

		/// <summary>Sets the value of the item to a boolean.</summary>
		void SetBool(object dataHolder, bool value);
	}

	/// <summary>A map that gives and takes values for items.</summary>
	public interface IDataMap : IDataProvider, IDataAcceptor
	{
	}

	/// <summary>A map of values for the nodes of a graph.</summary>
	public interface INodeMap : IDataMap
	{
	}

	/// <summary>A map of values for the edges of a graph.</summary>
	public interface IEdgeMap : IDataMap
	{
	}

	/// <summary>A data provider answering through a function.</summary>
	public class DataProviderAdapter : IDataProvider
	{
		private readonly Func<object, object> get;

		/// <summary>A provider of the function's results.</summary>
		public DataProviderAdapter(Func<object, object> get)
		{
			this.get = get;
		}

		/// <inheritdoc />
		public object Get(object dataHolder) => get(dataHolder);

		/// <inheritdoc />
		public int GetInt(object dataHolder) => Convert.ToInt32(get(dataHolder) ?? 0);

		/// <inheritdoc />
		public double GetDouble(object dataHolder) => Convert.ToDouble(get(dataHolder) ?? 0.0);

		/// <inheritdoc />
		public bool GetBool(object dataHolder) => get(dataHolder) is bool b && b;
	}
}

namespace yWorks.Algorithms.Util
{
	/// <summary>A map of values kept in a dictionary.</summary>
	public sealed class HashedMap : yWorks.Algorithms.INodeMap, yWorks.Algorithms.IEdgeMap
	{
		private readonly Dictionary<object, object> values = new Dictionary<object, object>();

		/// <inheritdoc />
		public object Get(object dataHolder) => dataHolder != null && values.TryGetValue(dataHolder, out var v) ? v : null;

		/// <inheritdoc />
		public int GetInt(object dataHolder) => Get(dataHolder) is IConvertible c ? c.ToInt32(null) : 0;

		/// <inheritdoc />
		public double GetDouble(object dataHolder) => Get(dataHolder) is IConvertible c ? c.ToDouble(null) : 0;

		/// <inheritdoc />
		public bool GetBool(object dataHolder) => Get(dataHolder) is bool b && b;

		/// <inheritdoc />
		public void Set(object dataHolder, object value) => values[dataHolder] = value;

		/// <inheritdoc />
		public void SetInt(object dataHolder, int value) => values[dataHolder] = value;

		/// <inheritdoc />
		public void SetDouble(object dataHolder, double value) => values[dataHolder] = value;

		/// <inheritdoc />
		public void SetBool(object dataHolder, bool value) => values[dataHolder] = value;
	}

	/// <summary>Factories of maps.</summary>
	public static class Maps
	{
		/// <summary>A node map kept in a dictionary.</summary>
		public static yWorks.Algorithms.INodeMap CreateHashedNodeMap() => new HashedMap();
	}
}

namespace yWorks.Algorithms.Geometry
{
	/// <summary>An axis-parallel rectangle of the layout side.</summary>
	public class YRectangle
	{
		/// <summary>A rectangle of the bounds.</summary>
		public YRectangle(double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		/// <summary>The left side.</summary>
		public double X { get; }

		/// <summary>The top side.</summary>
		public double Y { get; }

		/// <summary>The width.</summary>
		public double Width { get; }

		/// <summary>The height.</summary>
		public double Height { get; }
	}

	/// <summary>An oriented rectangle of the layout side (axis-parallel when made from a rectangle).</summary>
	public class YOrientedRectangle : yWorks.Geometry.IOrientedRectangle
	{
		/// <summary>The axis-parallel rectangle: anchor at its lower left corner, up vector (0, -1).</summary>
		public YOrientedRectangle(YRectangle rectangle) : this(rectangle.X, rectangle.Y + rectangle.Height, rectangle.Width, rectangle.Height, 0, -1)
		{
		}

		/// <summary>An oriented rectangle of the values.</summary>
		public YOrientedRectangle(double anchorX, double anchorY, double width, double height, double upX, double upY)
		{
			AnchorX = anchorX;
			AnchorY = anchorY;
			Width = width;
			Height = height;
			UpX = upX;
			UpY = upY;
		}

		/// <inheritdoc />
		public double AnchorX { get; }

		/// <inheritdoc />
		public double AnchorY { get; }

		/// <inheritdoc />
		public double Width { get; }

		/// <inheritdoc />
		public double Height { get; }

		/// <inheritdoc />
		public double UpX { get; }

		/// <inheritdoc />
		public double UpY { get; }

		/// <summary>The axis-parallel bounds.</summary>
		public YRectangle BoundingBox
		{
			get
			{
				var b = yWorks.Geometry.GeometryExtensions.GetBounds(this);
				return new YRectangle(b.X, b.Y, b.Width, b.Height);
			}
		}
	}
}
