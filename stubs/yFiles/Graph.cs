// Stand-in for the yFiles graph model (namespace yWorks.Graph): model items (nodes, edges, ports,
// bends, labels), the graph that holds them with their geometry, lookup and decoration, mappers
// and undo switches. Written from the desktop program's calls. The graph keeps everything for
// real: node bounds, edge ends and bends, label texts and parameters, styles and tags.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using yWorks.Geometry;
using yWorks.Graph.LabelModels;
using yWorks.Graph.Styles;

namespace yWorks.Graph
{
	/// <summary>Answers queries for an implementation of a type.</summary>
	public interface ILookup
	{
		/// <summary>An implementation of the type, or null.</summary>
		object Lookup(Type type);
	}

	/// <summary>Something that carries a user object.</summary>
	public interface ITagOwner
	{
		/// <summary>The user object.</summary>
		object Tag { get; set; }
	}

	/// <summary>An item of the graph: node, edge, port, bend or label.</summary>
	public interface IModelItem : ITagOwner, ILookup
	{
	}

	/// <summary>A read-only collection that can be enumerated and counted.</summary>
	public interface IListEnumerable : IEnumerable
	{
		/// <summary>The number of elements.</summary>
		int Count { get; }
	}

	/// <summary>A read-only list that can be enumerated and counted.</summary>
	public interface IListEnumerable<out T> : IEnumerable<T>, IListEnumerable
	{
		/// <summary>The element at the index.</summary>
		T this[int index] { get; }
	}

	/// <summary>An item that has labels.</summary>
	public interface ILabelOwner : IModelItem
	{
		/// <summary>The labels of the item.</summary>
		IListEnumerable<ILabel> Labels { get; }
	}

	/// <summary>An item that has ports.</summary>
	public interface IPortOwner : IModelItem
	{
		/// <summary>The ports of the item.</summary>
		IListEnumerable<IPort> Ports { get; }
	}

	/// <summary>A node: bounds, style, ports and labels.</summary>
	public interface INode : IPortOwner, ILabelOwner
	{
		/// <summary>The bounds of the node in world coordinates.</summary>
		IRectangle Layout { get; }

		/// <summary>The style that draws the node.</summary>
		INodeStyle Style { get; }
	}

	/// <summary>An edge between two ports, with bends and labels.</summary>
	public interface IEdge : IPortOwner, ILabelOwner
	{
		/// <summary>The port where the edge starts.</summary>
		IPort SourcePort { get; }

		/// <summary>The port where the edge ends.</summary>
		IPort TargetPort { get; }

		/// <summary>The bends of the edge, from source to target.</summary>
		IListEnumerable<IBend> Bends { get; }

		/// <summary>The style that draws the edge.</summary>
		IEdgeStyle Style { get; }
	}

	/// <summary>A port of a node or an edge, where edges connect.</summary>
	public interface IPort : IModelItem
	{
		/// <summary>The node or edge that has the port.</summary>
		IPortOwner Owner { get; }

		/// <summary>Where the port lies, relative to its owner.</summary>
		IPortLocationModelParameter LocationParameter { get; }

		/// <summary>The style that draws the port.</summary>
		IPortStyle Style { get; }
	}

	/// <summary>A bend of an edge.</summary>
	public interface IBend : IModelItem
	{
		/// <summary>The edge of the bend.</summary>
		IEdge Owner { get; }

		/// <summary>The location of the bend in world coordinates.</summary>
		IPoint Location { get; }
	}

	/// <summary>A label of a node or an edge.</summary>
	public interface ILabel : IModelItem
	{
		/// <summary>The node or edge that has the label.</summary>
		ILabelOwner Owner { get; }

		/// <summary>The text.</summary>
		string Text { get; }

		/// <summary>Where the label lies: a parameter of a label model.</summary>
		ILabelModelParameter LayoutParameter { get; }

		/// <summary>The style that draws the label.</summary>
		LabelStyleBase Style { get; }

		/// <summary>The size the label wants.</summary>
		SizeD PreferredSize { get; }

		/// <summary>The oriented bounds of the label, from its parameter.</summary>
		IOrientedRectangle Layout { get; }
	}

	/// <summary>Where a port lies relative to its owner.</summary>
	public interface IPortLocationModelParameter
	{
		/// <summary>The model that interprets the parameter.</summary>
		IPortLocationModel Model { get; }
	}

	/// <summary>Computes port locations from parameters.</summary>
	public interface IPortLocationModel
	{
		/// <summary>The location of the port in world coordinates.</summary>
		PointD GetLocation(IPort port, IPortLocationModelParameter locationParameter);

		/// <summary>The parameter that puts a port of the owner at the location.</summary>
		IPortLocationModelParameter CreateParameter(IPortOwner owner, PointD location);
	}

	/// <summary>
	/// The usual port model: a node port at a ratio of the node's bounds (the centre by default),
	/// an edge port at the middle of the edge.
	/// </summary>
	public sealed class FreeNodePortLocationModel : IPortLocationModel
	{
		/// <summary>The shared instance.</summary>
		public static readonly FreeNodePortLocationModel Instance = new FreeNodePortLocationModel();

		/// <summary>The parameter for the centre of a node.</summary>
		public static readonly IPortLocationModelParameter NodeCenterAnchored = new Parameter(0.5, 0.5, PointD.Origin);

		/// <summary>A parameter at the ratio of the node's size plus an offset.</summary>
		public IPortLocationModelParameter CreateParameter(PointD ratio, PointD offset) => new Parameter(ratio.X, ratio.Y, offset);

