// Stand-in for the field, list and markup nodes of the word-processing library
// (Aspose.Words.Fields, Aspose.Words.Lists, Aspose.Words.Markup).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Words.Fields
{
	/// <summary>The kind of a field.</summary>
	public enum FieldType
	{
		FieldNone,
		FieldHyperlink,
		FieldPage,
		FieldNumPages,
		FieldDate,
		FieldTOC,
		FieldFormTextInput,
		FieldFormDropDown,
		FieldFormCheckBox,
		FieldIncludePicture,
		FieldRef,
		FieldPageRef,
		FieldUnknown,
	}

	/// <summary>A field character: start, separator or end.</summary>
	public abstract class FieldChar : Node
	{
		/// <summary>A field character of the kind.</summary>
		protected FieldChar(DocumentBase doc, FieldType fieldType) : base(doc)
		{
			FieldType = fieldType;
		}

		/// <summary>The kind of field.</summary>
		public FieldType FieldType { get; internal set; }

		/// <summary>The field this character belongs to.</summary>
		public Field GetField()
		{
			FieldStart start = this as FieldStart;
			if (start == null)
			{
				int depth = 0;
				for (Node node = PreviousSibling; node != null; node = node.PreviousSibling)
				{
					if (node is FieldEnd)
						depth++;
					else if (node is FieldStart fs)
					{
						if (depth == 0)
						{
							start = fs;
							break;
						}
						depth--;
					}
				}
			}
			return start == null ? null : Field.Create(start);
		}
	}

	/// <summary>Start of a field.</summary>
	public class FieldStart : FieldChar
	{
		/// <summary>Starts a field of the kind.</summary>
		public FieldStart(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.FieldStart;

		/// <inheritdoc/>
		public override string GetText() => "\u0013";

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFieldStart(this) != VisitorAction.Stop;
	}

	/// <summary>Separates a field's code from its result.</summary>
	public class FieldSeparator : FieldChar
	{
		/// <summary>Separates the field's code from its result.</summary>
		public FieldSeparator(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.FieldSeparator;

		/// <inheritdoc/>
		public override string GetText() => "\u0014";

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFieldSeparator(this) != VisitorAction.Stop;
	}

	/// <summary>End of a field.</summary>
	public class FieldEnd : FieldChar
	{
		/// <summary>Ends a field of the kind.</summary>
		public FieldEnd(DocumentBase doc, FieldType fieldType) : base(doc, fieldType)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.FieldEnd;

		/// <inheritdoc/>
		public override string GetText() => "\u0015";

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFieldEnd(this) != VisitorAction.Stop;
	}

	/// <summary>A field: its code and result between its start, separator and end.</summary>
	public class Field
	{
		internal Field(FieldStart start)
		{
			Start = start;
			var code = new StringBuilder();
			var result = new StringBuilder();
			bool inResult = false;
			int depth = 0;
			for (Node node = start.NextSibling; node != null; node = node.NextSibling)
			{
				if (node is FieldStart)
					depth++;
				else if (node is FieldEnd)
				{
					if (depth == 0)
					{
						End = (FieldEnd)node;
						break;
					}
					depth--;
				}
				else if (node is FieldSeparator separator && depth == 0)
				{
					Separator = separator;
					inResult = true;
				}
				else
				{
					(inResult ? result : code).Append(node.GetText());
				}
			}
			FieldCode = code.ToString();
			Result = result.ToString();
		}

		internal static Field Create(FieldStart start)
		{
			return start.FieldType == FieldType.FieldHyperlink ? new FieldHyperlink(start) : new Field(start);
		}

		/// <summary>The kind of field.</summary>
		public FieldType Type => Start.FieldType;

		/// <summary>The start.</summary>
		public FieldStart Start { get; }

		/// <summary>The separator, or null.</summary>
		public FieldSeparator Separator { get; }

		/// <summary>The end, or null.</summary>
		public FieldEnd End { get; }

		/// <summary>The field's code.</summary>
		public string FieldCode { get; }

		/// <summary>The field's result text.</summary>
		public string Result { get; }

		/// <summary>The field's code.</summary>
		public string GetFieldCode() => FieldCode;
	}

	/// <summary>A HYPERLINK field.</summary>
	public class FieldHyperlink : Field
	{
		internal FieldHyperlink(FieldStart start) : base(start)
		{
			var match = Regex.Match(FieldCode, "HYPERLINK\\s+(?:(?:\\\\[a-z]\\s+(?:\"[^\"]*\"|\\S+)\\s+)*)\"([^\"]*)\"", RegexOptions.IgnoreCase);
			if (match.Success)
				Address = match.Groups[1].Value;
			var sub = Regex.Match(FieldCode, "\\\\l\\s+\"([^\"]*)\"", RegexOptions.IgnoreCase);
			if (sub.Success)
				SubAddress = sub.Groups[1].Value;
			if (Address == null && SubAddress != null)
				Address = null;
		}

		/// <summary>The link's target, or null.</summary>
		public string Address { get; }

		/// <summary>The bookmark the link points to, or null.</summary>
		public string SubAddress { get; }
	}

	/// <summary>A form field (text input, check box, drop-down) inside a field.</summary>
	public class FormField : Node
	{
		/// <summary>A new form field.</summary>
		public FormField(DocumentBase doc) : base(doc)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.FormField;

		/// <summary>The form field's name.</summary>
		public string Name { get; set; } = string.Empty;

		/// <summary>The form field's result text.</summary>
		public string Result { get; set; } = string.Empty;

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) => visitor.VisitFormField(this) != VisitorAction.Stop;
	}
}

namespace Aspose.Words.Lists
{
	/// <summary>Numbering style of a list level.</summary>
	public enum NumberStyle
	{
		Arabic,
		UppercaseRoman,
		LowercaseRoman,
		UppercaseLetter,
		LowercaseLetter,
		Ordinal,
		Bullet = 23,
		LeadingZero = 22,
		None = 255,
	}

	/// <summary>What follows a list label.</summary>
	public enum ListTrailingCharacter
	{
		Tab,
		Space,
		Nothing,
	}

	/// <summary>One level of a list definition.</summary>
	public class ListLevel
	{
		/// <summary>Numbering style.</summary>
		public NumberStyle NumberStyle { get; set; } = NumberStyle.Arabic;

		/// <summary>
		/// The label pattern: the characters \x0000..\x0008 stand for the numbers of levels 1..9
		/// ("\x0000." for "1."), a bullet level holds its bullet character.
		/// </summary>
		public string NumberFormat { get; set; } = "\u0000.";

		/// <summary>What follows the label.</summary>
		public ListTrailingCharacter TrailingCharacter { get; set; } = ListTrailingCharacter.Tab;

		/// <summary>Position of the tab after the label, in points.</summary>
		public double TabPosition { get; set; }

		/// <summary>Indent of the text, in points.</summary>
		public double TextPosition { get; set; }

		/// <summary>Position of the label, in points.</summary>
		public double NumberPosition { get; set; }

		/// <summary>First number.</summary>
		public int StartAt { get; set; } = 1;

		/// <summary>Font of the label.</summary>
		public Font Font { get; } = new Font();
	}

	/// <summary>A list definition: up to nine levels.</summary>
	public class List
	{
		internal List(int listId)
		{
			ListId = listId;
			for (int i = 0; i < 9; i++)
				ListLevels.Add(new ListLevel { NumberFormat = ((char)i) + ".", TextPosition = 36 * (i + 1), TabPosition = 36 * (i + 1), NumberPosition = 36 * i + 18 });
		}

		/// <summary>The list's identifier.</summary>
		public int ListId { get; }

		/// <summary>The levels.</summary>
		public List<ListLevel> ListLevels { get; } = new List<ListLevel>();

		/// <summary>Whether levels are numbered independently of each other.</summary>
		public bool IsMultiLevel => true;
	}

	/// <summary>The list membership of a paragraph.</summary>
	public class ListFormat
	{
		private readonly Paragraph Owner;

		internal ListFormat(Paragraph owner)
		{
			Owner = owner;
		}

		/// <summary>The list, or null when the paragraph is no list item.</summary>
		public List List { get; set; }

		/// <summary>The paragraph's level (0..8).</summary>
		public int ListLevelNumber { get; set; }

		/// <summary>The level definition in effect, or null.</summary>
		public ListLevel ListLevel => List == null ? null : List.ListLevels[Math.Max(0, Math.Min(8, ListLevelNumber))];

		/// <summary>Whether the paragraph is a list item.</summary>
		public bool IsListItem => List != null;

		/// <summary>Takes the paragraph out of its list.</summary>
		public void RemoveNumbers() => List = null;

		internal void CopyFrom(ListFormat other)
		{
			List = other.List;
			ListLevelNumber = other.ListLevelNumber;
		}
	}

	/// <summary>The label of a list paragraph, computed by <see cref="Document.UpdateListLabels"/>.</summary>
	public class ListLabel
	{
		private readonly Paragraph Owner;

		internal ListLabel(Paragraph owner)
		{
			Owner = owner;
		}

		/// <summary>The label's text ("1.", "a)", a bullet).</summary>
		public string LabelString { get; internal set; } = string.Empty;

		/// <summary>The number of the item at its level.</summary>
		public int LabelValue { get; internal set; }

		/// <summary>The label's font: the level's font over the paragraph mark's font.</summary>
		public Font Font
		{
			get
			{
				var font = new Font();
				font.FlattenFrom(Owner.ParagraphBreakFont);
				var level = Owner.ListFormat.ListLevel;
				if (level != null)
				{
					var own = new Font();
					own.FlattenFrom(level.Font);
					foreach (var name in new[] { "Name" })
					{
						if (level.Font.HasOwn(name))
							font.Name = level.Font.Name;
					}
				}
				return font;
			}
		}
	}

	/// <summary>Computes list labels.</summary>
	internal static class ListNumbering
	{
		internal static void Update(Document document)
		{
			var counters = new Dictionary<List, int[]>();
			foreach (var paragraph in document.Descendants().OfType<Paragraph>())
			{
				var list = paragraph.ListFormat.List;
				if (list == null)
					continue;
				if (!counters.TryGetValue(list, out int[] counts))
				{
					counts = new int[9];
					for (int i = 0; i < 9; i++)
						counts[i] = list.ListLevels[i].StartAt - 1;
					counters[list] = counts;
				}
				int level = Math.Max(0, Math.Min(8, paragraph.ListFormat.ListLevelNumber));
				counts[level]++;
				for (int i = level + 1; i < 9; i++)
					counts[i] = list.ListLevels[i].StartAt - 1;
				var definition = list.ListLevels[level];
				paragraph.ListLabel.LabelValue = counts[level];
				if (definition.NumberStyle == NumberStyle.Bullet)
				{
					paragraph.ListLabel.LabelString = definition.NumberFormat;
					continue;
				}
				var label = new StringBuilder();
				foreach (char c in definition.NumberFormat ?? string.Empty)
				{
					if (c < 9)
						label.Append(Format(Math.Max(counts[c], 1), list.ListLevels[c].NumberStyle));
					else
						label.Append(c);
				}
				paragraph.ListLabel.LabelString = label.ToString();
			}
		}

		internal static string Format(int value, NumberStyle style)
		{
			switch (style)
			{
				case NumberStyle.UppercaseRoman:
					return Roman(value);
				case NumberStyle.LowercaseRoman:
					return Roman(value).ToLowerInvariant();
				case NumberStyle.UppercaseLetter:
					return Letters(value);
				case NumberStyle.LowercaseLetter:
					return Letters(value).ToLowerInvariant();
				case NumberStyle.LeadingZero:
					return value.ToString("00");
				case NumberStyle.None:
					return string.Empty;
				default:
					return value.ToString();
			}
		}

		private static string Roman(int value)
		{
			var numerals = new[] { (1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"), (50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I") };
			var text = new StringBuilder();
			foreach (var (number, numeral) in numerals)
			{
				while (value >= number)
				{
					text.Append(numeral);
					value -= number;
				}
			}
			return text.ToString();
		}

		private static string Letters(int value)
		{
			char letter = (char)('A' + (value - 1) % 26);
			return new string(letter, (value - 1) / 26 + 1);
		}
	}
}

namespace Aspose.Words.Markup
{
	/// <summary>A smart tag around runs.</summary>
	public class SmartTag : CompositeNode
	{
		/// <summary>A new empty smart tag.</summary>
		public SmartTag(DocumentBase doc) : base(doc)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.SmartTag;

		/// <summary>The tag's element name.</summary>
		public string Element { get; set; } = string.Empty;

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitSmartTagStart(this), () => visitor.VisitSmartTagEnd(this));
	}

	/// <summary>A content control around inline or block content.</summary>
	public class StructuredDocumentTag : CompositeNode
	{
		/// <summary>A new empty content control.</summary>
		public StructuredDocumentTag(DocumentBase doc) : base(doc)
		{
		}

		/// <inheritdoc/>
		public override NodeType NodeType => NodeType.StructuredDocumentTag;

		/// <summary>The control's tag.</summary>
		public string Tag { get; set; } = string.Empty;

		/// <summary>The control's title.</summary>
		public string Title { get; set; } = string.Empty;

		/// <inheritdoc/>
		public override bool Accept(DocumentVisitor visitor) =>
			AcceptComposite(visitor, () => visitor.VisitStructuredDocumentTagStart(this), () => visitor.VisitStructuredDocumentTagEnd(this));
	}
}
