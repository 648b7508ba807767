// Stand-in for the document tree of the word-processing library (Aspose.Words): Node,
// CompositeNode, NodeCollection, the visitor and the node importer. The tree lives in memory; the
// stand-in's readers and writers (OpenXml for .docx, HtmlAgilityPack for HTML, PDFsharp for PDF)
// fill it and write it out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Aspose.Words
{
	/// <summary>A node of the document tree.</summary>
	public abstract class Node
	{
		internal Node PreviousNode;
		internal Node NextNode;

		/// <summary>Creates a node that belongs to the document.</summary>
		protected Node(DocumentBase doc)
		{
			Document = doc;
		}

		/// <summary>The document the node belongs to.</summary>
		public DocumentBase Document { get; internal set; }

		/// <summary>The node's kind.</summary>
		public abstract NodeType NodeType { get; }

		/// <summary>The parent, or null when the node is not in the tree.</summary>
		public CompositeNode ParentNode { get; internal set; }

		/// <summary>The node before this one under the same parent.</summary>
		public Node PreviousSibling => PreviousNode;

		/// <summary>The node after this one under the same parent.</summary>
		public Node NextSibling => NextNode;

		/// <summary>Whether the node can hold children.</summary>
		public virtual bool IsComposite => false;

		/// <summary>The node's text with its control characters (paragraph ends as "\r", cell ends as "\a").</summary>
		public virtual string GetText() => string.Empty;

		/// <summary>The node's content in the format; only <see cref="SaveFormat.Text"/> is written.</summary>
		public string ToString(SaveFormat saveFormat)
		{
			if (saveFormat != SaveFormat.Text)
				throw new NotSupportedException("The word-processing stand-in writes single nodes as plain text only.");
			return Internal.TextWriter.NodeText(this);
		}

		/// <summary>Takes the node out of the tree.</summary>
		public void Remove()
		{
			ParentNode?.RemoveChild(this);
		}

		/// <summary>The nearest ancestor of the kind, or null.</summary>
		public CompositeNode GetAncestor(NodeType ancestorType)
		{
			for (var parent = ParentNode; parent != null; parent = parent.ParentNode)
			{
				if (ancestorType == NodeType.Any || parent.NodeType == ancestorType)
					return parent;
			}
			return null;
		}

		/// <summary>The nearest ancestor of the class, or null.</summary>
		public CompositeNode GetAncestor(Type ancestorType)
		{
			for (var parent = ParentNode; parent != null; parent = parent.ParentNode)
			{
				if (ancestorType.IsInstanceOfType(parent))
					return parent;
			}
			return null;
		}

		/// <summary>A copy of the node (with its children when deep).</summary>
		public Node Clone(bool isCloneChildren)
		{
			var clone = (Node)MemberwiseClone();
			clone.ParentNode = null;
			clone.PreviousNode = null;
			clone.NextNode = null;
			clone.CloneState(this);
			if (clone is CompositeNode composite)
			{
				composite.ResetChildren();
				if (isCloneChildren)
				{
					foreach (var child in ((CompositeNode)this).Children)
						composite.AppendChild(child.Clone(true));
				}
			}
			return clone;
		}

		/// <summary>Gives a fresh clone its own copies of the formatting objects.</summary>
		internal virtual void CloneState(Node source)
		{
		}

		/// <summary>Sets the document of the node and its descendants.</summary>
		internal void SetDocument(DocumentBase doc)
		{
			Document = doc;
			if (this is CompositeNode composite)
			{
				foreach (var child in composite.Children)
					child.SetDocument(doc);
			}
		}

		/// <summary>Lets the visitor visit the node.</summary>
		public abstract bool Accept(DocumentVisitor visitor);

		internal void Touch()
		{
			if (Document != null)
				Document.Version++;
		}
	}

	/// <summary>A node that holds other nodes.</summary>
	public abstract class CompositeNode : Node, IEnumerable<Node>
	{
		internal List<Node> Children = new List<Node>();

		/// <summary>Creates a node that belongs to the document.</summary>
		protected CompositeNode(DocumentBase doc) : base(doc)
		{
		}

		/// <inheritdoc/>
		public override bool IsComposite => true;

		internal void ResetChildren() => Children = new List<Node>();

		/// <summary>The direct children.</summary>
		public NodeCollection ChildNodes => new NodeCollection(this, NodeType.Any, false);

		/// <summary>Whether there are children.</summary>
		public bool HasChildNodes => Children.Count > 0;

		/// <summary>The first child, or null.</summary>
		public Node FirstChild => Children.Count > 0 ? Children[0] : null;

		/// <summary>The last child, or null.</summary>
		public Node LastChild => Children.Count > 0 ? Children[Children.Count - 1] : null;

		/// <summary>The children (or all descendants when deep) of the kind, as a live collection.</summary>
		public NodeCollection GetChildNodes(NodeType nodeType, bool isDeep) => new NodeCollection(this, nodeType, isDeep);

		/// <summary>The first child (or descendant when deep) of the kind at the index.</summary>
		public Node GetChild(NodeType nodeType, int index, bool isDeep) => GetChildNodes(nodeType, isDeep)[index];

		/// <summary>The text of the children.</summary>
		public override string GetText()
		{
			var text = new StringBuilder();
			foreach (var child in Children)
				text.Append(child.GetText());
			return text.ToString();
		}

		/// <summary>Position of the child, or -1.</summary>
		public int IndexOf(Node child) => Children.IndexOf(child);

		/// <summary>Adds the node as the last child.</summary>
		public Node AppendChild(Node newChild) => InsertAt(Children.Count, newChild);

		/// <summary>Adds the node as the first child.</summary>
		public Node PrependChild(Node newChild) => InsertAt(0, newChild);

		/// <summary>Adds the node before the reference child (at the end when it is null).</summary>
		public Node InsertBefore(Node newChild, Node refChild)
		{
			int index = refChild == null ? Children.Count : Children.IndexOf(refChild);
			if (index < 0)
				throw new ArgumentException("The reference node is not a child of this node.");
			return InsertAt(index, newChild);
		}

		/// <summary>Adds the node after the reference child (at the start when it is null).</summary>
		public Node InsertAfter(Node newChild, Node refChild)
		{
			int index = refChild == null ? 0 : Children.IndexOf(refChild) + 1;
			if (index < 0 || (refChild != null && index == 0))
				throw new ArgumentException("The reference node is not a child of this node.");
			return InsertAt(index, newChild);
		}

		private Node InsertAt(int index, Node newChild)
		{
			if (newChild == null)
				throw new ArgumentNullException(nameof(newChild));
			if (newChild.ParentNode != null)
			{
				if (newChild.ParentNode == this && Children.IndexOf(newChild) < index)
					index--;
				newChild.ParentNode.RemoveChild(newChild);
			}
			if (newChild.Document != Document)
				newChild.SetDocument(Document);
			Children.Insert(index, newChild);
			newChild.ParentNode = this;
			newChild.PreviousNode = index > 0 ? Children[index - 1] : null;
			newChild.NextNode = index + 1 < Children.Count ? Children[index + 1] : null;
			if (newChild.PreviousNode != null)
				newChild.PreviousNode.NextNode = newChild;
			if (newChild.NextNode != null)
				newChild.NextNode.PreviousNode = newChild;
			Touch();
			return newChild;
		}

		/// <summary>Removes the child.</summary>
		public Node RemoveChild(Node oldChild)
		{
			int index = Children.IndexOf(oldChild);
			if (index < 0)
				throw new ArgumentException("The node is not a child of this node.");
			Children.RemoveAt(index);
			if (oldChild.PreviousNode != null)
				oldChild.PreviousNode.NextNode = oldChild.NextNode;
			if (oldChild.NextNode != null)
				oldChild.NextNode.PreviousNode = oldChild.PreviousNode;
			oldChild.PreviousNode = null;
			oldChild.NextNode = null;
			oldChild.ParentNode = null;
			Touch();
			return oldChild;
		}

		/// <summary>Removes every child.</summary>
		public void RemoveAllChildren()
		{
			foreach (var child in Children.ToList())
				RemoveChild(child);
		}

		/// <summary>Visits the children in order; false when the visitor stopped.</summary>
		internal bool AcceptChildren(DocumentVisitor visitor)
		{
			foreach (var child in Children.ToList())
			{
				if (!child.Accept(visitor))
					return false;
			}
			return true;
		}

		/// <summary>Visits the node's start, its children and its end.</summary>
		internal bool AcceptComposite(DocumentVisitor visitor, Func<VisitorAction> start, Func<VisitorAction> end)
		{
			var action = start();
			if (action == VisitorAction.Stop)
				return false;
			if (action == VisitorAction.Continue && !AcceptChildren(visitor))
				return false;
			return end() != VisitorAction.Stop;
		}

		/// <summary>Descendants in document order.</summary>
		internal IEnumerable<Node> Descendants()
		{
			foreach (var child in Children)
			{
				yield return child;
				if (child is CompositeNode composite)
				{
					foreach (var descendant in composite.Descendants())
						yield return descendant;
				}
			}
		}

		/// <inheritdoc/>
		public IEnumerator<Node> GetEnumerator() => Children.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>
	/// The children or descendants of a node, of one kind. The collection is live: it follows changes of
	/// the tree.
	/// </summary>
	public class NodeCollection : IEnumerable<Node>
	{
		private readonly CompositeNode Container;
		private readonly NodeType Type;
		private readonly bool Deep;
		private List<Node> Cache;
		private int CacheVersion = -1;

		internal NodeCollection(CompositeNode container, NodeType type, bool deep)
		{
			Container = container;
			Type = type;
			Deep = deep;
		}

		internal List<Node> Items
		{
			get
			{
				int version = Container.Document?.Version ?? 0;
				if (Cache == null || CacheVersion != version || Container.Document == null)
				{
					var source = Deep ? Container.Descendants() : Container.Children;
					Cache = source.Where(n => Type == NodeType.Any || n.NodeType == Type).ToList();
					CacheVersion = version;
				}
				return Cache;
			}
		}

		/// <summary>Number of nodes.</summary>
		public int Count => Items.Count;

		/// <summary>The node at the index (negative counts from the end).</summary>
		public Node this[int index]
		{
			get
			{
				var items = Items;
				if (index < 0)
					index += items.Count;
				return index >= 0 && index < items.Count ? items[index] : null;
			}
		}

		/// <summary>Position of the node, or -1.</summary>
		public int IndexOf(Node node) => Items.IndexOf(node);

		/// <summary>Whether the node is in the collection.</summary>
		public bool Contains(Node node) => Items.Contains(node);

		/// <summary>Adds the node at the end of the container.</summary>
		public void Add(Node node) => Container.AppendChild(node);

		/// <summary>Removes the node from the tree.</summary>
		public void Remove(Node node) => node.Remove();

		/// <summary>Removes the node at the index from the tree.</summary>
		public void RemoveAt(int index) => this[index]?.Remove();

		/// <summary>Removes every node of the collection from the tree.</summary>
		public void Clear()
		{
			foreach (var node in Items.ToList())
				node.Remove();
		}

		/// <summary>A copy of the nodes.</summary>
		public Node[] ToArray() => Items.ToArray();

		/// <inheritdoc/>
		public IEnumerator<Node> GetEnumerator() => Items.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A typed view of a node collection.</summary>
	public class NodeCollection<T> : IEnumerable<T> where T : Node
	{
		private readonly NodeCollection Inner;

		internal NodeCollection(CompositeNode container, NodeType type)
		{
			Inner = new NodeCollection(container, type, false);
		}

		/// <summary>Number of nodes.</summary>
		public int Count => Inner.Count;

		/// <summary>The node at the index (negative counts from the end).</summary>
		public T this[int index] => (T)Inner[index];

		/// <summary>Position of the node, or -1.</summary>
		public int IndexOf(T node) => Inner.IndexOf(node);

		/// <summary>Adds the node at the end of the container.</summary>
		public void Add(T node) => Inner.Add(node);

		/// <summary>Removes every node of the collection from the tree.</summary>
		public void Clear() => Inner.Clear();

		/// <summary>A copy of the nodes.</summary>
		public T[] ToArray() => Inner.ToArray().Cast<T>().ToArray();

		/// <summary>The same nodes as an untyped collection, as callers that take any node collection use them.</summary>
		public static implicit operator NodeCollection(NodeCollection<T> collection) => collection?.Inner;

		/// <inheritdoc/>
		public IEnumerator<T> GetEnumerator() => Inner.Cast<T>().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>Visits the nodes of a document; override the methods of the nodes of interest.</summary>
	public abstract class DocumentVisitor
	{
		public virtual VisitorAction VisitDocumentStart(Document doc) => VisitorAction.Continue;
		public virtual VisitorAction VisitDocumentEnd(Document doc) => VisitorAction.Continue;
		public virtual VisitorAction VisitSectionStart(Section section) => VisitorAction.Continue;
		public virtual VisitorAction VisitSectionEnd(Section section) => VisitorAction.Continue;
		public virtual VisitorAction VisitBodyStart(Body body) => VisitorAction.Continue;
		public virtual VisitorAction VisitBodyEnd(Body body) => VisitorAction.Continue;
		public virtual VisitorAction VisitHeaderFooterStart(HeaderFooter headerFooter) => VisitorAction.Continue;
		public virtual VisitorAction VisitHeaderFooterEnd(HeaderFooter headerFooter) => VisitorAction.Continue;
		public virtual VisitorAction VisitParagraphStart(Paragraph paragraph) => VisitorAction.Continue;
		public virtual VisitorAction VisitParagraphEnd(Paragraph paragraph) => VisitorAction.Continue;
		public virtual VisitorAction VisitTableStart(Tables.Table table) => VisitorAction.Continue;
		public virtual VisitorAction VisitTableEnd(Tables.Table table) => VisitorAction.Continue;
		public virtual VisitorAction VisitRowStart(Tables.Row row) => VisitorAction.Continue;
		public virtual VisitorAction VisitRowEnd(Tables.Row row) => VisitorAction.Continue;
		public virtual VisitorAction VisitCellStart(Tables.Cell cell) => VisitorAction.Continue;
		public virtual VisitorAction VisitCellEnd(Tables.Cell cell) => VisitorAction.Continue;
		public virtual VisitorAction VisitRun(Run run) => VisitorAction.Continue;
		public virtual VisitorAction VisitShapeStart(Drawing.Shape shape) => VisitorAction.Continue;
		public virtual VisitorAction VisitShapeEnd(Drawing.Shape shape) => VisitorAction.Continue;
		public virtual VisitorAction VisitCommentStart(Comment comment) => VisitorAction.Continue;
		public virtual VisitorAction VisitCommentEnd(Comment comment) => VisitorAction.Continue;
		public virtual VisitorAction VisitCommentRangeStart(CommentRangeStart commentRangeStart) => VisitorAction.Continue;
		public virtual VisitorAction VisitCommentRangeEnd(CommentRangeEnd commentRangeEnd) => VisitorAction.Continue;
		public virtual VisitorAction VisitFieldStart(Fields.FieldStart fieldStart) => VisitorAction.Continue;
		public virtual VisitorAction VisitFieldSeparator(Fields.FieldSeparator fieldSeparator) => VisitorAction.Continue;
		public virtual VisitorAction VisitFieldEnd(Fields.FieldEnd fieldEnd) => VisitorAction.Continue;
		public virtual VisitorAction VisitFormField(Fields.FormField formField) => VisitorAction.Continue;
		public virtual VisitorAction VisitSmartTagStart(Markup.SmartTag smartTag) => VisitorAction.Continue;
		public virtual VisitorAction VisitSmartTagEnd(Markup.SmartTag smartTag) => VisitorAction.Continue;
		public virtual VisitorAction VisitStructuredDocumentTagStart(Markup.StructuredDocumentTag sdt) => VisitorAction.Continue;
		public virtual VisitorAction VisitStructuredDocumentTagEnd(Markup.StructuredDocumentTag sdt) => VisitorAction.Continue;
		public virtual VisitorAction VisitBookmarkStart(BookmarkStart bookmarkStart) => VisitorAction.Continue;
		public virtual VisitorAction VisitBookmarkEnd(BookmarkEnd bookmarkEnd) => VisitorAction.Continue;
	}

	/// <summary>Copies nodes from one document into another.</summary>
	public class NodeImporter
	{
		private readonly DocumentBase Destination;

		/// <summary>An importer from the source into the destination document.</summary>
		public NodeImporter(DocumentBase srcDoc, DocumentBase dstDoc, ImportFormatMode importFormatMode)
		{
			Destination = dstDoc;
			ImportFormatMode = importFormatMode;
		}

		/// <summary>How formatting is kept.</summary>
		public ImportFormatMode ImportFormatMode { get; }

		/// <summary>A copy of the source node that belongs to the destination document (not yet in its tree).</summary>
		public Node ImportNode(Node srcNode, bool isImportChildren)
		{
			var copy = srcNode.Clone(isImportChildren);
			copy.SetDocument(Destination);
			return copy;
		}
	}
}