		/// <inheritdoc />
		public PointD GetLocation(IPort port, IPortLocationModelParameter locationParameter)
		{
			var p = locationParameter as Parameter ?? (Parameter)NodeCenterAnchored;
			switch (port.Owner)
			{
				case INode node:
					var l = node.Layout;
					return new PointD(l.X + l.Width * p.RatioX + p.Offset.X, l.Y + l.Height * p.RatioY + p.Offset.Y);
				case IEdge edge:
					var s = edge.SourcePort?.GetLocation() ?? PointD.Origin;
					var t = edge.TargetPort?.GetLocation() ?? PointD.Origin;
					return new PointD((s.X + t.X) / 2, (s.Y + t.Y) / 2);
				default:
					return p.Offset;
			}
		}

		/// <inheritdoc />
		public IPortLocationModelParameter CreateParameter(IPortOwner owner, PointD location)
		{
			if (owner is INode node && node.Layout.Width > 0 && node.Layout.Height > 0)
			{
				var l = node.Layout;
				return new Parameter((location.X - l.X) / l.Width, (location.Y - l.Y) / l.Height, PointD.Origin);
			}
			return NodeCenterAnchored;
		}

		private sealed class Parameter : IPortLocationModelParameter
		{
			public Parameter(double ratioX, double ratioY, PointD offset)
			{
				RatioX = ratioX;
				RatioY = ratioY;
				Offset = offset;
			}

			public double RatioX { get; }
			public double RatioY { get; }
			public PointD Offset { get; }
			public IPortLocationModel Model => Instance;
		}
	}

	/// <summary>A link in a chain of lookups, as handed back by a decorator so it can be removed.</summary>
	public interface IContextLookupChainLink
	{
		/// <summary>An implementation of the type for the item, or null to ask the next link.</summary>
		object Lookup(object item, Type type);
	}

	/// <summary>Adds lookups to the items of a graph.</summary>
	public interface ILookupDecorator
	{
		/// <summary>Whether items of the type can be decorated.</summary>
		bool CanDecorate(Type t);

		/// <summary>Adds a link to the lookup chain of the items of the type.</summary>
		void AddLookup(Type t, IContextLookupChainLink lookup);

		/// <summary>Removes a link added before.</summary>
		void RemoveLookup(Type t, IContextLookupChainLink lookup);
	}

	/// <summary>Shorthands on lookup decorators and lookups.</summary>
	public static class LookupExtensions
	{
		/// <summary>Lets items of TContext answer queries for TResult with the factory's result.</summary>
		/// <param name="decorator">The decorator.</param>
		/// <param name="factory">Gives the implementation for an item.</param>
		/// <param name="decorateNulls">Whether a null result is answered as null instead of being passed on.</param>
		public static IContextLookupChainLink Add<TContext, TResult>(this ILookupDecorator decorator, Func<TContext, TResult> factory, bool decorateNulls = true) where TResult : class
		{
			var link = new FactoryLink(typeof(TContext), typeof(TResult), item => factory((TContext)item), decorateNulls);
			decorator.AddLookup(typeof(TContext), link);
			return link;
		}

		/// <summary>The implementation of T that the item answers, or null.</summary>
		public static T Lookup<T>(this ILookup lookup) where T : class => lookup?.Lookup(typeof(T)) as T;

		/// <summary>A chain link that answers one result type through a factory.</summary>
		internal sealed class FactoryLink : IContextLookupChainLink
		{
			private readonly Type ContextType;
			private readonly Type ResultType;
			private readonly Func<object, object> Factory;
			private readonly bool DecorateNulls;

			public FactoryLink(Type contextType, Type resultType, Func<object, object> factory, bool decorateNulls)
			{
				ContextType = contextType;
				ResultType = resultType;
				Factory = factory;
				DecorateNulls = decorateNulls;
			}

			/// <summary>Whether this link answers queries of the type.</summary>
			public bool Answers(Type type) => type == ResultType;

			/// <summary>Whether a null result ends the search.</summary>
			public bool EndsOnNull => DecorateNulls;

			public object Lookup(object item, Type type)
			{
				if (!ContextType.IsInstanceOfType(item) || type != ResultType)
					return null;
				return Factory(item);
			}
		}
	}

	/// <summary>Event data of an item.</summary>
	public class ItemEventArgs<T> : EventArgs
	{
		/// <summary>Creates the event data.</summary>
		public ItemEventArgs(T item)
		{
			Item = item;
		}

		/// <summary>The item.</summary>
		public T Item { get; }
	}

	/// <summary>Event data of a changed item: the item and its old value.</summary>
	public class ItemChangedEventArgs<TItem, TValue> : ItemEventArgs<TItem>
	{
		/// <summary>Creates the event data.</summary>
		public ItemChangedEventArgs(TItem item, TValue oldValue) : base(item)
		{
			Value = oldValue;
		}

		/// <summary>The value before the change.</summary>
		public TValue Value { get; }
	}

	/// <summary>Event data of an edge.</summary>
	public class EdgeEventArgs : ItemEventArgs<IEdge>
	{
		/// <summary>Creates the event data.</summary>
		public EdgeEventArgs(IEdge edge) : base(edge)
		{
		}
	}

	/// <summary>Event data of a removed edge: also its old ends.</summary>
	public class EdgeRemovedEventArgs : EdgeEventArgs
	{
		/// <summary>Creates the event data.</summary>
		public EdgeRemovedEventArgs(IEdge edge, IPort sourcePort, IPort targetPort) : base(edge)
		{
			SourcePort = sourcePort;
			TargetPort = targetPort;
		}

		/// <summary>The source port the edge had.</summary>
		public IPort SourcePort { get; }

		/// <summary>The target port the edge had.</summary>
		public IPort TargetPort { get; }
	}

