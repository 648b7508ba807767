// Stand-in for DevExpress.XtraRichEdit.API.Layout (DevExpress): LayoutElement, RangedLayoutElementBase, RangedLayoutElement, LayoutPage, LayoutPageArea, LayoutColumn, LayoutRow, Box, PlainTextBox, CharacterBox, CharacterBoxCollection, BookmarkBox, CommentBox, CommentHighlightAreaBox, ChangedLineMarkBox, DeletedTextMarkBox, FieldHighlightAreaBox, FloatingObjectAnchorBox, HiddenTextUnderlineBox, HighlightAreaBox, InlineDrawingObjectBox, InlinePictureBox, LayoutComment, LayoutCommentsArea, LayoutFloatingPicture, LayoutFooter, LayoutHeader, LayoutFrame, LayoutShapeBox, LayoutTable, LayoutTableRow, LayoutTableCell, LayoutTextBox, LineNumberBox, NumberingListMarkBox, NumberingListWithSeparatorBox, ParagraphFrameBox, RangePermissionBox, RangePermissionHighlightAreaBox, StrikeoutBox, UnderlineBox, LayoutVisitor, LayoutType, CanvasOwnerType, DocumentLayout, DocumentLayoutInvalidatedEventArgs, PageFormattedEventArgs, PagePainter, PageCanvas, RichEditPenBase, RichEditPen, RichEditBrush.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Layout
{
	/// <summary>An element of a document's layout.</summary>
	public class LayoutElement
	{
	}

	/// <summary>A layout element that covers a range of the document.</summary>
	public class RangedLayoutElementBase : LayoutElement
	{
	}

	/// <summary>A layout element that covers a range of the document.</summary>
	public class RangedLayoutElement : RangedLayoutElementBase
	{
	}

	/// <summary>A page of the layout.</summary>
	public class LayoutPage : RangedLayoutElement
	{
	}

	/// <summary>The text area of a page.</summary>
	public class LayoutPageArea : RangedLayoutElement
	{
	}

	/// <summary>A column of a page area.</summary>
	public class LayoutColumn : RangedLayoutElement
	{
	}

	/// <summary>A line of a column.</summary>
	public class LayoutRow : RangedLayoutElement
	{
	}

	/// <summary>A box of a line.</summary>
	public class Box : RangedLayoutElement
	{
	}

	/// <summary>A box of text of a line.</summary>
	public class PlainTextBox : Box
	{
	}

	/// <summary>The box of one character.</summary>
	public class CharacterBox : Box
	{
	}

	/// <summary>The character boxes of a box.</summary>
	public class CharacterBoxCollection
	{
	}

	/// <summary>The mark of a bookmark's start or end.</summary>
	public class BookmarkBox : Box
	{
	}

	/// <summary>The mark of a comment's start or end.</summary>
	public class CommentBox : Box
	{
	}

	/// <summary>The highlight of a comment's range.</summary>
	public class CommentHighlightAreaBox : Box
	{
	}

	/// <summary>The mark of a changed line.</summary>
	public class ChangedLineMarkBox : Box
	{
	}

	/// <summary>The mark of deleted text.</summary>
	public class DeletedTextMarkBox : Box
	{
	}

	/// <summary>The highlight of a field.</summary>
	public class FieldHighlightAreaBox : Box
	{
	}

	/// <summary>The anchor of a floating object.</summary>
	public class FloatingObjectAnchorBox : Box
	{
	}

	/// <summary>The underline of hidden text.</summary>
	public class HiddenTextUnderlineBox : Box
	{
	}

	/// <summary>A highlighted area.</summary>
	public class HighlightAreaBox : Box
	{
	}

	/// <summary>A drawing object in a line.</summary>
	public class InlineDrawingObjectBox : Box
	{
	}

	/// <summary>A picture in a line.</summary>
	public class InlinePictureBox : InlineDrawingObjectBox
	{
	}

	/// <summary>A comment of the layout.</summary>
	public class LayoutComment : RangedLayoutElement
	{
	}

	/// <summary>The comments area of a page.</summary>
	public class LayoutCommentsArea : LayoutElement
	{
	}

	/// <summary>A floating picture.</summary>
	public class LayoutFloatingPicture : RangedLayoutElement
	{
	}

	/// <summary>A page's footer.</summary>
	public class LayoutFooter : RangedLayoutElement
	{
	}

	/// <summary>A page's header.</summary>
	public class LayoutHeader : RangedLayoutElement
	{
	}

	/// <summary>A frame.</summary>
	public class LayoutFrame : RangedLayoutElement
	{
	}

	/// <summary>A shape.</summary>
	public class LayoutShapeBox : Box
	{
	}

	/// <summary>A table of the layout.</summary>
	public class LayoutTable : RangedLayoutElement
	{
	}

	/// <summary>A table row of the layout.</summary>
	public class LayoutTableRow : RangedLayoutElement
	{
	}

	/// <summary>A table cell of the layout.</summary>
	public class LayoutTableCell : RangedLayoutElement
	{
	}

	/// <summary>A text box.</summary>
	public class LayoutTextBox : RangedLayoutElement
	{
	}

	/// <summary>A line number.</summary>
	public class LineNumberBox : Box
	{
	}

	/// <summary>The mark of a list item.</summary>
	public class NumberingListMarkBox : Box
	{
	}

	/// <summary>The mark of a list item with its separator.</summary>
	public class NumberingListWithSeparatorBox : NumberingListMarkBox
	{
	}

	/// <summary>The frame of a paragraph.</summary>
	public class ParagraphFrameBox : Box
	{
	}

	/// <summary>The mark of a range permission.</summary>
	public class RangePermissionBox : Box
	{
	}

	/// <summary>The highlight of a range permission.</summary>
	public class RangePermissionHighlightAreaBox : Box
	{
	}

	/// <summary>A strike-out line.</summary>
	public class StrikeoutBox : Box
	{
	}

	/// <summary>An underline.</summary>
	public class UnderlineBox : Box
	{
	}

	/// <summary>Visits the elements of a layout.</summary>
	public class LayoutVisitor
	{
	}

	/// <summary>The kind of a layout element.</summary>
	public enum LayoutType
	{
		/// <summary>Page.</summary>
		Page,
		/// <summary>PageArea.</summary>
		PageArea,
		/// <summary>Column.</summary>
		Column,
		/// <summary>Row.</summary>
		Row,
		/// <summary>CharacterBox.</summary>
		CharacterBox,
		/// <summary>PlainTextBox.</summary>
		PlainTextBox,
		/// <summary>Table.</summary>
		Table,
		/// <summary>TableRow.</summary>
		TableRow,
		/// <summary>TableCell.</summary>
		TableCell,
	}

	/// <summary>What owns a canvas.</summary>
	public enum CanvasOwnerType
	{
		/// <summary>Shape.</summary>
		Shape,
	}

	/// <summary>The layout of a document: its pages.</summary>
	public class DocumentLayout
	{
	}

	/// <summary>The arguments of the event raised when the layout is made anew.</summary>
	public class DocumentLayoutInvalidatedEventArgs : System.EventArgs
	{
	}

	/// <summary>The arguments of the event raised when a page is laid out.</summary>
	public class PageFormattedEventArgs : System.EventArgs
	{
	}

	/// <summary>Paints the elements of a page.</summary>
	public class PagePainter
	{
	}

	/// <summary>The surface that a page painter paints on.</summary>
	public class PageCanvas
	{
	}

	/// <summary>A pen of a page painter.</summary>
	public class RichEditPenBase
	{
	}

	/// <summary>A pen of a page painter.</summary>
	public class RichEditPen : RichEditPenBase
	{
	}

	/// <summary>A brush of a page painter.</summary>
	public class RichEditBrush
	{
	}
}
