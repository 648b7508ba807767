// Stand-in for the document builder of the word-processing library (Aspose.Words.DocumentBuilder):
// writes text, paragraphs, hyperlinks, images, tables and other documents at a cursor that stands
// at the end of the current paragraph.
using System;
using System.IO;
using System.Linq;
using Aspose.Words.Drawing;
using Aspose.Words.Fields;
using Aspose.Words.Tables;

namespace Aspose.Words
{
	/// <summary>Breaks the builder can insert.</summary>
	public enum BreakType
	{
		ParagraphBreak,
		PageBreak,
		ColumnBreak,
		SectionBreakContinuous,
		SectionBreakNewPage,
		LineBreak,
	}

	/// <summary>Writes content into a document at its cursor (the end of the current paragraph).</summary>
	public class DocumentBuilder
	{
		/// <summary>A builder of a new blank document.</summary>
		public DocumentBuilder() : this(new Document())
		{
		}

		/// <summary>A builder of the document, with the cursor at its end.</summary>
		public DocumentBuilder(Document doc)
		{
			Document = doc ?? throw new ArgumentNullException(nameof(doc));
			Font = new Font();
			MoveToDocumentEnd();
		}

		/// <summary>The document.</summary>
		public Document Document { get; }

		/// <summary>Formatting of the runs written next.</summary>
		public Font Font { get; }

		/// <summary>The paragraph at the cursor.</summary>
		public Paragraph CurrentParagraph { get; private set; }

		/// <summary>Formatting of the current paragraph (and of the paragraphs it starts).</summary>
		public ParagraphFormat ParagraphFormat => CurrentParagraph.ParagraphFormat;

		/// <summary>The table being built, or null.</summary>
		private Table CurrentTable;
		private Row CurrentRow;

		/// <summary>Moves the cursor to the end of the document.</summary>
		public void MoveToDocumentEnd()
		{
			var section = Document.LastSection;
			if (section == null)
			{
				section = new Section(Document);
				Document.AppendChild(section);
			}
			section.EnsureMinimum();
			CurrentParagraph = section.Body.LastParagraph;
		}

		/// <summary>Moves the cursor to the start of the document.</summary>
		public void MoveToDocumentStart()
		{
			Document.FirstSection.EnsureMinimum();
			CurrentParagraph = Document.FirstSection.Body.FirstParagraph;
		}

		private Run NewRun(string text)
		{
			var run = new Run(Document, text);
			run.Font.CopyFrom(Font);
			return run;
		}

		/// <summary>Writes the text (line breaks "\v", tabs and page breaks "\f" as control characters).</summary>
		public void Write(string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			string[] parts = text.Replace("\r\n", "\r").Replace('\n', '\r').Split('\r');
			for (int i = 0; i < parts.Length; i++)
			{
				if (i > 0)
					InsertParagraph();
				if (parts[i].Length > 0)
					CurrentParagraph.AppendChild(NewRun(parts[i]));
			}
		}

		/// <summary>Ends the current paragraph.</summary>
		public void Writeln() => InsertParagraph();

		/// <summary>Writes the text and ends the paragraph.</summary>
		public void Writeln(string text)
		{
			Write(text);
			InsertParagraph();
		}

		/// <summary>Starts a new paragraph after the current one, with the same formatting; it becomes current.</summary>
		public Paragraph InsertParagraph()
		{
			var paragraph = new Paragraph(Document);
			paragraph.ParagraphFormat.CopyFrom(CurrentParagraph.ParagraphFormat);
			paragraph.ListFormat.CopyFrom(CurrentParagraph.ListFormat);
			CurrentParagraph.ParentNode.InsertAfter(paragraph, CurrentParagraph);
			CurrentParagraph = paragraph;
			return paragraph;
		}

		/// <summary>Inserts a break.</summary>
		public void InsertBreak(BreakType breakType)
		{
			switch (breakType)
			{
				case BreakType.LineBreak:
					CurrentParagraph.AppendChild(NewRun(ControlChar.LineBreak));
					break;
				case BreakType.PageBreak:
				case BreakType.SectionBreakNewPage:
					CurrentParagraph.AppendChild(NewRun(ControlChar.PageBreak));
					InsertParagraph();
					break;
				default:
					InsertParagraph();
					break;
			}
		}

		/// <summary>Writes a hyperlink field with the text; a bookmark link points inside the document.</summary>
		public Field InsertHyperlink(string displayText, string urlOrBookmark, bool isBookmark) => InsertHyperlink(displayText, urlOrBookmark, isBookmark, addHyperlinkStyle: true);

