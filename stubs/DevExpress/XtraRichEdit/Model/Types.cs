// Stand-in for DevExpress.XtraRichEdit.Model (DevExpress): DocumentModel, PieceTable, Paragraph, TextRunBase, TextRun, ParagraphRun, SectionRun, SeparatorTextRun, InlinePictureRun, InlineObjectRun, FieldCodeStartRun, FieldCodeEndRun, FieldResultEndRun, CheckBoxRun, CustomRun, DataContainerRun, DrawingObjectRun, FootnoteRun, EndnoteRun, NonBreakingHyphenRun, OptionalHyphenRun, NoteSeparatorRun, NoteContinuationSeparatorRun, InputPosition, CharacterFormattingBase, CharacterProperties, CharacterStyle, CharacterStyleCollection, ParagraphProperties, CharacterFormattingInfo, MergedCharacterProperties, CharacterPropertiesMerger, CharacterPropertiesMergerFlags, LangInfo, TabInfo, TabFormattingInfo, HyperlinkInfo, BorderBase, WidthUnit, Table, TableRow, TableCell, IListLevel, IOverrideListLevel, ListLevel, ListLevelProperties, NumberingList, AbstractNumberingList, NumberingListIndexCalculator, Field, Bookmark, Comment, RangePermission, MoveFromRevisionBookmark, MoveToRevisionBookmark, SectionHeader, SectionFooter, IDrawingObjectVisitor, EmbeddedObject, ShadingInfo, ICommandsCreationStrategy, PieceTableNumberingListCountersManager, DocumentModelCopyOptions, VirtualTableColumn, DocumentModelChangeType, ParagraphAlignment, VerticalAlignment, BorderLineStyle, TableRowAlignment, WidthUnitType, HeightUnitType, MergingState, ShadingPattern, TableLayoutType, TabAlignmentType, TabLeaderType, UnderlineType, StrikeoutType, CharacterFormattingScript, DocumentModelExporter.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>The rich-text document model: the main piece table, the styles, the numbering lists and the caches.</summary>
	public class DocumentModel : DevExpress.Office.IDocumentModel
	{
	}

	/// <summary>The text of a document part: its characters, runs and paragraphs.</summary>
	public class PieceTable
	{
	}

	/// <summary>A paragraph of a piece table: a range of runs that ends with a paragraph mark.</summary>
	public class Paragraph
	{
	}

	/// <summary>A run of a piece table: a span of characters with one character formatting.</summary>
	public class TextRunBase
	{
	}

	/// <summary>A run of plain text.</summary>
	public class TextRun : TextRunBase
	{
	}

	/// <summary>The run that holds a paragraph mark.</summary>
	public class ParagraphRun : TextRunBase
	{
	}

	/// <summary>The run that holds a section mark.</summary>
	public class SectionRun : TextRunBase
	{
	}

	/// <summary>The run that holds a separator.</summary>
	public class SeparatorTextRun : TextRunBase
	{
	}

	/// <summary>A run that holds a picture in the text.</summary>
	public class InlinePictureRun : TextRunBase
	{
	}

	/// <summary>A run that holds an object in the text.</summary>
	public class InlineObjectRun : TextRunBase
	{
	}

	/// <summary>The run that starts a field's code.</summary>
	public class FieldCodeStartRun : TextRunBase
	{
	}

	/// <summary>The run that ends a field's code.</summary>
	public class FieldCodeEndRun : TextRunBase
	{
	}

	/// <summary>The run that ends a field's result.</summary>
	public class FieldResultEndRun : TextRunBase
	{
	}

	/// <summary>A run that holds a check box.</summary>
	public class CheckBoxRun : TextRunBase
	{
	}

	/// <summary>A run of custom content.</summary>
	public class CustomRun : TextRunBase
	{
	}

	/// <summary>A run that holds data.</summary>
	public class DataContainerRun : TextRunBase
	{
	}

	/// <summary>A run that holds a drawing object.</summary>
	public class DrawingObjectRun : TextRunBase
	{
	}

	/// <summary>A footnote reference run.</summary>
	public class FootnoteRun : TextRunBase
	{
	}

	/// <summary>An endnote reference run.</summary>
	public class EndnoteRun : TextRunBase
	{
	}

	/// <summary>A non-breaking hyphen.</summary>
	public class NonBreakingHyphenRun : TextRunBase
	{
	}

	/// <summary>An optional hyphen.</summary>
	public class OptionalHyphenRun : TextRunBase
	{
	}

	/// <summary>A note separator.</summary>
	public class NoteSeparatorRun : TextRunBase
	{
	}

	/// <summary>A note continuation separator.</summary>
	public class NoteContinuationSeparatorRun : TextRunBase
	{
	}

	/// <summary>The place where the text that a piece table receives goes, with the character formatting that it gets.</summary>
	public class InputPosition
	{
	}

	/// <summary>A set of character formatting values.</summary>
	public class CharacterFormattingBase
	{
	}

	/// <summary>The character properties of a style, a run or the document defaults.</summary>
	public class CharacterProperties
	{
	}

	/// <summary>A named character style.</summary>
	public class CharacterStyle
	{
	}

	/// <summary>The character styles of a document model.</summary>
	public class CharacterStyleCollection
	{
	}

	/// <summary>The paragraph properties of a paragraph.</summary>
	public class ParagraphProperties
	{
	}

	/// <summary>Character formatting values, as merged for a run.</summary>
	public class CharacterFormattingInfo
	{
	}

	/// <summary>The character properties of a run merged with those of its styles.</summary>
	public class MergedCharacterProperties
	{
	}

	/// <summary>Merges character properties with those of the styles and defaults behind them.</summary>
	public class CharacterPropertiesMerger
	{
	}

	/// <summary>Which properties a merge takes.</summary>
	public enum CharacterPropertiesMergerFlags
	{
		/// <summary>None.</summary>
		None,
	}

	/// <summary>The languages of a run (Latin, East Asian, bidirectional).</summary>
	public struct LangInfo
	{
	}

	/// <summary>A tab stop.</summary>
	public class TabInfo
	{
	}

	/// <summary>The tab stops of a paragraph.</summary>
	public class TabFormattingInfo
	{
	}

	/// <summary>The target of a hyperlink field.</summary>
	public class HyperlinkInfo
	{
	}

	/// <summary>A border of a table or cell.</summary>
	public class BorderBase
	{
	}

	/// <summary>A width and its unit.</summary>
	public class WidthUnit
	{
	}

	/// <summary>A table of a piece table.</summary>
	public class Table
	{
	}

	/// <summary>A row of a table.</summary>
	public class TableRow
	{
	}

	/// <summary>A cell of a table row.</summary>
	public class TableCell
	{
	}

	/// <summary>A level of a numbering list.</summary>
	public interface IListLevel
	{
	}

	/// <summary>A level of a numbering list that overrides its abstract list's level.</summary>
	public interface IOverrideListLevel : IListLevel
	{
	}

	/// <summary>A level of an abstract numbering list.</summary>
	public class ListLevel : IListLevel
	{
	}

	/// <summary>The numbering properties of a list level.</summary>
	public class ListLevelProperties
	{
	}

	/// <summary>A numbering list: an abstract list, with level overrides.</summary>
	public class NumberingList
	{
	}

	/// <summary>An abstract numbering list: the levels of a list.</summary>
	public class AbstractNumberingList
	{
	}

	/// <summary>Finds the numbering list that a list command uses.</summary>
	public class NumberingListIndexCalculator
	{
	}

	/// <summary>A field of a piece table: code runs and result runs.</summary>
	public class Field
	{
	}

	/// <summary>A named range of a piece table.</summary>
	public class Bookmark
	{
	}

	/// <summary>A comment on a range of a piece table.</summary>
	public class Comment
	{
	}

	/// <summary>A permission on a range of a piece table.</summary>
	public class RangePermission
	{
	}

	/// <summary>A "moved from" revision range.</summary>
	public class MoveFromRevisionBookmark
	{
	}

	/// <summary>A "moved to" revision range.</summary>
	public class MoveToRevisionBookmark
	{
	}

	/// <summary>A section's header.</summary>
	public class SectionHeader
	{
	}

	/// <summary>A section's footer.</summary>
	public class SectionFooter
	{
	}

	/// <summary>Visits the kinds of drawing objects.</summary>
	public interface IDrawingObjectVisitor
	{
	}

	/// <summary>An embedded object.</summary>
	public class EmbeddedObject
	{
	}

	/// <summary>Shading of a cell or paragraph.</summary>
	public class ShadingInfo
	{
	}

	/// <summary>Makes the commands that a document model runs.</summary>
	public interface ICommandsCreationStrategy
	{
	}

	/// <summary>Counts list items through a piece table.</summary>
	public class PieceTableNumberingListCountersManager
	{
	}

	/// <summary>What a model copy takes.</summary>
	public class DocumentModelCopyOptions
	{
	}

	/// <summary>A column of a table, across its rows.</summary>
	public class VirtualTableColumn
	{
	}

	/// <summary>What changed in a document model.</summary>
	public enum DocumentModelChangeType
	{
		/// <summary>None.</summary>
		None,
	}

	/// <summary>The alignment of a paragraph.</summary>
	public enum ParagraphAlignment
	{
		/// <summary>Left.</summary>
		Left,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Justify.</summary>
		Justify,
		/// <summary>Distributed.</summary>
		Distributed,
		/// <summary>JustifyLow.</summary>
		JustifyLow,
		/// <summary>JustifyMedium.</summary>
		JustifyMedium,
		/// <summary>JustifyHigh.</summary>
		JustifyHigh,
		/// <summary>ThaiJustify.</summary>
		ThaiJustify,
	}

	/// <summary>The vertical alignment of a cell.</summary>
	public enum VerticalAlignment
	{
		/// <summary>Top.</summary>
		Top,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Bottom.</summary>
		Bottom,
		/// <summary>Both.</summary>
		Both,
	}

	/// <summary>The line style of a border.</summary>
	public enum BorderLineStyle
	{
		/// <summary>Nil.</summary>
		Nil,
		/// <summary>None.</summary>
		None,
		/// <summary>Single.</summary>
		Single,
	}

	/// <summary>The alignment of a table row.</summary>
	public enum TableRowAlignment
	{
		/// <summary>Left.</summary>
		Left,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Both.</summary>
		Both,
		/// <summary>Distribute.</summary>
		Distribute,
		/// <summary>NumTab.</summary>
		NumTab,
	}

	/// <summary>The unit of a width.</summary>
	public enum WidthUnitType
	{
		/// <summary>Nil.</summary>
		Nil,
		/// <summary>Auto.</summary>
		Auto,
		/// <summary>FiftiethsOfPercent.</summary>
		FiftiethsOfPercent,
		/// <summary>ModelUnits.</summary>
		ModelUnits,
	}

	/// <summary>The unit of a height.</summary>
	public enum HeightUnitType
	{
		/// <summary>Auto.</summary>
		Auto,
		/// <summary>Minimum.</summary>
		Minimum,
		/// <summary>Exact.</summary>
		Exact,
	}

	/// <summary>How a cell merges with its neighbours.</summary>
	public enum MergingState
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Continue.</summary>
		Continue,
		/// <summary>Restart.</summary>
		Restart,
	}

	/// <summary>A shading pattern.</summary>
	public enum ShadingPattern
	{
		/// <summary>Clear.</summary>
		Clear,
		/// <summary>Solid.</summary>
		Solid,
	}

	/// <summary>How a table lays out its columns.</summary>
	public enum TableLayoutType
	{
		/// <summary>Autofit.</summary>
		Autofit,
		/// <summary>Fixed.</summary>
		Fixed,
	}

	/// <summary>How text aligns at a tab stop.</summary>
	public enum TabAlignmentType
	{
		/// <summary>Left.</summary>
		Left,
		/// <summary>Center.</summary>
		Center,
		/// <summary>Right.</summary>
		Right,
		/// <summary>Decimal.</summary>
		Decimal,
	}

	/// <summary>The leader of a tab stop.</summary>
	public enum TabLeaderType
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Dots.</summary>
		Dots,
		/// <summary>MiddleDots.</summary>
		MiddleDots,
		/// <summary>Hyphens.</summary>
		Hyphens,
		/// <summary>Underline.</summary>
		Underline,
		/// <summary>ThickLine.</summary>
		ThickLine,
		/// <summary>EqualSign.</summary>
		EqualSign,
	}

	/// <summary>The kind of an underline.</summary>
	public enum UnderlineType
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Single.</summary>
		Single,
	}

	/// <summary>The kind of a strike-out.</summary>
	public enum StrikeoutType
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Single.</summary>
		Single,
		/// <summary>Double.</summary>
		Double,
	}

	/// <summary>Normal, subscript or superscript.</summary>
	public enum CharacterFormattingScript
	{
		/// <summary>Normal.</summary>
		Normal,
		/// <summary>Subscript.</summary>
		Subscript,
		/// <summary>Superscript.</summary>
		Superscript,
	}

	/// <summary>Walks a document model for an exporter: one call per part, paragraph and run.</summary>
	public class DocumentModelExporter
	{
	}
}
