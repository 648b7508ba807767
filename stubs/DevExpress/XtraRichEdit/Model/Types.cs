// Stand-in for DevExpress.XtraRichEdit.Model (DevExpress): CharacterPropertiesMergerFlags, DocumentModelChangeType, ParagraphAlignment, VerticalAlignment, BorderLineStyle, TableRowAlignment, WidthUnitType, HeightUnitType, MergingState, ShadingPattern, TableLayoutType, TabAlignmentType, TabLeaderType, UnderlineType, StrikeoutType, CharacterFormattingScript.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>Which properties a merge takes.</summary>
	public enum CharacterPropertiesMergerFlags
	{
		/// <summary>None.</summary>
		None,
	}

	/// <summary>What changed in a document model.</summary>
	public enum DocumentModelChangeType
	{
		/// <summary>A new document was loaded.</summary>
		LoadNewDocument,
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

}