	/// <summary>The default size and styles of new nodes (or edges, ports, labels).</summary>
	public class NodeDefaults
	{
		/// <summary>The size of a new node.</summary>
		public SizeD Size { get; set; } = new SizeD(30, 30);

		/// <summary>The style of a new node.</summary>
		public INodeStyle Style { get; set; }

		/// <summary>The defaults of the node labels.</summary>
		public LabelDefaults Labels { get; } = new LabelDefaults();

		/// <summary>The defaults of the node ports.</summary>
		public PortDefaults Ports { get; } = new PortDefaults();
	}

	/// <summary>The default style of new edges.</summary>
	public class EdgeDefaults
	{
		/// <summary>The style of a new edge.</summary>
		public IEdgeStyle Style { get; set; }

		/// <summary>The defaults of the edge labels.</summary>
		public LabelDefaults Labels { get; } = new LabelDefaults();

		/// <summary>The defaults of the edge ports.</summary>
		public PortDefaults Ports { get; } = new PortDefaults();
	}

	/// <summary>The default style and parameter of new labels.</summary>
	public class LabelDefaults
	{
		/// <summary>The style of a new label.</summary>
		public ILabelStyle Style { get; set; }

		/// <summary>The parameter of a new label.</summary>
		public ILabelModelParameter LayoutParameter { get; set; }
	}

	/// <summary>The default style and parameter of new ports.</summary>
	public class PortDefaults
	{
		/// <summary>The style of a new port.</summary>
		public IPortStyle Style { get; set; }

		/// <summary>The parameter of a new port.</summary>
		public IPortLocationModelParameter LocationParameter { get; set; }
	}

	/// <summary>The graph: nodes, edges, ports, bends and labels with their geometry and styles.</summary>
	public interface IGraph : ILookup
	{
		/// <summary>All nodes, in the order of creation.</summary>
		IListEnumerable<INode> Nodes { get; }

		/// <summary>All edges, in the order of creation.</summary>
		IListEnumerable<IEdge> Edges { get; }

		/// <summary>All labels of nodes and edges.</summary>
		IListEnumerable<ILabel> Labels { get; }

		/// <summary>All ports of nodes and edges.</summary>
		IListEnumerable<IPort> Ports { get; }

		/// <summary>All bends of all edges.</summary>
		IListEnumerable<IBend> Bends { get; }

		/// <summary>Defaults for new nodes.</summary>
		NodeDefaults NodeDefaults { get; set; }

		/// <summary>Defaults for new edges.</summary>
		EdgeDefaults EdgeDefaults { get; set; }

		/// <summary>The named mappers of the graph.</summary>
		IMapperRegistry MapperRegistry { get; set; }

		/// <summary>Creates a node with bounds, style and tag.</summary>
		INode CreateNode(RectD layout, INodeStyle style, object tag);

		/// <summary>Creates an edge between two ports.</summary>
		IEdge CreateEdge(IPort sourcePort, IPort targetPort, IEdgeStyle style, object tag);

		/// <summary>Adds a port to a node or an edge.</summary>
		IPort AddPort(IPortOwner owner, IPortLocationModelParameter locationParameter, IPortStyle style, object tag);

		/// <summary>Adds a bend to an edge at the index (-1: at the end).</summary>
		IBend AddBend(IEdge edge, PointD location, int index);

		/// <summary>Adds a label to a node or an edge.</summary>
		ILabel AddLabel(ILabelOwner owner, string text, ILabelModelParameter layoutParameter, ILabelStyle style, SizeD? preferredSize, object tag);

		/// <summary>Sets the bounds of a node.</summary>
		void SetNodeLayout(INode node, RectD layout);

		/// <summary>Moves a bend.</summary>
		void SetBendLocation(IBend bend, PointD location);

		/// <summary>Connects an edge to other ports.</summary>
		void SetPorts(IEdge edge, IPort sourcePort, IPort targetPort);

		/// <summary>Sets the style of a node.</summary>
		void SetStyle(INode node, INodeStyle style);

		/// <summary>Sets the style of an edge.</summary>
		void SetStyle(IEdge edge, IEdgeStyle style);

		/// <summary>Sets the style of a label.</summary>
		void SetStyle(ILabel label, ILabelStyle style);

		/// <summary>Sets the style of a port.</summary>
		void SetStyle(IPort port, IPortStyle style);

		/// <summary>Sets the text of a label.</summary>
		void SetLabelText(ILabel label, string text);

		/// <summary>Sets where a label lies.</summary>
		void SetLabelLayoutParameter(ILabel label, ILabelModelParameter layoutParameter);

		/// <summary>Sets the size a label wants.</summary>
		void SetLabelPreferredSize(ILabel label, SizeD preferredSize);

		/// <summary>Removes an item, and what hangs on it (a node's edges, ports and labels).</summary>
		void Remove(IModelItem item);

		/// <summary>Removes every item.</summary>
		void Clear();

		/// <summary>Whether the item belongs to the graph.</summary>
		bool Contains(IModelItem item);

		/// <summary>The edges at a node, an edge (its edge ports) or a port, in both directions.</summary>
		IListEnumerable<IEdge> EdgesAt(IPortOwner owner, AdjacencyTypes type);

		/// <summary>The edges at a port.</summary>
		IListEnumerable<IEdge> EdgesAt(IPort port, AdjacencyTypes type);

		/// <summary>Raised after a node's tag changed; the event data holds the old tag.</summary>
		event EventHandler<ItemChangedEventArgs<INode, object>> NodeTagChanged;

		/// <summary>Raised after a node was created.</summary>
		event EventHandler<ItemEventArgs<INode>> NodeCreated;

		/// <summary>Raised after a node was removed.</summary>
		event EventHandler<ItemEventArgs<INode>> NodeRemoved;

