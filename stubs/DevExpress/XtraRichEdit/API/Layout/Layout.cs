// Stand-in for the layout API of the rich-text library (DevExpress.XtraRichEdit.API.Layout): the
// laid-out document (pages, page areas, columns, rows and boxes, each with its bounds and the range
// of text it shows), a visitor of its elements, the page painter and the canvas it paints on. The
// layout is plain: one page holds every paragraph, one row per paragraph, one text box per run, at
// a fixed line height; the painter draws the rows' text on the canvas.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.Xpf.RichEdit;

namespace DevExpress.XtraRichEdit.API.Layout
{
	/// <summary>The kind of a layout element.</summary>
	public enum LayoutType
	{
		/// <summary>A page.</summary>
		Page,
		/// <summary>The text area of a page.</summary>
		PageArea,
		/// <summary>A column.</summary>
		Column,
		/// <summary>A line.</summary>
		Row,
		/// <summary>A box of text.</summary>
		PlainTextBox,
		/// <summary>A character.</summary>
		CharacterBox,
		/// <summary>A table.</summary>
		Table,
		/// <summary>A table row.</summary>
		TableRow,
		/// <summary>A table cell.</summary>
		TableCell,
		/// <summary>Another element.</summary>
		Other,
	}

	/// <summary>What owns a canvas that is painted.</summary>
	public enum CanvasOwnerType
	{
		/// <summary>A page.</summary>
		Page,
		/// <summary>A shape.</summary>
		Shape,
	}

	/// <summary>An element of a document's layout: its kind, bounds and parent.</summary>
	public class LayoutElement
	{
		internal LayoutElement(LayoutType type, Rectangle bounds)
		{
			Type = type;
			Bounds = bounds;
		}

		/// <summary>The kind of the element.</summary>
		public LayoutType Type { get; }

		/// <summary>The bounds, in layout units.</summary>
		public Rectangle Bounds { get; internal set; }

		/// <summary>The element that holds this one, or null.</summary>
		public LayoutElement Parent { get; internal set; }

		internal List<LayoutElement> Children { get; } = new List<LayoutElement>();

		internal T Add<T>(T child) where T : LayoutElement
		{
			child.Parent = this;
			Children.Add(child);
			return child;
		}

		/// <summary>The nearest element of type <typeparamref name="T"/> that holds this one, or null.</summary>
		public T GetParentByType<T>() where T : LayoutElement
		{
			for (var element = Parent; element != null; element = element.Parent)
				if (element is T result)
					return result;
			return null;
		}

		/// <summary>Lets <paramref name="visitor"/> visit this element.</summary>
		public void Accept(LayoutVisitor visitor) => visitor.Visit(this);
	}

	/// <summary>A layout element that shows a range of the document.</summary>
	public class RangedLayoutElementBase : LayoutElement
	{
		internal RangedLayoutElementBase(LayoutType type, Rectangle bounds, FixedRange range) : base(type, bounds) { Range = range; }

		/// <summary>The range of the document that the element shows.</summary>
		public FixedRange Range { get; }
	}

	/// <summary>A layout element that shows a range of the document.</summary>
	public class RangedLayoutElement : RangedLayoutElementBase
	{
		internal RangedLayoutElement(LayoutType type, Rectangle bounds, FixedRange range) : base(type, bounds, range) { }
	}

	/// <summary>A page.</summary>
	public class LayoutPage : RangedLayoutElement
	{
		internal LayoutPage(int index, Rectangle bounds, FixedRange range) : base(LayoutType.Page, bounds, range) { Index = index; }

		/// <summary>The index of the page.</summary>
		public int Index { get; }

		/// <summary>The range of the main text on the page.</summary>
		public FixedRange MainContentRange => Range;

		/// <summary>The text areas.</summary>
		public IReadOnlyList<LayoutPageArea> PageAreas => Children.OfType<LayoutPageArea>().ToList();
	}

	/// <summary>The text area of a page.</summary>
	public class LayoutPageArea : RangedLayoutElement
	{
		internal LayoutPageArea(Rectangle bounds, FixedRange range) : base(LayoutType.PageArea, bounds, range) { }

		/// <summary>The columns.</summary>
		public IReadOnlyList<LayoutColumn> Columns => Children.OfType<LayoutColumn>().ToList();
	}

	/// <summary>A column.</summary>
	public class LayoutColumn : RangedLayoutElement
	{
		internal LayoutColumn(Rectangle bounds, FixedRange range) : base(LayoutType.Column, bounds, range) { }

