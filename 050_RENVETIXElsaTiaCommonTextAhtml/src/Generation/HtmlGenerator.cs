/*
 * Builds an HTML document in an AngleSharp DOM as elements are opened and closed in strict nesting
 * order. A stack holds the open elements: StartElement pushes after closing open descendants of
 * the parent, EndElement pops down to a given element, and every write first closes open children
 * of its target. Elements with an id get sequential numbers, with BODY fixed at 0. Marker
 * containers combine these ids with their running text length to place each Marker. SaveHtml
 * closes everything still open and serializes the document as UTF-8 without a byte order mark.
 */
using RENVETIX.ElsaTia.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using AngleSharp.Dom;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using AngleSharp.Text;
using AhtmlUtilities = RENVETIX.ElsaTia.Common.Text.Ahtml.Internal.Utilities;
using CommentNodeEx = AngleSharp.Dom.IComment;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;
using TextNodeEx = AngleSharp.Dom.IText;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class HtmlGenerator
	{
		/// <summary>
		/// Root element created in the constructor; the Html property refuses it once disposed.
		/// </summary>
		readonly private Html _Html;
		/// <summary>
		/// All output nodes are created in this document, and SaveHtml serializes it.
		/// </summary>
		readonly protected IHtmlDocument Document;

		/// <summary>
		/// Defaults to an empty title and the whitespace-preserving style sheet.
		/// </summary>
		public HtmlGenerator() : this(string.Empty, true)
		{
		}

		public HtmlGenerator(string title) : this(title, true)
		{
		}

		/// <summary>
		/// Open elements, innermost on top; each entry is a descendant of the ones below it, so
		/// closing one pops everything above it.
		/// </summary>
		readonly private Stack<Element> ElementStack = new Stack<Element>();

		/// <summary>
		/// Starts at 1 because BODY takes 0, and AddMarker reads a LastChildId of 0 as no child
		/// yet.
		/// </summary>
		int NextId = 1;
		/// <summary>
		/// Set when a parentless element is started; a second root is then rejected.
		/// </summary>
		private bool HasRootElement;

		/// <summary>
		/// The head is added first and the two http-equiv metas come before the title and style. A
		/// null title skips AddTitle here, and Head.DisposeOverride later supplies an empty one.
		/// </summary>
		protected HtmlGenerator(string title, bool addPreserveSpacesStyle)
		{
			Document = AhtmlUtilities.CreateDocument();
			_Html = new Html(this, Document.DocumentElement);

			var head = Html.AddHead();
			head.AddMetaHttpEquiv("Content-Type".NlsNeutral(), "text/html; charset=utf-8".NlsNeutral());
			head.AddMetaHttpEquiv("Content-Style-Type".NlsNeutral(), "text/css".NlsNeutral());

			if (title != null)
			{
				head.AddTitle(title);
			}

			if (addPreserveSpacesStyle)
			{
				// The body rule sets white-space: pre-wrap, so spaces and line breaks in text are
				// kept while lines still wrap. The table rule sets fixed layout, word wrapping and
				// collapsed borders.
				using (var style = head.AddStyle())
				{
					style.AddSelector("body".NlsNeutral(), new CssStyle("white-space".NlsNeutral(), "pre-wrap".NlsNeutral()));
					style.AddSelector("table".NlsNeutral(), new CssStyle("table-layout".NlsNeutral(), "fixed".NlsNeutral()), new CssStyle("word-wrap".NlsNeutral(), "break-word".NlsNeutral()), new CssStyle("border-collapse".NlsNeutral(), "collapse".NlsNeutral()));
				}
			}
		}

		/// <summary>
		/// Usable until EndHtmlDefinition disposes the root, which SaveHtml triggers.
		/// </summary>
		public Html Html
		{
			get
			{
				if (_Html.IsDisposed)
				{
					throw new InvalidOperationException("The HTML element is not available after the HTML definition has completed.".NlsNeutral());
				}

				return _Html;
			}
		}

		public Head Head
		{
			get
			{
				if (Html.Head == null)
				{
					throw new InvalidOperationException("The HEAD element is missing.".NlsNeutral());
				}

				if (Html.Head.IsDisposed)
				{
					throw new InvalidOperationException("The HEAD element is not available after a BODY element has been added or the HTML definition has completed.".NlsNeutral());
				}

				return Html.Head;
			}
		}

		/// <summary>
		/// The getter has a side effect: the first read adds BODY, which needs HEAD to be present
		/// already.
		/// </summary>
		public Body Body
		{
			get
			{
				if (Html.Body == null)
				{
					Html.AddBody();
				}

				if (Html.Body.IsDisposed)
				{
					throw new InvalidOperationException("The BODY element is not available after the HTML definition has completed.".NlsNeutral());
				}

				return Html.Body;
			}
		}

		/// <summary>
		/// Called last by StartElement. A marker-container parent records the new child's id, which
		/// AddMarker uses for later markers. Any markers already in the parent's list are moved to
		/// (new id, -1), and the list is cleared. A child without an id passes -1, which becomes
		/// LastChildId; AddMarker only tests for 0.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The HTML parser doesn't assign null to elements in the DOM")]
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		[SuppressMessage("Microsoft.Usage", "CA2219:DoNotRaiseExceptionsInExceptionClauses")]
		protected internal virtual void ElementAdded(Element element, Element parent, int id)
		{
			// Set the LastChildId on the parent
			// This is used to add MarkerOverlayElements before the correct element.
			var container = parent as IMarkerContainerInternal;

			if (container != null)
			{
				container.LastChildId = id;

				var markers = container.Markers;

				if (markers != null)
				{
					foreach (var marker in markers)
					{
						marker.Location = new HtmlLocation(id, (ElementLocation)(-1));
					}

					container.Markers = null;
				}
			}
		}

		/// <summary>
		/// Called for each popped element. Dropping the list means markers added to a closed
		/// container are never relocated by a later child.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults")]
		protected internal virtual void ElementClosed(Element element)
		{
			// We no longer need to keep track of Markers for this element.
			var container = element as IMarkerContainerInternal;

			if (container != null)
			{
				container.Markers = null;
			}
		}

		/// <summary>
		/// Hook for derived generators; it receives the text as passed in, before normalization.
		/// </summary>
		protected internal virtual void TextAdded(Element element, string text)
		{
		}

		/// <summary>
		/// The location depends on what the container holds so far. Example: a span with id 5
		/// holding "abc" and no children gives (5, 3). After a child with id 7 it gives (7, -2).
		/// The next child added, say id 8, rewrites every marker still in the list to (8, -1).
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The documentElement is always assigned when the element is constructed")]
		protected internal virtual Marker AddMarker(Element element)
		{
			if (element.IsDisposed)
			{
				throw new ArgumentException(string.Format("The <{0}> element has been closed and a new markers cannot be added to it.".NlsNeutral(), element.Name));
			}

			var marker = new Marker();

			var container = element as IMarkerContainerInternal;

			if (container != null)
			{
				if (container.LastChildId != 0 /* unassigned */)
				{
					marker.Location = new HtmlLocation(container.LastChildId, (ElementLocation)(-2));
				}
				else
				{
					marker.Location = new HtmlLocation(container.Id, container.TextLength);
				}

				if (container.Markers == null)
				{
					container.Markers = new List<Marker>();
				}

				container.Markers.Add(marker);
			}
			else
			{
				throw new NotImplementedException();
			}

			return marker;
		}

		/// <summary>
		/// Calling it again does nothing once the root is disposed. It disposes the root, then pops
		/// whatever is still on the stack, innermost first, so each of those gets ElementClosed.
		/// </summary>
		protected void EndHtmlDefinition()
		{
			if (!_Html.IsDisposed)
			{
				_Html.Dispose();

				while (ElementStack.Count != 0)
				{
					EndElement(ElementStack.Peek());
				}
			}
		}

		/// <summary>
		/// After this, the Html property throws, so no more content can be defined. The writer
		/// leaves output open and writes UTF-8 without a byte order mark.
		/// </summary>
		public virtual void SaveHtml(Stream output)
		{
			Contract.RequiresNotNull(output, "output");

			EndHtmlDefinition();

			using (TextWriter writer = new StreamWriter(output, new UTF8Encoding(false), 1024, true))
			{
				Document.ToHtml(writer, HtmlMarkupFormatter.Instance);
			}
		}

		/// <summary>
		/// With a parent, anything open above that parent is closed first, so starting an element
		/// ends the previous open sibling. Without a parent, it must be the first element ever
		/// started.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The documentElement is always assigned when the element is constructed")]
		internal void StartElement(Element element, Element parent)
		{
			Contract.RequiresNotNull(element, "element");

			if (parent != null)
			{
				EnsureChildrenClosed(parent);
			}
			else
			{
				if (HasRootElement || ElementStack.Count != 0)
				{
					throw new ArgumentException("The root element has already been added".NlsNeutral());
				}

				HasRootElement = true;
			}

			// An element without a DOM node gets one created by tag name and appended to the node
			// of the stack top. After EnsureChildrenClosed, that top is the parent.
			if (element.DocumentElement == null)
			{
				element.DocumentElement = Document.CreateElement(element.Name);

				ElementStack.Peek().DocumentElement.AppendChild(element.DocumentElement);
			}

			ElementStack.Push(element);

			int id = -1; // The id is negative if absent.

			var elementWithId = element as IElementWithIdInternal;

			if (elementWithId != null)
			{
				// The ID element codes the location of visible elements (elements without text).
				// There is a special case for the BODY element, which has ID 0.

				if (elementWithId is Body)
				{
					id = 0;
				}
				else
				{
					// The first element with an id gets 1, the next 2, and so on; numbers are
					// never reused.
					id = NextId++;
				}

				elementWithId.Id = id;

				// The invariant culture keeps the attribute as plain digits regardless of locale.
				element.DocumentElement.SetAttribute(AttributeNames.Id, id.ToString(System.Globalization.CultureInfo.InvariantCulture));
			}

			// When the new element is put into the parent element, side effects might happen that depend on location.
			// This is used to add MarkerOverlay elements between existing elements.
			// ElementAdded is the last thing to do before returning in order to avoid interference with the normal code path.
			ElementAdded(element, parent, id);
		}

		/// <summary>
		/// Pops until the given element has been removed, clearing each DOM reference and raising
		/// ElementClosed, so ending an outer element also ends all open inner ones. If the element
		/// is not on the stack, everything is popped before the ArgumentException.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "The documentElement is always assigned when the element is constructed")]
		internal void EndElement(Element element)
		{
			Element elementOnTop;

			do
			{
				if (ElementStack.Count == 0)
				{
					throw new ArgumentException("Element not found on element stack.".NlsNeutral());
				}

				elementOnTop = ElementStack.Pop();
				// With DocumentElement null, later writes to this element fail their contract
				// check.
				elementOnTop.DocumentElement = null;

				ElementClosed(elementOnTop);
			}
			while (elementOnTop != element);
		}

		/// <summary>
		/// Pops every element above the target and reports whether any were popped; WriteText uses
		/// this result. It throws if the target is disposed, or if it is not on the stack, in which
		/// case the stack ends up empty.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The documentElement is always assigned when the element is constructed")]
		private bool EnsureChildrenClosed(Element element)
		{
			if (element.IsDisposed)
			{
				throw new ArgumentException(string.Format("The <{0}> element has been closed and a new attributes or elements cannot be added to it.".NlsNeutral(), element.Name));
			}

			var containsChildElements = false;

			for (; ; )
			{
				if (ElementStack.Count == 0)
				{
					throw new ArgumentException("Parent element not found on element stack.".NlsNeutral());
				}

				var elementOnTop = ElementStack.Peek();

				if (elementOnTop == element)
				{
					return containsChildElements;
				}

				ElementStack.Pop();
				elementOnTop.DocumentElement = null;

				ElementClosed(elementOnTop);

				containsChildElements = true;
			}
		}

		/// <summary>
		/// Because open children are closed first, setting an attribute on a parent after starting
		/// a child ends that child.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "DocumentElement <= Element <= Contract.RequiresNotNull")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "DocumentElement <= Element <= Contract.RequiresNotNull")]
		internal void WriteAttributeString(Element element, string name, string value)
		{
			Contract.RequiresNotNull(element, "element");
			Contract.RequiresNotNull(element.DocumentElement, "DocumentElement");
			Contract.RequiresNotEmptyOrWhiteSpace(name, "name");

			EnsureChildrenClosed(element);

			element.DocumentElement.SetAttribute(name, value);
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "DocumentElement <= Element <= Contract.RequiresNotNull")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "DocumentElement <= Element <= Contract.RequiresNotNull")]
		internal void WriteComment(Element element, string text)
		{
			Contract.RequiresNotNull(element, "element");
			Contract.RequiresNotNull(element.DocumentElement, "DocumentElement");

			EnsureChildrenClosed(element);

			var comment = Document.CreateComment(text);
			element.DocumentElement.AppendChild(comment);
		}

		/// <summary>
		/// With replaceLineBreaks, each break becomes a LineBreak element and each line becomes
		/// text. In an IInlineElementContainer each non-empty line is wrapped in a Span; elsewhere
		/// lines are written directly. Example for "a\nb" in a paragraph: Span(a), LineBreak,
		/// Span(b). Text without breaks yields no ranges and falls through to one direct write.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "DocumentElement <= Element <= Contract.RequiresNotNull")]
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "DocumentElement <= Element <= Contract.RequiresNotNull")]
		internal void WriteText(Element element, string text, bool replaceLineBreaks, bool autoComplyWithAhtml2)
		{
			Contract.RequiresNotNull(element, "element");
			Contract.RequiresNotNull(element.DocumentElement, "DocumentElement");

			var containsChildElements = EnsureChildrenClosed(element);

			// Only children still open on the stack count here; children already ended do not
			// trigger this.
			if (containsChildElements)
			{
				throw new InvalidOperationException(string.Format("The element '{0}' cannot contain both text and other elements".NlsNeutral(), element.Name));
			}

			if (text == null)
			{
				return;
			}

			if (replaceLineBreaks)
			{
				var emptyLinePending = false;
				var anyIterations = false;

				foreach (var lineRange in BreakLinesInternal(text, false))
				{
					anyIterations = true;

					if (lineRange.Length == -1)
					{
						using (new LineBreak(element))
						{
						}

						emptyLinePending = true;
					}
					else
					{
						var line = text.Substring(lineRange.Start, lineRange.Length);

						if (element is IInlineElementContainer)
						{
							// CSharpInspection:Begin
							// Reason: We don't want individual <span> elements. We want a container for all available styles and markers.
							if (line.Length != 0)
							{
								using (var span = new Span(element))
								{
									span.AddText(line, false);
								}

								emptyLinePending = false;
							}
							// CSharpInspection:End
						}
						else
						{
							WriteText(element, line);

							emptyLinePending = false;
						}
					}
				}

				// When the text ends with a break, such as "a\n", the last item was a LineBreak
				// with no text after it, so a Span holding one space follows.
				if (emptyLinePending && autoComplyWithAhtml2 && element is IInlineElementContainer)
				{
					// Firefox and IE drops trailing LineBreaks in content, even an empty string.

					// CSharpInspection:Begin
					// Reason: AHTML2 compliance
					using (var span = new Span(element))
					{
						span.AddText(" ".NlsNeutral(), false);
					}
					// CSharpInspection:End
				}

				// Returning here keeps the whole text from being written a second time below.
				if (anyIterations)
				{
					return;
				}
			}

			WriteText(element, text);
		}

		/// <summary>
		/// The text is stored in composed form (NFC), so TextLength counts composed characters: "e"
		/// followed by a combining acute accent adds 1, not 2.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "element.DocumentElement is assigned by caller (WriteText).")]
		private void WriteText(Element element, string text)
		{
			string normalized;

			try
			{
				normalized = text.Normalize(NormalizationForm.FormC);
			}
			catch (Exception)
			{
				// Mono doesn't support the .NET4 Normalize method - so we must fallback.
				// That fallback can't perfectly handle the last character however.
				// Commonly used in overlap.
				if (char.IsHighSurrogate(text.LastOrDefault()))
				{
					normalized = (text.Remove(text.Length - 1) + "|".NlsNeutral()).Normalize(NormalizationForm.FormC);
				}
				else
				{
					throw;
				}
			}

			var textNode = Document.CreateTextNode(normalized);
			element.DocumentElement.AppendChild(textNode);

			var container = element as IMarkerContainerInternal;

			if (container != null)
			{
				// AddMarker uses this running length as the offset for a marker placed after this
				// text.
				container.TextLength += normalized.Length;
			}

			TextAdded(element, text);
		}

		/// <summary>
		/// Unlike the internal call from WriteText, text without breaks comes back as one whole
		/// range. An empty string yields nothing.
		/// </summary>
		public static IEnumerable<Range> BreakLines(string text)
		{
			return BreakLinesInternal(text, true);
		}

		/// <summary>
		/// Yields each line's range, then a range of length -1 at the line's start marking the
		/// break. Example: "ab\r\ncd" gives (0,2), (0,-1), (4,2). Consecutive breaks yield a
		/// zero-length line, and text ending in a break has no final range.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The 'we_dont_want_it' value is a .NET Framework limitation")]
		private static IEnumerable<Range> BreakLinesInternal(string text, bool iterateTextWithoutLines)
		{
			var start = 0;
			var hadLines = false;
			var we_dont_want_it = text; // https://connect.microsoft.com/VisualStudio/feedback/details/621411/code-contracts-readme-html-c-users-public-documents-microsoft-research-contracts-tools-cccheck-userguide-html-c-users-public-documents-microsoft-research-contracts-tools-textdocs-userguide-html#submit-feedback

			for (var i = 0; i < we_dont_want_it.Length; i++)
			{
				var ch = we_dont_want_it[i];

				if (IsLineBreak(ch))
				{
					int length = (i - start);

					if (length > 0)
					{
						yield return RangeExtensions.RangeWithLength(start, length);
					}
					else
					{
						// Create an empty line
						// This is replaced by a <br> or a <span>&nbsp; </span> on the receiving end.
						yield return RangeExtensions.RangeWithLength(start, 0);
					}

					hadLines = true;

					yield return RangeExtensions.RangeWithLength(start, -1);

					// Only CR followed by LF is merged; LF followed by CR counts as two breaks.
					if (ch == '\r' && i + 1 < we_dont_want_it.Length && we_dont_want_it[i + 1] == '\n')
					{
						i++;
					}

					// Move beyond the current line.
					start = i + 1;
				}
			}

			// For WriteText, text with no breaks yields nothing, so it becomes a single text node
			// rather than a Span.
			if (!iterateTextWithoutLines && !hadLines)
			{
				yield break;
			}

			if (start < we_dont_want_it.Length)
			{
				int length = we_dont_want_it.Length - start;
				yield return RangeExtensions.RangeWithLength(start, length);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private static bool IsLineBreak(char ch)
		{
			return ch == '\n' || ch == '\r' || ch == 0x2028; // Line separator char
		}
	}

}