		/// <summary>Raised after an edge was created.</summary>
		event EventHandler<ItemEventArgs<IEdge>> EdgeCreated;

		/// <summary>Raised after an edge was removed.</summary>
		event EventHandler<EdgeRemovedEventArgs> EdgeRemoved;

		/// <summary>Raised after the graph changed in any way.</summary>
		event EventHandler GraphChanged;
	}

	/// <summary>Which edges at an item count.</summary>
	[Flags]
	public enum AdjacencyTypes
	{
		/// <summary>No edges.</summary>
		None = 0,

		/// <summary>Edges that end at the item.</summary>
		Incoming = 1,

		/// <summary>Edges that start at the item.</summary>
		Outgoing = 2,

		/// <summary>Both.</summary>
		All = 3
	}

	/// <summary>The default graph implementation: keeps every item and its geometry in memory.</summary>
	public class DefaultGraph : IGraph, ILookupDecorator
	{
		private readonly ItemList<INode> nodes = new ItemList<INode>();
		private readonly ItemList<IEdge> edges = new ItemList<IEdge>();
		private readonly Dictionary<Type, List<IContextLookupChainLink>> lookupChains = new Dictionary<Type, List<IContextLookupChainLink>>();

		/// <summary>Creates an empty graph.</summary>
		public DefaultGraph()
		{
		}

		/// <inheritdoc />
		public IListEnumerable<INode> Nodes => nodes;

		/// <inheritdoc />
		public IListEnumerable<IEdge> Edges => edges;

		/// <inheritdoc />
		public IListEnumerable<ILabel> Labels => new ItemList<ILabel>(nodes.SelectMany(n => n.Labels).Concat(edges.SelectMany(e => e.Labels)));

		/// <inheritdoc />
		public IListEnumerable<IPort> Ports => new ItemList<IPort>(nodes.SelectMany(n => n.Ports).Concat(edges.SelectMany(e => e.Ports)));

		/// <inheritdoc />
		public IListEnumerable<IBend> Bends => new ItemList<IBend>(edges.SelectMany(e => e.Bends));

		/// <inheritdoc />
		public NodeDefaults NodeDefaults { get; set; } = new NodeDefaults();

		/// <inheritdoc />
		public EdgeDefaults EdgeDefaults { get; set; } = new EdgeDefaults();

		/// <inheritdoc />
		public IMapperRegistry MapperRegistry { get; set; } = new MapperRegistry();

		/// <summary>Whether changes are recorded for undo.</summary>
		public bool UndoEngineEnabled
		{
			get => UndoEngine != null;
			set
			{
				if (value && UndoEngine == null)
					UndoEngine = new UndoEngine();
				else if (!value)
					UndoEngine = null;
			}
		}

		/// <summary>The undo engine, while undo is on.</summary>
		public UndoEngine UndoEngine { get; private set; }

		/// <inheritdoc />
		public event EventHandler<ItemChangedEventArgs<INode, object>> NodeTagChanged;

		/// <inheritdoc />
		public event EventHandler<ItemEventArgs<INode>> NodeCreated;

		/// <inheritdoc />
		public event EventHandler<ItemEventArgs<INode>> NodeRemoved;

		/// <inheritdoc />
		public event EventHandler<ItemEventArgs<IEdge>> EdgeCreated;

		/// <inheritdoc />
		public event EventHandler<EdgeRemovedEventArgs> EdgeRemoved;

		/// <inheritdoc />
		public event EventHandler GraphChanged;

		/// <inheritdoc />
		public INode CreateNode(RectD layout, INodeStyle style, object tag)
		{
			var node = new GraphNode(this, layout, style ?? NodeDefaults.Style, tag);
			nodes.Add(node);
			NodeCreated?.Invoke(this, new ItemEventArgs<INode>(node));
			OnChanged();
			return node;
		}

		/// <inheritdoc />
		public IEdge CreateEdge(IPort sourcePort, IPort targetPort, IEdgeStyle style, object tag)
		{
			if (sourcePort == null) throw new ArgumentNullException(nameof(sourcePort));
			if (targetPort == null) throw new ArgumentNullException(nameof(targetPort));
			var edge = new GraphEdge(this, sourcePort, targetPort, style ?? EdgeDefaults.Style, tag);
			edges.Add(edge);
			EdgeCreated?.Invoke(this, new ItemEventArgs<IEdge>(edge));
			OnChanged();
			return edge;
		}

		/// <inheritdoc />
		public IPort AddPort(IPortOwner owner, IPortLocationModelParameter locationParameter, IPortStyle style, object tag)
		{
			var port = new GraphPort(this, owner, locationParameter ?? FreeNodePortLocationModel.NodeCenterAnchored, style, tag);
			((OwnerItem)owner).PortList.Add(port);
			OnChanged();
			return port;
		}

		/// <inheritdoc />
		public IBend AddBend(IEdge edge, PointD location, int index)
		{
			var e = (GraphEdge)edge;
			var bend = new GraphBend(this, edge, location);
			if (index < 0 || index > e.BendList.Count)
				e.BendList.Add(bend);
			else
				e.BendList.Insert(index, bend);
			OnChanged();
			return bend;
		}

		/// <inheritdoc />
		public ILabel AddLabel(ILabelOwner owner, string text, ILabelModelParameter layoutParameter, ILabelStyle style, SizeD? preferredSize, object tag)
		{
			var parameter = layoutParameter
				?? (owner is INode ? NodeDefaults.Labels.LayoutParameter : EdgeDefaults.Labels.LayoutParameter)
				?? (owner is INode ? InteriorLabelModel.Center : new EdgePathLabelModel().CreateRatioParameter(0.5, EdgeSides.OnEdge));
			var labelStyle = style ?? (owner is INode ? NodeDefaults.Labels.Style : EdgeDefaults.Labels.Style);
			var label = new GraphLabel(this, owner, text, parameter, labelStyle as LabelStyleBase, tag);
			label.PreferredSizeValue = preferredSize ?? label.ComputePreferredSize();
			((OwnerItem)owner).LabelList.Add(label);
			OnChanged();
			return label;
		}

