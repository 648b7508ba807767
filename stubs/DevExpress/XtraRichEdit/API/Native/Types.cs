// Stand-in for DevExpress.XtraRichEdit.API.Native (DevExpress): SubDocument, Document, DocumentRange, DocumentPosition, FixedRange, Paragraph, ReadOnlyParagraphCollection, Section, Hyperlink, SelectionCollection, AbstractNumberingList, NumberingFormat, NumberingType.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native
{
	/// <summary>A part of a document (the main text, a header, ...): its text, paragraphs and ranges.</summary>
	public class SubDocument
	{
	}

	/// <summary>The main document of a rich-text control or server.</summary>
	public class Document : SubDocument
	{
	}

	/// <summary>A range of a document.</summary>
	public class DocumentRange
	{
	}

	/// <summary>A position in a document.</summary>
	public class DocumentPosition
	{
	}

	/// <summary>A range given by its start and length.</summary>
	public class FixedRange
	{
	}

	/// <summary>A paragraph of a document.</summary>
	public class Paragraph
	{
	}

	/// <summary>The paragraphs of a document.</summary>
	public class ReadOnlyParagraphCollection
	{
	}

	/// <summary>A section of a document.</summary>
	public class Section
	{
	}

	/// <summary>A hyperlink of a document.</summary>
	public class Hyperlink
	{
	}

	/// <summary>The selected ranges of a document.</summary>
	public class SelectionCollection
	{
	}

	/// <summary>An abstract numbering list of a document.</summary>
	public class AbstractNumberingList
	{
	}

	/// <summary>The number format of a list level.</summary>
	public enum NumberingFormat
	{
		/// <summary>None.</summary>
		None,
		/// <summary>Decimal.</summary>
		Decimal,
		/// <summary>DecimalZero.</summary>
		DecimalZero,
		/// <summary>UpperLetter.</summary>
		UpperLetter,
		/// <summary>LowerLetter.</summary>
		LowerLetter,
		/// <summary>UpperRoman.</summary>
		UpperRoman,
		/// <summary>LowerRoman.</summary>
		LowerRoman,
		/// <summary>Bullet.</summary>
		Bullet,
	}

	/// <summary>The kind of a numbering list.</summary>
	public enum NumberingType
	{
		/// <summary>Bullet.</summary>
		Bullet,
		/// <summary>Simple.</summary>
		Simple,
		/// <summary>MultiLevel.</summary>
		MultiLevel,
	}
}
