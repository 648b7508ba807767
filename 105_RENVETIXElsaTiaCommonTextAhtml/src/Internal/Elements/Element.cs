namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Elements
{
    using AngleSharp.Dom;
    using AngleSharp.Html.Dom;
    using RENVETIX.ElsaTia.Common;
    using DocumentModel;

    using NLog;
    using System.Collections.Generic;
    using System.Linq;
    using System;

    /// <summary>
    /// Represents a HTML element.
    /// </summary>
    internal abstract class Element
    {
        /// <summary>
        /// A value indicating whether the bookmark has already been started.
        /// </summary>
        private bool HasBookmarkBeenStarted;

        /// <summary>
        /// Gets the element ID.
        /// </summary>
        public int Id { get; private set; }

        /// <summary>
        /// Gets the node.
        /// </summary>
        public NodeReference Node { get; private set; }

        /// <summary>
        /// Gets the parent element.
        /// </summary>
        public Element Parent => Node?.Parent?.ElementInstance;

        /// <summary>
        /// Gets the converter instance.
        /// </summary>
        public AhtmlConverter Converter { get; private set; }

        /// <summary>
        /// Gets the collection of properties for this element.
        /// </summary>
        public IPropertyCollection CssProperties { get; private set; }

        /// <summary>
        /// Gets the absolute character style of this element, taking inheritance into account.
        /// </summary>
        public CharacterStyle CharacterStyle { get; private set; }

        /// <summary>
        /// Gets the text direction.
        /// </summary>
        public Direction Direction { get; private set; }

        /// <summary>
        /// Initializes this HTML element instance. This method is always called once before every use of the instance.
        /// Reinitialization methods need not deallocate any memory or destroy any resources that were allocated or created after initialization, and they can be careless about allocations. Destruction will be handled automatically at a later time, when the instance becomes free for recycling or garbage collection, and will not require any additional action from your code.
        /// </summary>
        public virtual void Initialize()
        {
            // Initialize runs on every reuse of a recycled instance, so all per-node state must be
            // reset here.
            Direction = Direction.Unspecified;
            CssProperties = PropertyCollection.FromStyles(Converter.GetStyles(Node.Element));
            HasBookmarkBeenStarted = false;
        }

        /// <summary>
        /// Performs the enter action.
        /// </summary>
        public void Enter()
        {
            CharacterStyle inheritedCharacterStyle;

            // Direction falls back from the element's own value to the parent's, then to
            // unspecified.
            this.Direction = this.GetDirection() ?? this.Parent?.Direction ?? Direction.Unspecified;
            inheritedCharacterStyle = GetInheritedCharacterStyle();
            this.CharacterStyle = this.GetCharacterStyle(inheritedCharacterStyle, inheritedCharacterStyle);

            // Mixed content has its loose text wrapped in SPAN so each text piece becomes its own
            // element with its own style and bookmark.
            if (HasBothElementsAndTexts(Node.Element))
            {
                // Only wrap text nodes of elements with both elements and texts
                WrapTextNodesInSpan(Node.Element);
            }

            // Only the first element with a given ID gets a bookmark; -1 marks "no bookmark" for
            // StartBookmark.
            if (!Converter.IsElementIdUnique(Id))
            {
                // Duplicate ID, so just ignore
                Id = -1;
            }

            EnterOverride();
        }

        /// <summary>
        /// Determines whether this element has both elements and texts as children.
        /// </summary>
        private static bool HasBothElementsAndTexts(IHtmlElement element)
        {
            var hasElements = false;
            var hasTexts = false;
            var nodes = element.ChildNodes;
            var length = nodes.Length;

            for (var i = 0; i < length; i++)
            {
                var node = nodes[i];
                var nodeType = node.NodeType;

                if (!hasElements)
                {
                    hasElements = nodeType == NodeType.Element;
                }

                if (!hasTexts)
                {
                    hasTexts = nodeType == NodeType.Text;
                }

                if (hasElements && hasTexts)
                {
                    return true;
                }
            }

            return hasElements && hasTexts;
        }

        /// <summary>
        /// Wraps text nodes in SPAN elements.
        /// </summary>
        private static void WrapTextNodesInSpan(IHtmlElement element)
        {
            var nodes = element.ChildNodes;
            var length = nodes.Length;

            // Replacing a text node with a span keeps the child count the same, so the cached
            // length and index stay valid.
            for (var i = 0; i < length; i++)
            {
                var text = nodes[i] as IText;

                // Whitespace-only text nodes are left unwrapped.
                if (text != null && !string.IsNullOrWhiteSpace(text.Text))
                {
                    var span = element.Owner.CreateElement(TagNames.Span);
                    element.ReplaceChild(span, text);
                    span.AppendChild(text);
                }
            }
        }

        /// <summary>
        /// Performs the actual enter action.
        /// </summary>
        protected virtual void EnterOverride()
        {
        }

        /// <summary>
        /// Performs the exit action.
        /// </summary>
        public void Exit()
        {
            ExitOverride();
            // EndBookmark runs again after the override; it does nothing if the override already
            // ended the bookmark.
            EndBookmark();
        }

        /// <summary>
        /// Performs the actual exit action.
        /// </summary>
        protected virtual void ExitOverride()
        {
        }

        /// <summary>
        /// Starts the bookmark, if any.
        /// </summary>
        protected void StartBookmark()
        {
            // Several overrides may call StartBookmark on one element; the flag keeps the range
            // started only once.
            if (HasBookmarkBeenStarted)
            {
                return;
            }

            if (Id != -1)
            {
                Converter.StartBookmarkRange(BookmarkId);
                HasBookmarkBeenStarted = true;
            }
        }

        /// <summary>
        /// Ends the bookmark, if any.
        /// </summary>
        protected void EndBookmark()
        {
            if (HasBookmarkBeenStarted)
            {
                Converter.EndBookmarkRange(BookmarkId);
                HasBookmarkBeenStarted = false;
            }
        }

        /// <summary>
        /// Gets the bookmark ID.
        /// </summary>
        /// <returns>The bookmark ID.</returns>
        private int BookmarkId => Node.Text == null ? -Id : Id;

        /// <summary>
        /// Gets the character style for this element, derived from the specified style.
        /// </summary>
        /// <param name="currentStyle">The current style to derive from.</param>
        /// <param name="parentStyle">The style of the containing block.</param>
        /// <returns>The relevant character style from the given style.</returns>
        protected virtual CharacterStyle GetCharacterStyle(CharacterStyle currentStyle, CharacterStyle parentStyle)
        {
            return this.ApplyStyleSheet(currentStyle, parentStyle);
        }

        /// <summary>
        /// Gets the character style that must be inherited by this element.
        /// </summary>
        /// <returns>The inherited character style.</returns>
        protected virtual CharacterStyle GetInheritedCharacterStyle()
        {
            // Assumes a parent exists; only Body, the root, overrides this.
            return Parent.CharacterStyle;
        }

        /// <summary>
        /// Emits the specified text.
        /// </summary>
        /// <param name="txt">The text.</param>
        protected void EmitText(string txt)
        {
            if (string.IsNullOrEmpty(txt))
            {
                return;
            }

            // Text outside any paragraph needs a paragraph to live in, unless it sits inside a
            // table but not inside one of that table's cells.
            if (Converter.DocumentBuilder.CurrentParagraph == null)
            {
                var table = Converter.DocumentBuilder.CurrentTable;
                var row = Converter.DocumentBuilder.CurrentTableRow;
                var cell = Converter.DocumentBuilder.CurrentTableCell;

                // Text belonging to a table or row but no matching cell, such as a caption, is
                // dropped.
                if ((table != null || row != null)
                    && (cell == null || cell.Row.Table != table))
                {
                    /*
                     * From http://www.w3.org/TR/html401/struct/tables.html#edef-TABLE
                     * Although implementations typically leave space for the caption no matter what its alignment, it is possible for the caption to float on either side of the table if you specify a width.
                     * That case (CurrentTableCell == null) is excluded below.
                     */
                    return;
                }

                if (cell != null)
                {
                    // A paragraph opened implicitly inside a cell gets zero spacing so that cell
                    // padding alone sets the gap.
                    var paragraphStyle = Converter.DocumentBuilder.DefaultParagraphStyle ?? ParagraphStyle.Default;
                    paragraphStyle = paragraphStyle.DeriveWithSpacing(Twip.Zero, Twip.Zero);
                    Converter.DocumentBuilder.StartParagraph(paragraphStyle);
                }
            }

            var style = CharacterStyle;
            var language = Node.Element.GetAttribute(AttributeNames.Lang);

            Converter.DocumentBuilder.EmitTextRun(style, txt, language, Direction);
        }

        /// <summary>
        /// Gets the value of the presentational hint.
        /// </summary>
        /// <param name="propertyName">The CSS property name.</param>
        /// <returns>The value of the presentational hint, or <c>null</c> if no such presentational hint is available.</returns>
        public virtual string GetPresentationalHintValue(string propertyName)
        {
            if (propertyName == AngleSharp.Css.PropertyNames.Direction)
            {
                // http://dev.w3.org/html5/spec-preview/dir.html#the-dir-attribute
                return Node.Element.GetAttribute(AttributeNames.Dir);
            }

            return null;
        }

        /// <summary>
        /// Gets the available horizontal space for the container, as a number of twentieths of a point.
        /// </summary>
        /// <returns>The available horizontal space.</returns>
        protected virtual Twip GetContainerAvailableSpace()
        {
            // Walks up until an override such as Body supplies the width; with no parent the
            // result is zero.
            return Parent?.GetContainerAvailableSpace() ?? Twip.Zero;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            return this.Parent?.ToString() + "<" +
                this.Node.Element.TagName +
                " id=" +
                this.Node.Element.Id +
                " >";
        }

        /// <summary>
        /// The elements recycling facility used to recycle the objects deriving from <see cref="Element" />.
        /// </summary>
        public class Recycler
        {
            /// <summary>
            /// The factory methods used to create new element instances.
            /// Its indices are HTML tag IDs.
            /// </summary>
            private static readonly Func<Element>[] ElementFactories = GetTagElementFactories();

            /// <summary>
            /// The recycled elements.
            /// Its indices are HTML tag IDs.
            /// </summary>
            private readonly RecycledElements[] Elements;

            /// <summary>
            /// Initializes a new instance of the <see cref="Recycler" /> class.
            /// </summary>
            public Recycler()
            {
                // One recycle slot group per tag ID, matching the length of the factory table.
                Elements = ElementFactories.Select(_ => new RecycledElements()).ToArray();
            }

            /// <summary>
            /// Gets an <see cref="Element" /> instance from the recycler or creates a new one when there isn't one in the recycler.
            /// </summary>
            /// <param name="node">The node containing the element to create.</param>
            /// <param name="converter">The converter.</param>
            /// <returns>
            /// The element to use.
            /// </returns>
            public Element GetElement(NodeReference node, AhtmlConverter converter)
            {
                var tagIndex = (int)node.HtmlTag;
                // Prefers a recycled instance of the same tag type; otherwise builds a fresh one
                // through the factory.
                var element = Elements[tagIndex].GetElement() ?? ElementFactories[tagIndex]();

                // Links node and element before Initialize, since Initialize reads Node and
                // Converter.
                node.ElementInstance = element;
                element.Node = node;
                element.Id = node.Element.ParseId();
                element.Converter = converter;
                element.Initialize();

                return element;
            }

            /// <summary>
            /// Recycles the specified element.
            /// </summary>
            /// <param name="element">The element that's being recycled.</param>
            public void Recycle(Element element)
            {
                var tagIndex = (int)element.Node.HtmlTag;

                // Detaches the node so the recycled instance holds no DOM reference; the tag index
                // must be read before this.
                element.Node = null;
                Elements[tagIndex].Recycle(element);
            }

            /// <summary>
            /// Gets the factory methods used to create new <see cref="Element" /> instances.
            /// </summary>
            /// <returns>The factory methods.</returns>
            private static Func<Element>[] GetTagElementFactories()
            {
                var factories = new Dictionary<HtmlTag, Func<Element>>
                {
                    { HtmlTag.Unknown, () => new UnknownElement() },
                    { HtmlTag.BODY, () => new Body() },
                    { HtmlTag.DIV, () => new Div() },
                    { HtmlTag.H1, () => new Heading(1) },
                    { HtmlTag.H2, () => new Heading(2) },
                    { HtmlTag.H3, () => new Heading(3) },
                    { HtmlTag.H4, () => new Heading(4) },
                    { HtmlTag.H5, () => new Heading(5) },
                    { HtmlTag.H6, () => new Heading(6) },
                    { HtmlTag.P, () => new Paragraph() },
                    { HtmlTag.OL, () => new OrderedList() },
                    { HtmlTag.UL, () => new UnorderedList() },
                    { HtmlTag.BLOCKQUOTE, () => new BlockQuote() },
                    { HtmlTag.HR, () => new HorizontalLine() },
                    { HtmlTag.PRE, () => new PreFormatted() },
                    { HtmlTag.TABLE, () => new Table() },
                    { HtmlTag.A, () => new Anchor() },
                    { HtmlTag.B, () => new Bold() },
                    { HtmlTag.CODE, () => new Code() },
                    { HtmlTag.EM, () => new Emphasize() },
                    { HtmlTag.I, () => new Italic() },
                    { HtmlTag.Q, () => new Quotation() },
                    { HtmlTag.SPAN, () => new Span() },
                    { HtmlTag.STRONG, () => new Strong() },
                    { HtmlTag.SUB, () => new SubScript() },
                    { HtmlTag.SUP, () => new SuperScript() },
                    { HtmlTag.BR, () => new LineBreak() },
                    { HtmlTag.IMG, () => new Image() },
                    { HtmlTag.U, () => new Underline() },
                    { HtmlTag.S, () => new Strike() },
                    { HtmlTag.STRIKE, () => new Strike() },
                    { HtmlTag.FONT, () => new Font() },
                    { HtmlTag.LI, () => new ListItem() },
                    { HtmlTag.THEAD, () => new TableHeader() },
                    { HtmlTag.TBODY, () => new TableBody() },
                    { HtmlTag.TFOOT, () => new TableFooter() },
                    { HtmlTag.TR, () => new TableRow() },
                    { HtmlTag.TH, () => new TableHeadCell() },
                    { HtmlTag.TD, () => new TableCell() },
                };

                // Table length is the largest tag value plus one; tags without a factory fall back
                // to UnknownElement.
                var result = new Func<Element>[factories.Keys.Select(tag => (int)tag).Max() + 1];

                for (var i = 0; i < result.Length; i++)
                {
                    result[i] = factories.GetValueOrDefault((HtmlTag)i) ?? (() => new UnknownElement());
                }

                return result;
            }

            /// <summary>
            /// Represents the elements that have been previously recycled, but their instances have not been recreated.
            /// </summary>
            private class RecycledElements
            {
                /// <summary>
                /// One of the available recycled elements.
                /// </summary>
                private Element Element1;

                /// <summary>
                /// One of the available recycled elements.
                /// </summary>
                private Element Element2;

                /// <summary>
                /// One of the available recycled elements.
                /// </summary>
                private Element Element3;

                /// <summary>
                /// One of the available recycled elements.
                /// </summary>
                private Element Element4;

                /// <summary>
                /// Gets an <see cref="Element" /> instance.
                /// </summary>
                /// <returns>The element.</returns>
                public Element GetElement()
                {
                    Element result;

                    if (Element1 != null)
                    {
                        result = Element1;
                        Element1 = null;
                    }
                    else if (Element2 != null)
                    {
                        result = Element2;
                        Element2 = null;
                    }
                    else if (Element3 != null)
                    {
                        result = Element3;
                        Element3 = null;
                    }
                    else if (Element4 != null)
                    {
                        result = Element4;
                        Element4 = null;
                    }
                    else
                    {
                        result = null;
                    }

                    return result;
                }

                /// <summary>
                /// Recycles the specified element.
                /// </summary>
                /// <param name="element">The element that's being recycled.</param>
                public void Recycle(Element element)
                {
                    // Holds at most four instances per tag; further recycled elements are not
                    // stored and are left to the garbage collector.
                    if (Element1 == null)
                    {
                        Element1 = element;
                    }
                    else if (Element2 == null)
                    {
                        Element2 = element;
                    }
                    else if (Element3 == null)
                    {
                        Element3 = element;
                    }
                    else if (Element4 == null)
                    {
                        Element4 = element;
                    }
                }
            }
        }
    }
}
