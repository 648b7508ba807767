// Stand-in for the yFiles graph decorator (namespace yWorks.Graph): the decorator of a graph's
// items, which adds lookups (selection, highlight and focus installers, port candidate providers,
// position handlers, size constraints, handles) to the items of a kind, and the simple node that
// styles draw as a stand-in for another item. Written from the desktop program's calls.
using System;
using System.Collections.Generic;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph.Styles;

namespace yWorks.Graph
{
	/// <summary>Gives the handles of an item (resize handles, bend handles).</summary>
	public interface IHandleProvider
	{
	}

	/// <summary>Adds lookups of one interface to the items of one kind.</summary>
	public class LookupDecorator<TDecoratedType, TInterface> where TDecoratedType : class where TInterface : class
	{
		private readonly ILookupDecorator decorator;

		/// <summary>A decorator that adds its links to the graph's lookup decorator.</summary>
		public LookupDecorator(ILookupDecorator decorator)
		{
			this.decorator = decorator;
		}

		/// <summary>Whether the graph can be decorated.</summary>
		public bool CanDecorate => decorator != null;

		private IContextLookupChainLink Add(Func<TDecoratedType, TInterface> factory, bool decorateNulls)
		{
			if (decorator == null)
				return null;
			return decorator.Add<TDecoratedType, TInterface>(factory, decorateNulls);
		}

		/// <summary>Every item answers with the implementation.</summary>
		public IContextLookupChainLink SetImplementation(TInterface implementation) => Add(item => implementation, true);

		/// <summary>The items that match answer with the implementation.</summary>
		public IContextLookupChainLink SetImplementation(Predicate<TDecoratedType> predicate, TInterface implementation) =>
			Add(item => predicate(item) ? implementation : null, false);

		/// <summary>Every item answers with the factory's result for it.</summary>
		public IContextLookupChainLink SetFactory(Func<TDecoratedType, TInterface> factory) => Add(factory, true);

		/// <summary>The items that match answer with the factory's result.</summary>
		public IContextLookupChainLink SetFactory(Predicate<TDecoratedType> predicate, Func<TDecoratedType, TInterface> factory) =>
			Add(item => predicate(item) ? factory(item) : null, false);

		/// <summary>Every item (or those that match) answers with nothing.</summary>
		public IContextLookupChainLink HideImplementation(Predicate<TDecoratedType> predicate = null) =>
			predicate == null ? Add(item => null, true) : Add(item => null, true);

		/// <summary>Every item answers with the wrapper's result around the implementation it had before.</summary>
		public IContextLookupChainLink SetImplementationWrapper(Func<TDecoratedType, TInterface, TInterface> wrapper)
		{
			if (decorator == null)
				return null;
			var link = new WrapperLink(wrapper);
			decorator.AddLookup(typeof(TDecoratedType), link);
			return link;
		}

		/// <summary>A link that wraps what the item answers without it.</summary>
		private sealed class WrapperLink : IContextLookupChainLink
		{
			private readonly Func<TDecoratedType, TInterface, TInterface> wrapper;
			private bool busy;

			public WrapperLink(Func<TDecoratedType, TInterface, TInterface> wrapper)
			{
				this.wrapper = wrapper;
			}

			public object Lookup(object item, Type type)
			{
				if (busy || type != typeof(TInterface) || item is not TDecoratedType decorated || item is not ILookup lookup)
					return null;
				busy = true;
				try
				{
					var inner = lookup.Lookup(type) as TInterface;
					if (inner == null && type == typeof(IPositionHandler) && item is INode node)
						inner = new NodePositionHandler(node) as TInterface;
					return wrapper(decorated, inner);
				}
				finally
				{
					busy = false;
				}
			}
		}
	}

	/// <summary>The decorations of nodes.</summary>
	public class NodeDecorator
	{
		internal NodeDecorator(ILookupDecorator decorator)
		{
			SelectionDecorator = new LookupDecorator<INode, ISelectionIndicatorInstaller>(decorator);
			HighlightDecorator = new LookupDecorator<INode, IHighlightIndicatorInstaller>(decorator);
			FocusIndicatorDecorator = new LookupDecorator<INode, IFocusIndicatorInstaller>(decorator);
			PortCandidateProviderDecorator = new LookupDecorator<INode, IPortCandidateProvider>(decorator);
			PositionHandlerDecorator = new LookupDecorator<INode, IPositionHandler>(decorator);
			SizeConstraintProviderDecorator = new LookupDecorator<INode, NodeSizeConstraintProvider>(decorator);
			HandleProviderDecorator = new LookupDecorator<INode, IHandleProvider>(decorator);
		}

		/// <summary>How selected nodes are drawn.</summary>
		public LookupDecorator<INode, ISelectionIndicatorInstaller> SelectionDecorator { get; }

		/// <summary>How highlighted nodes are drawn.</summary>
		public LookupDecorator<INode, IHighlightIndicatorInstaller> HighlightDecorator { get; }

		/// <summary>How the focused node is drawn.</summary>
		public LookupDecorator<INode, IFocusIndicatorInstaller> FocusIndicatorDecorator { get; }

		/// <summary>Where edges connect to nodes.</summary>
		public LookupDecorator<INode, IPortCandidateProvider> PortCandidateProviderDecorator { get; }

		/// <summary>How nodes move when dragged.</summary>
		public LookupDecorator<INode, IPositionHandler> PositionHandlerDecorator { get; }