		/// <summary>
		/// Writes a hyperlink field with the text; a bookmark link points inside the document. With
		/// <paramref name="addHyperlinkStyle"/> false the text keeps the builder's font instead of the
		/// hyperlink look (blue, underlined).
		/// </summary>
		public Field InsertHyperlink(string displayText, string urlOrBookmark, bool isBookmark = false, bool addHyperlinkStyle = true)
		{
			var start = new FieldStart(Document, FieldType.FieldHyperlink);
			CurrentParagraph.AppendChild(start);
			string code = isBookmark ? " HYPERLINK \\l \"" + urlOrBookmark + "\" " : " HYPERLINK \"" + urlOrBookmark + "\" ";
			CurrentParagraph.AppendChild(NewRun(code));
			CurrentParagraph.AppendChild(new FieldSeparator(Document, FieldType.FieldHyperlink));
			var result = NewRun(displayText);
			if (addHyperlinkStyle && !result.Font.HasOwn(nameof(Font.Color)))
				result.Font.Color = System.Drawing.Color.Blue;
			if (addHyperlinkStyle && !result.Font.HasOwn(nameof(Font.Underline)))
				result.Font.Underline = Underline.Single;
			CurrentParagraph.AppendChild(result);
			CurrentParagraph.AppendChild(new FieldEnd(Document, FieldType.FieldHyperlink));
			return start.GetField();
		}

		/// <summary>Inserts an inline picture of the size in points (a negative size keeps the picture's own).</summary>
		public Shape InsertImage(byte[] imageBytes, double width, double height)
		{
			var shape = new Shape(Document, ShapeType.Image);
			shape.ImageData.SetImage(imageBytes);
			var size = shape.ImageData.ImageSize;
			shape.Width = width >= 0 ? width : size.WidthPoints;
			shape.Height = height >= 0 ? height : size.HeightPoints;
			CurrentParagraph.AppendChild(shape);
			return shape;
		}

		/// <summary>Inserts an inline picture at its own size.</summary>
		public Shape InsertImage(byte[] imageBytes) => InsertImage(imageBytes, -1, -1);

		/// <summary>Inserts an inline picture from a stream at its own size.</summary>
		public Shape InsertImage(Stream stream)
		{
			using var memory = new MemoryStream();
			stream.CopyTo(memory);
			return InsertImage(memory.ToArray());
		}

		/// <summary>Inserts an inline picture from a stream at the size in points (a negative size keeps the picture's own).</summary>
		public Shape InsertImage(Stream stream, double width, double height)
		{
			using var memory = new MemoryStream();
			stream.CopyTo(memory);
			return InsertImage(memory.ToArray(), width, height);
		}

		/// <summary>Inserts an inline picture from a file at its own size.</summary>
		public Shape InsertImage(string fileName) => InsertImage(File.ReadAllBytes(fileName));

		/// <summary>Inserts the body content of another document at the cursor.</summary>
		public Node InsertDocument(Document srcDoc, ImportFormatMode importFormatMode)
		{
			var importer = new NodeImporter(srcDoc, Document, importFormatMode);
			Node anchor = CurrentParagraph;
			CompositeNode parent = CurrentParagraph.ParentNode;
			Node first = null;
			foreach (Section section in srcDoc.Sections)
			{
				foreach (Node node in section.Body.ChildNodes)
				{
					var copy = importer.ImportNode(node, true);
					CopyStyles(copy, srcDoc);
					if (anchor == CurrentParagraph && !CurrentParagraph.HasChildNodes)
						parent.InsertBefore(copy, anchor);
					else
						parent.InsertAfter(copy, anchor);
					if (!(anchor == CurrentParagraph && !CurrentParagraph.HasChildNodes))
						anchor = copy;
					first ??= copy;
				}
			}
			return first;
		}

		private void CopyStyles(Node node, Document source)
		{
			foreach (var paragraph in new[] { node }.Concat(node is CompositeNode c ? c.Descendants() : Enumerable.Empty<Node>()).OfType<Paragraph>())
			{
				var style = paragraph.ParagraphFormat.Style;
				if (style != null && style.Styles != Document.Styles)
					paragraph.ParagraphFormat.Style = Document.Styles[style.Name] ?? Document.Styles.AddCopy(style);
			}
		}

		/// <summary>Starts a table before the current paragraph.</summary>
		public Table StartTable()
		{
			CurrentTable = new Table(Document);
			CurrentParagraph.ParentNode.InsertBefore(CurrentTable, CurrentParagraph);
			CurrentRow = null;
			return CurrentTable;
		}

		/// <summary>Starts a cell (and a row when none is open); the cursor moves into it.</summary>
		public Cell InsertCell()
		{
			if (CurrentTable == null)
				StartTable();
			if (CurrentRow == null)
			{
				CurrentRow = new Row(Document);
				CurrentTable.AppendChild(CurrentRow);
			}
			var cell = new Cell(Document);
			CurrentRow.AppendChild(cell);
			cell.EnsureMinimum();
			CurrentParagraph = cell.FirstParagraph;
			return cell;
		}

		/// <summary>Ends the current row.</summary>
		public Row EndRow()
		{
			var row = CurrentRow;
			CurrentRow = null;
			return row;
		}

		/// <summary>Ends the table; the cursor moves after it.</summary>
		public Table EndTable()
		{
			var table = CurrentTable;
			CurrentTable = null;
			CurrentRow = null;
			if (table != null)
			{
				var next = table.NextSibling as Paragraph;
				if (next == null)
				{
					next = new Paragraph(Document);
					table.ParentNode.InsertAfter(next, table);
				}
				CurrentParagraph = next;
			}
			return table;
		}
	}
}