		/// <summary>The lines.</summary>
		public IReadOnlyList<LayoutRow> Rows => Children.OfType<LayoutRow>().ToList();

		/// <summary>The tables.</summary>
		public IReadOnlyList<LayoutTable> Tables => Children.OfType<LayoutTable>().ToList();
	}

	/// <summary>A line.</summary>
	public class LayoutRow : RangedLayoutElement
	{
		internal LayoutRow(Rectangle bounds, FixedRange range) : base(LayoutType.Row, bounds, range) { }

		/// <summary>The boxes.</summary>
		public IReadOnlyList<Box> Boxes => Children.OfType<Box>().ToList();
	}

	/// <summary>A box of a line.</summary>
	public class Box : RangedLayoutElement
	{
		internal Box(LayoutType type, Rectangle bounds, FixedRange range) : base(type, bounds, range) { }

		/// <summary>Whether the box's text runs right to left.</summary>
		public bool RightToLeft { get; internal set; }
	}

	/// <summary>The kind of a text box.</summary>
	public enum PlainTextBoxKind
	{
		/// <summary>Text.</summary>
		Text,
		/// <summary>A paragraph mark.</summary>
		ParagraphMark,
		/// <summary>A space.</summary>
		Space,
		/// <summary>A tab.</summary>
		TabSpace,
		/// <summary>A line break.</summary>
		LineBreak,
	}

	/// <summary>A box of text of a line.</summary>
	public class PlainTextBox : Box
	{
		internal PlainTextBox(Rectangle bounds, FixedRange range, string text, PlainTextBoxKind kind) : base(LayoutType.PlainTextBox, bounds, range)
		{
			Text = text;
			Kind = kind;
		}

		/// <summary>The text.</summary>
		public string Text { get; }

		/// <summary>The kind of the box.</summary>
		public PlainTextBoxKind Kind { get; }
	}

	/// <summary>The box of one character.</summary>
	public class CharacterBox : Box
	{
		internal CharacterBox(Rectangle bounds, FixedRange range) : base(LayoutType.CharacterBox, bounds, range) { }
	}

	/// <summary>The character boxes of a box.</summary>
	public class CharacterBoxCollection : List<CharacterBox>
	{
	}