		/// <summary>The size limits of nodes.</summary>
		public LookupDecorator<INode, NodeSizeConstraintProvider> SizeConstraintProviderDecorator { get; }

		/// <summary>The handles of nodes.</summary>
		public LookupDecorator<INode, IHandleProvider> HandleProviderDecorator { get; }
	}

	/// <summary>The decorations of edges.</summary>
	public class EdgeDecorator
	{
		internal EdgeDecorator(ILookupDecorator decorator)
		{
			SelectionDecorator = new LookupDecorator<IEdge, ISelectionIndicatorInstaller>(decorator);
			HighlightDecorator = new LookupDecorator<IEdge, IHighlightIndicatorInstaller>(decorator);
			FocusIndicatorDecorator = new LookupDecorator<IEdge, IFocusIndicatorInstaller>(decorator);
			HandleProviderDecorator = new LookupDecorator<IEdge, IHandleProvider>(decorator);
		}

		/// <summary>How selected edges are drawn.</summary>
		public LookupDecorator<IEdge, ISelectionIndicatorInstaller> SelectionDecorator { get; }

		/// <summary>How highlighted edges are drawn.</summary>
		public LookupDecorator<IEdge, IHighlightIndicatorInstaller> HighlightDecorator { get; }

		/// <summary>How the focused edge is drawn.</summary>
		public LookupDecorator<IEdge, IFocusIndicatorInstaller> FocusIndicatorDecorator { get; }

		/// <summary>The handles of edges.</summary>
		public LookupDecorator<IEdge, IHandleProvider> HandleProviderDecorator { get; }
	}

	/// <summary>The decorations of labels.</summary>
	public class LabelDecorator
	{
		internal LabelDecorator(ILookupDecorator decorator)
		{
			SelectionDecorator = new LookupDecorator<ILabel, ISelectionIndicatorInstaller>(decorator);
			HighlightDecorator = new LookupDecorator<ILabel, IHighlightIndicatorInstaller>(decorator);
			FocusIndicatorDecorator = new LookupDecorator<ILabel, IFocusIndicatorInstaller>(decorator);
		}

		/// <summary>How selected labels are drawn.</summary>
		public LookupDecorator<ILabel, ISelectionIndicatorInstaller> SelectionDecorator { get; }

		/// <summary>How highlighted labels are drawn.</summary>
		public LookupDecorator<ILabel, IHighlightIndicatorInstaller> HighlightDecorator { get; }

		/// <summary>How the focused label is drawn.</summary>
		public LookupDecorator<ILabel, IFocusIndicatorInstaller> FocusIndicatorDecorator { get; }
	}

	/// <summary>The decorations of a graph's items, by kind.</summary>
	public class GraphDecorator
	{
		/// <summary>The decorator of the graph (through its lookup decorator).</summary>
		public GraphDecorator(IGraph graph)
		{
			var decorator = graph?.Lookup(typeof(ILookupDecorator)) as ILookupDecorator;
			NodeDecorator = new NodeDecorator(decorator);
			EdgeDecorator = new EdgeDecorator(decorator);
			LabelDecorator = new LabelDecorator(decorator);
		}

		/// <summary>The decorations of nodes.</summary>
		public NodeDecorator NodeDecorator { get; }

		/// <summary>The decorations of edges.</summary>
		public EdgeDecorator EdgeDecorator { get; }

		/// <summary>The decorations of labels.</summary>
		public LabelDecorator LabelDecorator { get; }
	}

	/// <summary>A node outside of any graph, as styles draw it for another item.</summary>
	public class SimpleNode : INode
	{
		/// <summary>The bounds.</summary>
		public IRectangle Layout { get; set; } = new MutableRectangle(0, 0, 0, 0);

		/// <summary>The style.</summary>
		public INodeStyle Style { get; set; }

		/// <inheritdoc />
		public object Tag { get; set; }

		/// <summary>The ports.</summary>
		public IListEnumerable<IPort> Ports { get; set; } = new DefaultGraph.ItemList<IPort>();

		/// <summary>The labels.</summary>
		public IListEnumerable<ILabel> Labels { get; set; } = new DefaultGraph.ItemList<ILabel>();

		/// <inheritdoc />
		public object Lookup(Type type) => type.IsInstanceOfType(this) ? this : Style?.Renderer?.GetContext(this, Style)?.Lookup(type);
	}
}

namespace yWorks.Geometry
{
	/// <summary>A rectangle whose location and size can be changed.</summary>
	public class MutableRectangle : IMutableRectangle
	{
		/// <summary>A rectangle of the bounds.</summary>
		public MutableRectangle(double x, double y, double width, double height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		/// <summary>A rectangle of the bounds.</summary>
		public MutableRectangle(RectD bounds) : this(bounds.X, bounds.Y, bounds.Width, bounds.Height)
		{
		}

		/// <inheritdoc />
		public double X { get; set; }

		/// <inheritdoc />
		public double Y { get; set; }

		/// <inheritdoc />
		public double Width { get; set; }

		/// <inheritdoc />
		public double Height { get; set; }

		/// <inheritdoc />
		public void Reshape(RectD rectangle)
		{
			X = rectangle.X;
			Y = rectangle.Y;
			Width = rectangle.Width;
			Height = rectangle.Height;
		}
	}
}