		/// <inheritdoc />
		public void SetNodeLayout(INode node, RectD layout)
		{
			((GraphNode)node).Bounds = layout;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetBendLocation(IBend bend, PointD location)
		{
			((GraphBend)bend).Point = location;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetPorts(IEdge edge, IPort sourcePort, IPort targetPort)
		{
			var e = (GraphEdge)edge;
			e.SourcePort = sourcePort;
			e.TargetPort = targetPort;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetStyle(INode node, INodeStyle style)
		{
			((GraphNode)node).Style = style;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetStyle(IEdge edge, IEdgeStyle style)
		{
			((GraphEdge)edge).Style = style;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetStyle(ILabel label, ILabelStyle style)
		{
			((GraphLabel)label).Style = style as LabelStyleBase;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetStyle(IPort port, IPortStyle style)
		{
			((GraphPort)port).Style = style;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetLabelText(ILabel label, string text)
		{
			((GraphLabel)label).Text = text;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetLabelLayoutParameter(ILabel label, ILabelModelParameter layoutParameter)
		{
			((GraphLabel)label).LayoutParameter = layoutParameter;
			OnChanged();
		}

		/// <inheritdoc />
		public void SetLabelPreferredSize(ILabel label, SizeD preferredSize)
		{
			((GraphLabel)label).PreferredSizeValue = preferredSize;
			OnChanged();
		}

		/// <inheritdoc />
		public void Remove(IModelItem item)
		{
			switch (item)
			{
				case INode node:
					if (!nodes.Contains(node)) return;
					foreach (var edge in EdgesAt(node, AdjacencyTypes.All).ToArray())
						Remove(edge);
					nodes.Remove(node);
					NodeRemoved?.Invoke(this, new ItemEventArgs<INode>(node));
					break;
				case IEdge edge:
					if (!edges.Contains(edge)) return;
					foreach (var other in EdgesAt(edge, AdjacencyTypes.All).ToArray())
						Remove(other);
					edges.Remove(edge);
					EdgeRemoved?.Invoke(this, new EdgeRemovedEventArgs(edge, edge.SourcePort, edge.TargetPort));
					break;
				case IBend bend:
					((GraphEdge)bend.Owner).BendList.Remove(bend);
					break;
				case ILabel label:
					((OwnerItem)label.Owner).LabelList.Remove(label);
					break;
				case IPort port:
					foreach (var edge in EdgesAt(port, AdjacencyTypes.All).ToArray())
						Remove(edge);
					((OwnerItem)port.Owner).PortList.Remove(port);
					break;
				default:
					return;
			}
			OnChanged();
		}

		/// <summary>Removes every item.</summary>
		public void Clear()
		{
			foreach (var edge in edges.ToArray())
				Remove(edge);
			foreach (var node in nodes.ToArray())
				Remove(node);
		}

		/// <inheritdoc />
		public bool Contains(IModelItem item)
		{
			switch (item)
			{
				case INode node: return nodes.Contains(node);
				case IEdge edge: return edges.Contains(edge);
				case IBend bend: return Contains(bend.Owner) && bend.Owner.Bends.Contains(bend);
				case ILabel label: return Contains(label.Owner) && label.Owner.Labels.Contains(label);
				case IPort port: return Contains(port.Owner) && port.Owner.Ports.Contains(port);
				default: return false;
			}
		}

		/// <inheritdoc />
		public IListEnumerable<IEdge> EdgesAt(IPortOwner owner, AdjacencyTypes type)
		{
			return new ItemList<IEdge>(edges.Where(e =>
				((type & AdjacencyTypes.Outgoing) != 0 && e.SourcePort?.Owner == owner)
				|| ((type & AdjacencyTypes.Incoming) != 0 && e.TargetPort?.Owner == owner)));
		}

		/// <inheritdoc />
		public IListEnumerable<IEdge> EdgesAt(IPort port, AdjacencyTypes type)
		{
			return new ItemList<IEdge>(edges.Where(e =>
				((type & AdjacencyTypes.Outgoing) != 0 && e.SourcePort == port)
				|| ((type & AdjacencyTypes.Incoming) != 0 && e.TargetPort == port)));
		}

		/// <summary>Sets a node's tag and raises <see cref="NodeTagChanged"/>.</summary>
		internal void OnNodeTagChanged(INode node, object oldTag)
		{
			NodeTagChanged?.Invoke(this, new ItemChangedEventArgs<INode, object>(node, oldTag));
		}

		private void OnChanged()
		{
			GraphChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <inheritdoc />
		public virtual object Lookup(Type type)
		{
			if (type.IsInstanceOfType(this))
				return this;
			if (type == typeof(GraphDecorator))
				return new GraphDecorator(this);
			if (type == typeof(UndoEngine))
				return UndoEngine;
			return null;
		}

		/// <inheritdoc />
		bool ILookupDecorator.CanDecorate(Type t) => typeof(IModelItem).IsAssignableFrom(t) || t == typeof(IGraph);

		/// <inheritdoc />
		void ILookupDecorator.AddLookup(Type t, IContextLookupChainLink lookup)
		{
			if (!lookupChains.TryGetValue(t, out var chain))
				lookupChains[t] = chain = new List<IContextLookupChainLink>();
			chain.Add(lookup);
		}

		/// <inheritdoc />
		void ILookupDecorator.RemoveLookup(Type t, IContextLookupChainLink lookup)
		{
			if (lookup != null && lookupChains.TryGetValue(t, out var chain))
				chain.Remove(lookup);
		}

		/// <summary>
		/// Asks the decorations of the item's kind, the last added first; then the item's style;
		/// then the item itself.
		/// </summary>
		internal object LookupItem(IModelItem item, Type type, Func<object> fallback)
		{
			foreach (var pair in lookupChains)
			{
				if (!pair.Key.IsInstanceOfType(item))
					continue;
				for (int i = pair.Value.Count - 1; i >= 0; i--)
				{
					var link = pair.Value[i];
					var result = link.Lookup(item, type);
					if (result != null)
						return result;
					if (link is LookupExtensions.FactoryLink f && f.Answers(type) && f.EndsOnNull)
						return null;
				}
			}
			var own = fallback?.Invoke();
			if (own != null)
				return own;
			return type.IsInstanceOfType(item) ? item : null;
		}

		/// <summary>A list of graph items.</summary>
		internal sealed class ItemList<T> : IListEnumerable<T>
		{
			private readonly List<T> items;

			public ItemList()
			{
				items = new List<T>();
			}

			public ItemList(IEnumerable<T> content)
			{
				items = new List<T>(content);
			}

			public int Count => items.Count;

			public T this[int index] => items[index];

			public void Add(T item) => items.Add(item);

			public void Insert(int index, T item) => items.Insert(index, item);

			public bool Remove(T item) => items.Remove(item);

			public bool Contains(T item) => items.Contains(item);

			public int IndexOf(T item) => items.IndexOf(item);

			public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

			IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
		}

		/// <summary>Common part of the graph's items.</summary>
		internal abstract class Item : IModelItem
		{
			protected Item(DefaultGraph graph, object tag)
			{
				Graph = graph;
				TagValue = tag;
			}

			public DefaultGraph Graph { get; }

			protected object TagValue;

			public virtual object Tag
			{
				get => TagValue;
				set => TagValue = value;
			}

			protected abstract object StyleLookup(Type type);

			public object Lookup(Type type) => Graph.LookupItem(this, type, () => StyleLookup(type));
		}

		/// <summary>An item that has ports and labels.</summary>
		internal abstract class OwnerItem : Item, IPortOwner, ILabelOwner
		{
			protected OwnerItem(DefaultGraph graph, object tag) : base(graph, tag)
			{
			}

			public ItemList<IPort> PortList { get; } = new ItemList<IPort>();

			public ItemList<ILabel> LabelList { get; } = new ItemList<ILabel>();

			public IListEnumerable<IPort> Ports => PortList;

			public IListEnumerable<ILabel> Labels => LabelList;
		}

		/// <summary>A node of the graph.</summary>
		internal sealed class GraphNode : OwnerItem, INode, IRectangle
		{
			public GraphNode(DefaultGraph graph, RectD bounds, INodeStyle style, object tag) : base(graph, tag)
			{
				Bounds = bounds;
				Style = style;
			}

			public RectD Bounds;

			public IRectangle Layout => this;

			public INodeStyle Style { get; set; }

			public override object Tag
			{
				get => TagValue;
				set
				{
					var old = TagValue;
					TagValue = value;
					Graph.OnNodeTagChanged(this, old);
				}
			}

			double IPoint.X => Bounds.X;

			double IPoint.Y => Bounds.Y;

			double ISize.Width => Bounds.Width;

			double ISize.Height => Bounds.Height;

			protected override object StyleLookup(Type type) => Style?.Renderer?.GetContext(this, Style)?.Lookup(type);

			public override string ToString() => "Node " + Bounds;
		}

		/// <summary>An edge of the graph.</summary>
		internal sealed class GraphEdge : OwnerItem, IEdge
		{
			public GraphEdge(DefaultGraph graph, IPort source, IPort target, IEdgeStyle style, object tag) : base(graph, tag)
			{
				SourcePort = source;
				TargetPort = target;
				Style = style;
			}

			public IPort SourcePort { get; set; }

			public IPort TargetPort { get; set; }

			public ItemList<IBend> BendList { get; } = new ItemList<IBend>();

			public IListEnumerable<IBend> Bends => BendList;

			public IEdgeStyle Style { get; set; }

			protected override object StyleLookup(Type type) => Style?.Renderer?.GetContext(this, Style)?.Lookup(type);
		}

		/// <summary>A port of the graph.</summary>
		internal sealed class GraphPort : Item, IPort
		{
			public GraphPort(DefaultGraph graph, IPortOwner owner, IPortLocationModelParameter parameter, IPortStyle style, object tag) : base(graph, tag)
			{
				Owner = owner;
				LocationParameter = parameter;
				Style = style;
			}

			public IPortOwner Owner { get; }

			public IPortLocationModelParameter LocationParameter { get; set; }

			public IPortStyle Style { get; set; }

			protected override object StyleLookup(Type type) => null;
		}

		/// <summary>A bend of the graph.</summary>
		internal sealed class GraphBend : Item, IBend, IPoint
		{
			public GraphBend(DefaultGraph graph, IEdge owner, PointD location) : base(graph, null)
			{
				Owner = owner;
				Point = location;
			}

			public PointD Point;

			public IEdge Owner { get; }

			public IPoint Location => this;

			double IPoint.X => Point.X;

			double IPoint.Y => Point.Y;

			protected override object StyleLookup(Type type) => null;
		}

		/// <summary>A label of the graph.</summary>
		internal sealed class GraphLabel : Item, ILabel
		{
			public GraphLabel(DefaultGraph graph, ILabelOwner owner, string text, ILabelModelParameter parameter, LabelStyleBase style, object tag) : base(graph, tag)
			{
				Owner = owner;
				Text = text;
				LayoutParameter = parameter;
				Style = style;
			}

			public ILabelOwner Owner { get; }

			public string Text { get; set; }

			public ILabelModelParameter LayoutParameter { get; set; }

			public LabelStyleBase Style { get; set; }

			public SizeD PreferredSizeValue;

			public SizeD PreferredSize => PreferredSizeValue;

			public IOrientedRectangle Layout => LayoutParameter?.Model?.GetGeometry(this, LayoutParameter)
				?? new OrientedRectangle(RectD.FromCenter(PointD.Origin, PreferredSize));

			/// <summary>The size the style asks for, or an estimate from the text.</summary>
			public SizeD ComputePreferredSize()
			{
				if (Style?.Renderer != null)
				{
					var size = Style.Renderer.GetPreferredSize(this, Style);
					if (!size.IsEmpty)
						return size;
				}
				return new SizeD(Math.Max(1, (Text ?? "").Length) * 7 + 4, 18);
			}

			protected override object StyleLookup(Type type) => Style?.Renderer?.GetContext(this, Style)?.Lookup(type);
		}
	}

	/// <summary>Shorthands on the graph and its items.</summary>
	public static class GraphExtensions
	{
		/// <summary>Creates a node with the default size at the origin.</summary>
		public static INode CreateNode(this IGraph graph) => graph.CreateNode(new RectD(PointD.Origin, graph.NodeDefaults.Size), null, null);

		/// <summary>Creates a node with bounds.</summary>
		public static INode CreateNode(this IGraph graph, RectD layout) => graph.CreateNode(layout, null, null);

		/// <summary>Creates a node with bounds and style.</summary>
		public static INode CreateNode(this IGraph graph, RectD layout, INodeStyle style) => graph.CreateNode(layout, style, null);

		/// <summary>Creates a node of the default size centred on the point.</summary>
		public static INode CreateNode(this IGraph graph, PointD center) => graph.CreateNode(RectD.FromCenter(center, graph.NodeDefaults.Size), null, null);

		/// <summary>Creates a node of the default size centred on the point, with style and tag.</summary>
		public static INode CreateNode(this IGraph graph, PointD center, INodeStyle style, object tag) => graph.CreateNode(RectD.FromCenter(center, graph.NodeDefaults.Size), style, tag);

		/// <summary>Creates an edge between two nodes, each at a new port in its centre.</summary>
		public static IEdge CreateEdge(this IGraph graph, INode source, INode target, IEdgeStyle style = null, object tag = null)
		{
			var sourcePort = graph.AddPort(source, FreeNodePortLocationModel.NodeCenterAnchored, null, null);
			var targetPort = graph.AddPort(target, FreeNodePortLocationModel.NodeCenterAnchored, null, null);
			return graph.CreateEdge(sourcePort, targetPort, style, tag);
		}

		/// <summary>Creates an edge between two ports.</summary>
		public static IEdge CreateEdge(this IGraph graph, IPort sourcePort, IPort targetPort) => graph.CreateEdge(sourcePort, targetPort, null, null);

		/// <summary>Creates an edge between two ports with a style.</summary>
		public static IEdge CreateEdge(this IGraph graph, IPort sourcePort, IPort targetPort, IEdgeStyle style) => graph.CreateEdge(sourcePort, targetPort, style, null);

		/// <summary>Adds a port at the owner's centre.</summary>
		public static IPort AddPort(this IGraph graph, IPortOwner owner) => graph.AddPort(owner, FreeNodePortLocationModel.NodeCenterAnchored, null, null);

		/// <summary>Adds a bend at the end of the edge's bends.</summary>
		public static IBend AddBend(this IGraph graph, IEdge edge, PointD location) => graph.AddBend(edge, location, -1);

		/// <summary>Adds a label with the defaults.</summary>
		public static ILabel AddLabel(this IGraph graph, ILabelOwner owner, string text) => graph.AddLabel(owner, text, null, null, null, null);

		/// <summary>Adds a label at a parameter.</summary>
		public static ILabel AddLabel(this IGraph graph, ILabelOwner owner, string text, ILabelModelParameter layoutParameter) => graph.AddLabel(owner, text, layoutParameter, null, null, null);

		/// <summary>Adds a label at a parameter with a style.</summary>
		public static ILabel AddLabel(this IGraph graph, ILabelOwner owner, string text, ILabelModelParameter layoutParameter, ILabelStyle style) => graph.AddLabel(owner, text, layoutParameter, style, null, null);

		/// <summary>Adds a label at a parameter with a style, a size and a tag.</summary>
		public static ILabel AddLabel(this IGraph graph, ILabelOwner owner, string text, ILabelModelParameter layoutParameter, ILabelStyle style, SizeD preferredSize, object tag) => graph.AddLabel(owner, text, layoutParameter, style, (SizeD?)preferredSize, tag);

		/// <summary>The parameter of the label.</summary>
		public static ILabelModelParameter GetLabelModelParameter(this IGraph graph, ILabel label) => label.LayoutParameter;

		/// <summary>Sets where the label lies.</summary>
		public static void SetLabelModelParameter(this IGraph graph, ILabel label, ILabelModelParameter parameter) => graph.SetLabelLayoutParameter(label, parameter);

		/// <summary>Removes every bend of the edge.</summary>
		public static void ClearBends(this IGraph graph, IEdge edge)
		{
			foreach (var bend in edge.Bends.ToArray())
				graph.Remove(bend);
		}

		/// <summary>The edges at the item, in both directions.</summary>
		public static IListEnumerable<IEdge> EdgesAt(this IGraph graph, IPortOwner owner) => graph.EdgesAt(owner, AdjacencyTypes.All);

		/// <summary>The edges at the port, in both directions.</summary>
		public static IListEnumerable<IEdge> EdgesAt(this IGraph graph, IPort port) => graph.EdgesAt(port, AdjacencyTypes.All);

		/// <summary>The edges that start at the item.</summary>
		public static IListEnumerable<IEdge> OutEdgesAt(this IGraph graph, IPortOwner owner) => graph.EdgesAt(owner, AdjacencyTypes.Outgoing);

		/// <summary>The edges at the node, in both directions.</summary>
		public static IEnumerable<IEdge> GetEdgesAtNode(this IGraph graph, INode node) => graph.EdgesAt(node, AdjacencyTypes.All);

		/// <summary>The node at the source end of the edge (null when the source is an edge).</summary>
		public static INode GetSourceNode(this IEdge edge) => edge?.SourcePort?.Owner as INode;

		/// <summary>The node at the target end of the edge (null when the target is an edge).</summary>
		public static INode GetTargetNode(this IEdge edge) => edge?.TargetPort?.Owner as INode;

		/// <summary>The port's location in world coordinates.</summary>
		public static PointD GetLocation(this IPort port)
		{
			var parameter = port.LocationParameter;
			return parameter?.Model?.GetLocation(port, parameter) ?? PointD.Origin;
		}

		/// <summary>The oriented bounds of the label.</summary>
		public static IOrientedRectangle GetLayout(this ILabel label) => label.Layout;

		/// <summary>The decorator that adds lookups to the graph's items.</summary>
		public static GraphDecorator GetDecorator(this IGraph graph) => new GraphDecorator(graph);

		/// <summary>Switches the recording of changes for undo on or off.</summary>
		public static void SetUndoEngineEnabled(this IGraph graph, bool enabled)
		{
			if (graph is DefaultGraph g)
				g.UndoEngineEnabled = enabled;
		}

		/// <summary>The undo engine, or null while undo is off.</summary>
		public static UndoEngine GetUndoEngine(this IGraph graph) => graph.Lookup(typeof(UndoEngine)) as UndoEngine;

		/// <summary>The bounds of all nodes, bends and labels.</summary>
		public static RectD GetBounds(this IGraph graph)
		{
			var bounds = RectD.Empty;
			foreach (var node in graph.Nodes)
				bounds = RectD.Add(bounds, node.Layout.ToRectD());
			foreach (var bend in graph.Bends)
				bounds = RectD.Add(bounds, new RectD(bend.Location.X, bend.Location.Y, 0, 0));
			foreach (var label in graph.Labels)
				bounds = RectD.Add(bounds, label.Layout.GetBounds());
			return bounds;
		}
	}

	/// <summary>
	/// Records whether units of work were done and raises the undo events. The stand-in keeps no
	/// undo history: the program uses it only to clear it and to hear of undone units.
	/// </summary>
	public class UndoEngine
	{
		/// <summary>Raised after a unit was undone.</summary>
		public event EventHandler UnitUndone;

		/// <summary>Raised after a unit was redone.</summary>
		public event EventHandler UnitRedone;

		/// <summary>Forgets the history.</summary>
		public void Clear()
		{
		}

		/// <summary>Undoes the last unit (there is none in the stand-in).</summary>
		public void Undo()
		{
			UnitUndone?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Redoes the last undone unit (there is none in the stand-in).</summary>
		public void Redo()
		{
			UnitRedone?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>A map from items to values.</summary>
	public interface IMapper<in K, V>
	{
		/// <summary>The value of the key.</summary>
		V this[K key] { get; set; }
	}

	/// <summary>A map from items to values, kept in a dictionary.</summary>
	public class DictionaryMapper<K, V> : IMapper<K, V>
	{
		private readonly Dictionary<K, V> values = new Dictionary<K, V>();

		/// <summary>The value of the key, or the default.</summary>
		public V this[K key]
		{
			get => key != null && values.TryGetValue(key, out var v) ? v : DefaultValue;
			set => values[key] = value;
		}

		/// <summary>The value of keys that have none.</summary>
		public V DefaultValue { get; set; }
	}

	/// <summary>Named mappers.</summary>
	public interface IMapperRegistry
	{
		/// <summary>The mapper registered under the tag, or null.</summary>
		IMapper<K, V> GetMapper<K, V>(object tag);

		/// <summary>Registers a mapper under a tag.</summary>
		void AddMapper<K, V>(object tag, IMapper<K, V> mapper);

		/// <summary>Removes the mapper under a tag.</summary>
		void RemoveMapper(object tag);
	}

	/// <summary>Named mappers kept in a dictionary.</summary>
	public class MapperRegistry : IMapperRegistry
	{
		private readonly Dictionary<object, object> mappers = new Dictionary<object, object>();

		/// <inheritdoc />
		public IMapper<K, V> GetMapper<K, V>(object tag) => mappers.TryGetValue(tag, out var m) ? m as IMapper<K, V> : null;

		/// <inheritdoc />
		public void AddMapper<K, V>(object tag, IMapper<K, V> mapper) => mappers[tag] = mapper;

		/// <inheritdoc />
		public void RemoveMapper(object tag) => mappers.Remove(tag);
	}

	/// <summary>Shorthands on mapper registries.</summary>
	public static class MapperRegistryExtensions
	{
		/// <summary>Creates a dictionary mapper and registers it under the tag.</summary>
		public static DictionaryMapper<K, V> CreateMapper<K, V>(this IMapperRegistry registry, object tag)
		{
			var mapper = new DictionaryMapper<K, V>();
			registry.AddMapper<K, V>(tag, mapper);
			return mapper;
		}
	}
}