	/// <summary>A check box.</summary>
	public class CheckBox : Box { internal CheckBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The mark of a bookmark's start or end.</summary>
	public class BookmarkBox : Box { internal BookmarkBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The mark of a comment's start or end.</summary>
	public class CommentBox : Box { internal CommentBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The highlight of a comment's range.</summary>
	public class CommentHighlightAreaBox : Box { internal CommentHighlightAreaBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The mark of a changed line.</summary>
	public class ChangedLineMarkBox : Box { internal ChangedLineMarkBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The mark of deleted text.</summary>
	public class DeletedTextMarkBox : Box { internal DeletedTextMarkBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The highlight of a field.</summary>
	public class FieldHighlightAreaBox : Box { internal FieldHighlightAreaBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The anchor of a floating object.</summary>
	public class FloatingObjectAnchorBox : Box { internal FloatingObjectAnchorBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The underline of hidden text.</summary>
	public class HiddenTextUnderlineBox : Box { internal HiddenTextUnderlineBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A highlighted area.</summary>
	public class HighlightAreaBox : Box { internal HighlightAreaBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A drawing object in a line.</summary>
	public class InlineDrawingObjectBox : Box { internal InlineDrawingObjectBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A picture in a line.</summary>
	public class InlinePictureBox : InlineDrawingObjectBox { internal InlinePictureBox(Rectangle b, FixedRange r) : base(b, r) { } }
	/// <summary>A shape.</summary>
	public class LayoutShapeBox : Box { internal LayoutShapeBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A line number.</summary>
	public class LineNumberBox : Box { internal LineNumberBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The mark of a list item.</summary>
	public class NumberingListMarkBox : Box { internal NumberingListMarkBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The mark of a list item with its separator.</summary>
	public class NumberingListWithSeparatorBox : NumberingListMarkBox { internal NumberingListWithSeparatorBox(Rectangle b, FixedRange r) : base(b, r) { } }
	/// <summary>The frame of a paragraph.</summary>
	public class ParagraphFrameBox : Box { internal ParagraphFrameBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The mark of a range permission.</summary>
	public class RangePermissionBox : Box { internal RangePermissionBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The highlight of a range permission.</summary>
	public class RangePermissionHighlightAreaBox : Box { internal RangePermissionHighlightAreaBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A strike-out line.</summary>
	public class StrikeoutBox : Box { internal StrikeoutBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>An underline.</summary>
	public class UnderlineBox : Box { internal UnderlineBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A comment of the layout.</summary>
	public class LayoutComment : RangedLayoutElement { internal LayoutComment(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>The comments area of a page.</summary>
	public class LayoutCommentsArea : LayoutElement { internal LayoutCommentsArea(Rectangle b) : base(LayoutType.Other, b) { } }
	/// <summary>A floating picture.</summary>
	public class LayoutFloatingPicture : RangedLayoutElement { internal LayoutFloatingPicture(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A page's footer.</summary>
	public class LayoutFooter : RangedLayoutElement { internal LayoutFooter(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A page's header.</summary>
	public class LayoutHeader : RangedLayoutElement { internal LayoutHeader(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A frame.</summary>
	public class LayoutFrame : RangedLayoutElement { internal LayoutFrame(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }
	/// <summary>A text box.</summary>
	public class LayoutTextBox : RangedLayoutElement { internal LayoutTextBox(Rectangle b, FixedRange r) : base(LayoutType.Other, b, r) { } }

	/// <summary>A table of the layout.</summary>
	public class LayoutTable : RangedLayoutElement
	{
		internal LayoutTable(Rectangle b, FixedRange r) : base(LayoutType.Table, b, r) { }

		/// <summary>The rows.</summary>
		public IReadOnlyList<LayoutTableRow> Rows => Children.OfType<LayoutTableRow>().ToList();
	}

	/// <summary>A table row of the layout.</summary>
	public class LayoutTableRow : RangedLayoutElement
	{
		internal LayoutTableRow(Rectangle b, FixedRange r) : base(LayoutType.TableRow, b, r) { }

		/// <summary>The cells.</summary>
		public IReadOnlyList<LayoutTableCell> Cells => Children.OfType<LayoutTableCell>().ToList();
	}

	/// <summary>A table cell of the layout.</summary>
	public class LayoutTableCell : RangedLayoutElement
	{
		internal LayoutTableCell(Rectangle b, FixedRange r) : base(LayoutType.TableCell, b, r) { }

		/// <summary>The lines.</summary>
		public IReadOnlyList<LayoutRow> Rows => Children.OfType<LayoutRow>().ToList();
	}

	/// <summary>
	/// Visits the elements of a layout: <see cref="Visit"/> calls the method of the element's kind,
	/// which by default visits the element's children.
	/// </summary>
	public class LayoutVisitor
	{
		/// <summary>Visits <paramref name="element"/>.</summary>
		public void Visit(LayoutElement element)
		{
			switch (element)
			{
				case LayoutPage e: VisitPage(e); break;
				case LayoutPageArea e: VisitPageArea(e); break;
				case LayoutColumn e: VisitColumn(e); break;
				case LayoutRow e: VisitRow(e); break;
				case LayoutTable e: VisitTable(e); break;
				case LayoutTableRow e: VisitTableRow(e); break;
				case LayoutTableCell e: VisitTableCell(e); break;
				case PlainTextBox e:
					switch (e.Kind)
					{
						case PlainTextBoxKind.ParagraphMark: VisitParagraphMarkBox(e); break;
						case PlainTextBoxKind.Space: VisitSpaceBox(e); break;
						case PlainTextBoxKind.TabSpace: VisitTabSpaceBox(e); break;
						case PlainTextBoxKind.LineBreak: VisitLineBreakBox(e); break;
						default: VisitPlainTextBox(e); break;
					}
					break;
				case InlinePictureBox e: VisitInlinePictureBox(e); break;
				case InlineDrawingObjectBox e: VisitInlineDrawingObjectBox(e); break;
				default: VisitChildren(element); break;
			}
		}

		/// <summary>Visits the children of <paramref name="element"/>.</summary>
		protected void VisitChildren(LayoutElement element)
		{
			foreach (var child in element.Children.ToList())
				Visit(child);
		}

		/// <summary>Visits a page.</summary>
		protected virtual void VisitPage(LayoutPage page) => VisitChildren(page);
		/// <summary>Visits a page area.</summary>
		protected virtual void VisitPageArea(LayoutPageArea pageArea) => VisitChildren(pageArea);
		/// <summary>Visits a column.</summary>
		protected virtual void VisitColumn(LayoutColumn column) => VisitChildren(column);
		/// <summary>Visits a line.</summary>
		protected virtual void VisitRow(LayoutRow row) => VisitChildren(row);
		/// <summary>Visits a table.</summary>
		protected virtual void VisitTable(LayoutTable table) => VisitChildren(table);
		/// <summary>Visits a table row.</summary>
		protected virtual void VisitTableRow(LayoutTableRow tableRow) => VisitChildren(tableRow);
		/// <summary>Visits a table cell.</summary>
		protected virtual void VisitTableCell(LayoutTableCell tableCell) => VisitChildren(tableCell);
		/// <summary>Visits a box of text.</summary>
		protected virtual void VisitPlainTextBox(PlainTextBox plainTextBox) { }
		/// <summary>Visits a paragraph mark.</summary>
		protected virtual void VisitParagraphMarkBox(PlainTextBox paragraphMarkBox) { }
		/// <summary>Visits a space.</summary>
		protected virtual void VisitSpaceBox(PlainTextBox spaceBox) { }
		/// <summary>Visits a tab.</summary>
		protected virtual void VisitTabSpaceBox(PlainTextBox tabSpaceBox) { }
		/// <summary>Visits a line break.</summary>
		protected virtual void VisitLineBreakBox(PlainTextBox lineBreakBox) { }
		/// <summary>Visits a column break.</summary>
		protected virtual void VisitColumnBreakBox(PlainTextBox columnBreakBox) { }
		/// <summary>Visits a page break.</summary>
		protected virtual void VisitPageBreakBox(PlainTextBox pageBreakBox) { }
		/// <summary>Visits a section break.</summary>
		protected virtual void VisitSectionBreakBox(PlainTextBox sectionBreakBox) { }
		/// <summary>Visits a hyphen.</summary>
		protected virtual void VisitHyphenBox(PlainTextBox hyphenBox) { }
		/// <summary>Visits a soft hyphen.</summary>
		protected virtual void VisitSoftHyphenBox(PlainTextBox softHyphenBox) { }
		/// <summary>Visits a page number.</summary>
		protected virtual void VisitPageNumberBox(PlainTextBox pageNumberBox) { }
		/// <summary>Visits special text.</summary>
		protected virtual void VisitSpecialTextBox(PlainTextBox specialTextBox) { }
		/// <summary>Visits a drawing object in a line.</summary>
		protected virtual void VisitInlineDrawingObjectBox(InlineDrawingObjectBox inlineDrawingObjectBox) { }
		/// <summary>Visits a picture in a line.</summary>
		protected virtual void VisitInlinePictureBox(InlinePictureBox inlinePictureBox) { }
		/// <summary>Visits a check box.</summary>
		protected virtual void VisitCheckBox(CheckBox checkBox) { }
		/// <summary>Visits a bookmark's start.</summary>
		protected virtual void VisitBookmarkStartBox(BookmarkBox bookmarkStartBox) { }
		/// <summary>Visits a bookmark's end.</summary>
		protected virtual void VisitBookmarkEndBox(BookmarkBox bookmarkEndBox) { }
		/// <summary>Visits a comment's start.</summary>
		protected virtual void VisitCommentStartBox(CommentBox commentStartBox) { }
		/// <summary>Visits a comment's end.</summary>
		protected virtual void VisitCommentEndBox(CommentBox commentEndBox) { }
		/// <summary>Visits a comment.</summary>
		protected virtual void VisitComment(LayoutComment comment) => VisitChildren(comment);
		/// <summary>Visits the comments area.</summary>
		protected virtual void VisitCommentsArea(LayoutCommentsArea commentsArea) => VisitChildren(commentsArea);
		/// <summary>Visits a comment's highlight.</summary>
		protected virtual void VisitCommentHighlightAreaBox(CommentHighlightAreaBox commentHighlightAreaBox) { }
		/// <summary>Visits a changed-line mark.</summary>
		protected virtual void VisitChangedLineMarkBox(ChangedLineMarkBox changedLineMarkBox) { }
		/// <summary>Visits a deleted-text mark.</summary>
		protected virtual void VisitDeletedTextMarkBox(DeletedTextMarkBox deletedTextMarkBox) { }
		/// <summary>Visits a shape.</summary>
		protected virtual void VisitDrawingObject(LayoutShapeBox drawingObject) { }
		/// <summary>Visits a field's highlight.</summary>
		protected virtual void VisitFieldHighlightAreaBox(FieldHighlightAreaBox fieldHighlightAreaBox) { }
		/// <summary>Visits a floating object's anchor.</summary>
		protected virtual void VisitFloatingObjectAnchorBox(FloatingObjectAnchorBox floatingObjectAnchorBox) { }
		/// <summary>Visits a floating picture.</summary>
		protected virtual void VisitFloatingPicture(LayoutFloatingPicture floatingPicture) { }
		/// <summary>Visits a footer.</summary>
		protected virtual void VisitFooter(LayoutFooter footer) => VisitChildren(footer);
		/// <summary>Visits a header.</summary>
		protected virtual void VisitHeader(LayoutHeader header) => VisitChildren(header);
		/// <summary>Visits a frame.</summary>
		protected virtual void VisitFrame(LayoutFrame frame) => VisitChildren(frame);
		/// <summary>Visits a text box.</summary>
		protected virtual void VisitTextBox(LayoutTextBox textBox) => VisitChildren(textBox);
		/// <summary>Visits hidden text's underline.</summary>
		protected virtual void VisitHiddenTextUnderlineBox(HiddenTextUnderlineBox hiddenTextUnderlineBox) { }
		/// <summary>Visits a highlight.</summary>
		protected virtual void VisitHighlightAreaBox(HighlightAreaBox highlightAreaBox) { }
		/// <summary>Visits a line number.</summary>
		protected virtual void VisitLineNumberBox(LineNumberBox lineNumberBox) { }
		/// <summary>Visits a list item's mark.</summary>
		protected virtual void VisitNumberingListMarkBox(NumberingListMarkBox numberingListMarkBox) { }
		/// <summary>Visits a list item's mark with its separator.</summary>
		protected virtual void VisitNumberingListWithSeparatorBox(NumberingListWithSeparatorBox numberingListWithSeparatorBox) { }
		/// <summary>Visits a paragraph's frame.</summary>
		protected virtual void VisitParagraphFrameBox(ParagraphFrameBox paragraphFrameBox) { }
		/// <summary>Visits a range permission's start.</summary>
		protected virtual void VisitRangePermissionStartBox(RangePermissionBox rangePermissionStartBox) { }
		/// <summary>Visits a range permission's end.</summary>
		protected virtual void VisitRangePermissionEndBox(RangePermissionBox rangePermissionEndBox) { }
		/// <summary>Visits a range permission's highlight.</summary>
		protected virtual void VisitRangePermissionHighlightAreaBox(RangePermissionHighlightAreaBox rangePermissionHighlightAreaBox) { }
		/// <summary>Visits a strike-out line.</summary>
		protected virtual void VisitStrikeoutBox(StrikeoutBox strikeoutBox) { }
		/// <summary>Visits an underline.</summary>
		protected virtual void VisitUnderlineBox(UnderlineBox underlineBox) { }
	}

	/// <summary>The arguments of the event raised when the layout is made anew from a page on.</summary>
	public class DocumentLayoutInvalidatedEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public DocumentLayoutInvalidatedEventArgs(int pageIndex) { PageIndex = pageIndex; }

		/// <summary>The first page laid out anew.</summary>
		public int PageIndex { get; }
	}

	/// <summary>The arguments of the event raised when a page is laid out.</summary>
	public class PageFormattedEventArgs : EventArgs
	{
		/// <summary>Makes the arguments.</summary>
		public PageFormattedEventArgs(int pageIndex) { PageIndex = pageIndex; }

		/// <summary>The page.</summary>
		public int PageIndex { get; }
	}

	/// <summary>
	/// The layout of a document: its pages. The layout is plain: one page holds every paragraph,
	/// one row per paragraph at a fixed height, one text box per run of the paragraph.
	/// </summary>
	public class DocumentLayout
	{
		/// <summary>The width of a page, in layout units.</summary>
		public const int PageWidth = 794;

		/// <summary>The height of a row, in layout units.</summary>
		public const int RowHeight = 20;

		/// <summary>The width of a character, in layout units.</summary>
		public const int CharacterWidth = 8;

		private readonly Func<Document> document;

		/// <summary>Makes the layout of the document that <paramref name="document"/> gives.</summary>
		public DocumentLayout(Func<Document> document) { this.document = document; }

		/// <summary>Raised when the layout is made anew.</summary>
		public event EventHandler<DocumentLayoutInvalidatedEventArgs> DocumentLayoutInvalidated;

		/// <summary>Raised when a page is laid out.</summary>
		public event EventHandler<PageFormattedEventArgs> PageFormatted;

		/// <summary>Raised when the whole document is laid out.</summary>
		public event EventHandler DocumentFormatted;

		/// <summary>Whether the whole document is laid out (the plain layout always is).</summary>
		public bool IsDocumentFormattingCompleted => true;

		/// <summary>The number of pages.</summary>
		public int GetPageCount() => document() == null ? 0 : 1;

		/// <summary>The page at <paramref name="pageIndex"/>, or null.</summary>
		public LayoutPage GetPage(int pageIndex)
		{
			var doc = document();
			if (doc == null || pageIndex != 0)
				return null;
			var pieceTable = doc.PieceTable;
			var total = pieceTable.TextBuffer.Length;
			var height = Math.Max(1, pieceTable.Paragraphs.Count) * RowHeight;
			var page = new LayoutPage(0, new Rectangle(0, 0, PageWidth, height), new FixedRange(0, total));
			var area = page.Add(new LayoutPageArea(page.Bounds, page.Range));
			var column = area.Add(new LayoutColumn(page.Bounds, page.Range));
			var top = 0;
			foreach (var paragraph in pieceTable.Paragraphs)
			{
				var row = column.Add(new LayoutRow(new Rectangle(0, top, PageWidth, RowHeight), new FixedRange(paragraph.LogPosition.ToInt(), paragraph.Length)));
				var left = 0;
				for (var i = paragraph.FirstRunIndex; i <= paragraph.LastRunIndex; i++)
				{
					var run = pieceTable.Runs[i];
					var width = run.Length * CharacterWidth;
					var bounds = new Rectangle(left, top, width, RowHeight);
					var range = new FixedRange(run.StartIndex, run.Length);
					if (run is DevExpress.XtraRichEdit.Model.InlinePictureRun)
						row.Add(new InlinePictureBox(bounds, range));
					else
						row.Add(new PlainTextBox(bounds, range, run.GetText(), run is DevExpress.XtraRichEdit.Model.ParagraphRun ? PlainTextBoxKind.ParagraphMark : PlainTextBoxKind.Text) { RightToLeft = run.RightToLeft });
					left += width;
				}
				top += RowHeight;
			}
			return page;
		}

		/// <summary>Gives the page at <paramref name="pageIndex"/> to <paramref name="callback"/>.</summary>
		public void GetPageAsync(int pageIndex, Action<LayoutPage> callback) => callback?.Invoke(GetPage(pageIndex));

		/// <summary>The character boxes of a box.</summary>
		public CharacterBoxCollection Split(RangedLayoutElement element)
		{
			var result = new CharacterBoxCollection();
			for (var i = 0; i < element.Range.Length; i++)
			{
				var bounds = new Rectangle(element.Bounds.Left + i * CharacterWidth, element.Bounds.Top, CharacterWidth, element.Bounds.Height);
				var box = new CharacterBox(bounds, new FixedRange(element.Range.Start + i, 1));
				box.Parent = element;
				result.Add(box);
			}
			return result;
		}

		/// <summary>Tells the listeners that the layout was made anew.</summary>
		public void RaiseDocumentFormatted()
		{
			DocumentLayoutInvalidated?.Invoke(this, new DocumentLayoutInvalidatedEventArgs(0));
			PageFormatted?.Invoke(this, new PageFormattedEventArgs(0));
			DocumentFormatted?.Invoke(this, EventArgs.Empty);
		}
	}

	/// <summary>What lies at a point of a page.</summary>
	public class RichEditHitTestResult
	{
		internal RichEditHitTestResult(LayoutElement layoutElement) { LayoutElement = layoutElement; }

		/// <summary>The innermost layout element at the point, or null.</summary>
		public LayoutElement LayoutElement { get; }
	}

	/// <summary>Finds what lies at a point of a laid-out document.</summary>
	public class HitTestManager
	{
		/// <summary>Makes the finder for <paramref name="layout"/>.</summary>
		public HitTestManager(DocumentLayout layout) { Layout = layout; }

		/// <summary>The layout.</summary>
		public DocumentLayout Layout { get; }

		/// <summary>The innermost element of <paramref name="page"/> whose bounds hold <paramref name="point"/>.</summary>
		public RichEditHitTestResult HitTest(LayoutPage page, Point point)
		{
			LayoutElement found = null;
			for (LayoutElement element = page; element != null && element.Bounds.Contains(point);)
			{
				found = element;
				element = element.Children.FirstOrDefault(c => c.Bounds.Contains(point));
			}
			return new RichEditHitTestResult(found);
		}
	}

	/// <summary>
	/// The surface that a page painter paints on: a System.Drawing graphics where there is one;
	/// without one, painting does nothing.
	/// </summary>
	public class PageCanvas
	{
		/// <summary>Makes a canvas over <paramref name="graphics"/> (or over nothing).</summary>
		public PageCanvas(Graphics graphics) { Graphics = graphics; }

		/// <summary>The graphics painted on, or null.</summary>
		public Graphics Graphics { get; }

		private static System.Drawing.Color ToDrawing(System.Windows.Media.Color c) => System.Drawing.Color.FromArgb(c.A, c.R, c.G, c.B);

		/// <summary>
		/// <paramref name="value"/>, given in <paramref name="unit"/>, in the canvas' units (pixels at 96
		/// dots per inch).
		/// </summary>
		public int ConvertToDrawingLayoutUnits(int value, DevExpress.XtraRichEdit.DocumentLayoutUnit unit) => unit switch
		{
			DevExpress.XtraRichEdit.DocumentLayoutUnit.Twip => (int)Math.Round(value * 96f / 1440f),
			DevExpress.XtraRichEdit.DocumentLayoutUnit.Document => (int)Math.Round(value * 96f / 300f),
			_ => value,
		};

		/// <summary>Fills a rectangle.</summary>
		public virtual void FillRectangle(RichEditBrush brush, Rectangle rectangle)
		{
			using var b = new SolidBrush(ToDrawing(brush.Color));
			Graphics?.FillRectangle(b, rectangle);
		}

		/// <summary>Draws a rectangle's outline.</summary>
		public virtual void DrawRectangle(RichEditPenBase pen, Rectangle rectangle)
		{
			using var p = new Pen(ToDrawing(pen.Color), (float)pen.Thickness);
			Graphics?.DrawRectangle(p, rectangle);
		}

		/// <summary>Fills an ellipse.</summary>
		public virtual void FillEllipse(RichEditBrush brush, Rectangle rectangle)
		{
			using var b = new SolidBrush(ToDrawing(brush.Color));
			Graphics?.FillEllipse(b, rectangle);
		}

		/// <summary>Draws an ellipse's outline.</summary>
		public virtual void DrawEllipse(RichEditPenBase pen, Rectangle rectangle)
		{
			using var p = new Pen(ToDrawing(pen.Color), (float)pen.Thickness);
			Graphics?.DrawEllipse(p, rectangle);
		}

		/// <summary>Draws a line.</summary>
		public virtual void DrawLine(RichEditPenBase pen, Point from, Point to)
		{
			using var p = new Pen(ToDrawing(pen.Color), (float)pen.Thickness);
			Graphics?.DrawLine(p, from, to);
		}

		/// <summary>Draws a picture into a rectangle.</summary>
		public virtual void DrawImage(Image image, Rectangle rectangle) => Graphics?.DrawImage(image, rectangle);

		/// <summary>Draws a picture at a point.</summary>
		public virtual void DrawImage(Image image, Point point) => Graphics?.DrawImage(image, point);

		/// <summary>Draws text at a point.</summary>
		public virtual void DrawString(string text, Font font, RichEditBrush brush, Point point)
		{
			using var b = new SolidBrush(ToDrawing(brush.Color));
			Graphics?.DrawString(text, font, b, point);
		}

		/// <summary>Draws text into a rectangle.</summary>
		public virtual void DrawString(string text, Font font, RichEditBrush brush, Rectangle rectangle)
		{
			using var b = new SolidBrush(ToDrawing(brush.Color));
			Graphics?.DrawString(text, font, b, rectangle);
		}
	}

	/// <summary>
	/// Paints the elements of a page on a canvas: each Draw method paints its element (boxes of
	/// text as plain text) and then its children.
	/// </summary>
	public class PagePainter
	{
		private static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 10f);

		/// <summary>Makes a painter.</summary>
		public PagePainter() { }

		/// <summary>The canvas painted on.</summary>
		public PageCanvas Canvas { get; set; } = new PageCanvas(null);

		private void DrawChildren(LayoutElement element)
		{
			foreach (var child in element.Children.ToList())
				DrawElement(child);
		}

		private void DrawElement(LayoutElement element)
		{
			switch (element)
			{
				case LayoutPageArea e: DrawPageArea(e); break;
				case LayoutColumn e: DrawColumn(e); break;
				case LayoutRow e: DrawRow(e); break;
				case LayoutTable e: DrawTable(e); break;
				case LayoutTableRow e: DrawTableRow(e); break;
				case LayoutTableCell e: DrawTableCell(e); break;
				case PlainTextBox e:
					switch (e.Kind)
					{
						case PlainTextBoxKind.ParagraphMark: DrawParagraphMarkBox(e); break;
						case PlainTextBoxKind.Space: DrawSpaceBox(e); break;
						case PlainTextBoxKind.TabSpace: DrawTabSpaceBox(e); break;
						case PlainTextBoxKind.LineBreak: DrawLineBreakBox(e); break;
						default: DrawPlainTextBox(e); break;
					}
					break;
				case InlinePictureBox e: DrawInlinePictureBox(e); break;
				case InlineDrawingObjectBox e: DrawInlineDrawingObject(e); break;
				default: DrawChildren(element); break;
			}
		}

		/// <summary>Paints a page.</summary>
		public virtual void DrawPage(LayoutPage page) => DrawChildren(page);
		/// <summary>Paints a page area.</summary>
		public virtual void DrawPageArea(LayoutPageArea pageArea) => DrawChildren(pageArea);
		/// <summary>Paints a column.</summary>
		public virtual void DrawColumn(LayoutColumn column) => DrawChildren(column);
		/// <summary>Paints a line.</summary>
		public virtual void DrawRow(LayoutRow row) => DrawChildren(row);
		/// <summary>Paints a table.</summary>
		public virtual void DrawTable(LayoutTable table) => DrawChildren(table);
		/// <summary>Paints a table row.</summary>
		public virtual void DrawTableRow(LayoutTableRow tableRow) => DrawChildren(tableRow);
		/// <summary>Paints a table cell.</summary>
		public virtual void DrawTableCell(LayoutTableCell tableCell) => DrawChildren(tableCell);
		/// <summary>Paints a box of text as plain text.</summary>
		public virtual void DrawPlainTextBox(PlainTextBox plainTextBox) => Canvas.DrawString(plainTextBox.Text, DefaultFont, new RichEditBrush(System.Windows.Media.Colors.Black), plainTextBox.Bounds.Location);
		/// <summary>Paints a paragraph mark (nothing shows).</summary>
		public virtual void DrawParagraphMarkBox(PlainTextBox paragraphMarkBox) { }
		/// <summary>Paints a space (nothing shows).</summary>
		public virtual void DrawSpaceBox(PlainTextBox spaceBox) { }
		/// <summary>Paints a tab (nothing shows).</summary>
		public virtual void DrawTabSpaceBox(PlainTextBox tabSpaceBox) { }
		/// <summary>Paints a line break (nothing shows).</summary>
		public virtual void DrawLineBreakBox(PlainTextBox lineBreakBox) { }
		/// <summary>Paints a column break (nothing shows).</summary>
		public virtual void DrawColumnBreakBox(PlainTextBox columnBreakBox) { }
		/// <summary>Paints a page break (nothing shows).</summary>
		public virtual void DrawPageBreakBox(PlainTextBox pageBreakBox) { }
		/// <summary>Paints a section break (nothing shows).</summary>
		public virtual void DrawSectionBreakBox(PlainTextBox sectionBreakBox) { }
		/// <summary>Paints a hyphen.</summary>
		public virtual void DrawHyphenBox(PlainTextBox hyphen) => DrawPlainTextBox(hyphen);
		/// <summary>Paints a soft hyphen (nothing shows).</summary>
		public virtual void DrawSoftHyphenBox(PlainTextBox softHyphenBox) { }
		/// <summary>Paints a non-breaking hyphen.</summary>
		public virtual void DrawNonBreakingHyphenBox(PlainTextBox nonBreakingHyphenBox) => DrawPlainTextBox(nonBreakingHyphenBox);
		/// <summary>Paints a page number.</summary>
		public virtual void DrawPageNumberBox(PlainTextBox pageNumberBox) => DrawPlainTextBox(pageNumberBox);
		/// <summary>Paints special text.</summary>
		public virtual void DrawSpecialTextBox(PlainTextBox specialTextBox) => DrawPlainTextBox(specialTextBox);
		/// <summary>Paints a drawing object (nothing shows).</summary>
		public virtual void DrawInlineDrawingObject(InlineDrawingObjectBox inlineDrawingObjectBox) { }
		/// <summary>Paints a picture (nothing shows in the plain layout).</summary>
		public virtual void DrawInlinePictureBox(InlinePictureBox inlinePictureBox) { }
	}
}
