using System.IO;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The RTF side and the AHTML side of turning a rich text into AHTML. The document model of a rich
/// text (RtfDocument) is read through the Windows rich edit control, which does not run here; these
/// tests check the managed reader of the RTF tables and the AHTML generation.
/// </summary>
public class RtfToAhtmlTests
{
	private const string Rtf =
		@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}{\colortbl;\red255\green0\blue0;}" +
		@"\pard First paragraph with {\b bold} text.\par" +
		@"\pard Second paragraph with {\i italic} text.\par" +
		@"\trowd\cellx2000\cellx4000\pard\intbl A1\cell B1\cell\row" +
		@"\trowd\cellx2000\cellx4000\pard\intbl A2\cell B2\cell\row" +
		@"\pard}";

	[Fact]
	public void MiniRtfParserReadsTheTableAndColorsOfTheText()
	{
		var parser = new RENVETIX.MiniRtfParser.MiniRtfParser();

		Assert.True(parser.Parse(Rtf));
		var table = Assert.Single(parser.Tables);
		Assert.Equal(2, table.Rows.Count);
		Assert.All(table.Rows, row =>
		{
			Assert.Equal(2, row.Cells.Count);
			Assert.All(row.Cells, cell => Assert.True(cell.HasContent));
		});
		Assert.Equal(2, parser.ColorTable.Length);
		Assert.True(parser.ColorTable[1].GetColor(out var red, out var green, out var blue));
		Assert.Equal((255, 0, 0), (red, green, blue));
	}

	/// <summary>A list number read from the end of "hi" is the Roman i, which starts after the h.</summary>
	[Fact]
	public void RomanNumberAtTheEndOfAWordStartsAfterTheLetterBeforeIt()
	{
		var end = 1;
		Assert.True(RENVETIX.RtfModel.ListNumberConvertion.DetectNumbersAtEnd("hi", ref end, out _, out var roman, out _, out _));
		Assert.Equal((1, 0), (roman, end));
	}

	[Fact]
	public void AhtmlGeneratorWritesParagraphsFormattingAndTable()
	{
		var parser = new RENVETIX.MiniRtfParser.MiniRtfParser();
		Assert.True(parser.Parse(Rtf));
		var parsedTable = Assert.Single(parser.Tables);

		var generator = new HtmlGenerator("RTF");
		var body = generator.Body;
		using (var paragraph = body.AddParagraph())
		{
			paragraph.AddSpan("First paragraph with ");
			paragraph.AddBold("bold");
			paragraph.AddSpan(" text.");
		}
		using (var paragraph = body.AddParagraph())
		{
			paragraph.AddSpan("Second paragraph with ");
			paragraph.AddItalic("italic");
			paragraph.AddSpan(" text.");
		}
		using (var table = body.AddTable())
		using (var tableBody = table.AddTableBody())
		{
			for (var r = 0; r < parsedTable.Rows.Count; r++)
			{
				using var row = tableBody.AddTableRow();
				for (var c = 0; c < parsedTable.Rows[r].Cells.Count; c++)
				{
					row.AddTableCell($"{(char)('A' + c)}{r + 1}");
				}
			}
		}

		using var output = new MemoryStream();
		generator.SaveHtml(output);
		var html = Encoding.UTF8.GetString(output.ToArray());

		Assert.Contains("First paragraph with ", html);
		Assert.Contains("<b", html);
		Assert.Contains("bold</b>", html);
		Assert.Contains("<i", html);
		Assert.Contains("italic</i>", html);
		Assert.Contains("Second paragraph with ", html);
		Assert.Equal(2, CountOf(html, "<p"));
		Assert.Contains("<table", html);
		Assert.Equal(2, CountOf(html, "<tr"));
		Assert.Equal(4, CountOf(html, "<td"));
		Assert.Contains(">B2</span></td>", html);
	}

	private static int CountOf(string text, string part)
	{
		var count = 0;
		for (var index = text.IndexOf(part); index >= 0; index = text.IndexOf(part, index + part.Length))
		{
			count++;
		}
		return count;
	}

	[Fact]
	public void TrimmingACellEndKeepsTheParagraphMarkAfterIt()
	{
		// As the DOM loader trims a cell paragraph once the table's cells exist.
		var paragraph = new RENVETIX.RtfModel.RtfParagraph(0, 1, null, true);
		var fragment = new RENVETIX.RtfModel.RtfTextFragment(0, 4, "A1\a\r");
		paragraph.AddTextFragment(fragment);

		paragraph.TrimInternalTableCharacters();

		Assert.Equal("A1\r", fragment.Text);
	}

	[Fact]
	public void ARowWithoutCellsDoesNotEndTheWalkOverTheParagraphs()
	{
		static RENVETIX.RtfModel.RtfParagraph Paragraph(string text)
		{
			var paragraph = new RENVETIX.RtfModel.RtfParagraph(0, 1, null, true);
			paragraph.AddTextFragment(new RENVETIX.RtfModel.RtfTextFragment(0, text.Length, text));
			return paragraph;
		}
		static RENVETIX.RtfModel.RtfTableRow Row(params RENVETIX.RtfModel.RtfSegment[] segments)
		{
			var row = RENVETIX.RtfModel.RtfTableRow.NewTemp();
			foreach (var segment in segments)
				row.AddSegment(segment);
			return row;
		}
		var document = new RENVETIX.RtfModel.RtfDocument();
		document.AddParagraph(Paragraph("Before\r"));
		document.AddParagraph(Paragraph("\uFFF9\r"));
		document.AddParagraph(Paragraph("After\r"));
		var table = new RENVETIX.RtfModel.RtfTable();
		table.AddRow(Row(Paragraph("\uFFF9\r"), Paragraph("\uFFFB\r")));
		table.AddRow(Row(Paragraph("\uFFF9\r"), Paragraph("A1\a\r"), Paragraph("\uFFFB\r")));
		// As the DOM loader puts a detected table in place of its segments.
		document.ReplaceSegments(1, 1, new[] { table });

		var texts = new System.Collections.Generic.List<string>();
		document.WithAllVisibleParaSegmentsDoWhile(paragraph =>
		{
			texts.Add(paragraph.TextFragments[0].Text);
			return true;
		});

		Assert.Equal(new[] { "Before\r", "A1\a\r", "After\r" }, texts);
	}

	[Fact]
	public void AListNumberCutOffBeforeTheCellIsTrimmedStaysCutOff()
	{
		// Lists are detected before tables: the list number is cut off by the offset, then the cell end trimmed.
		var paragraph = new RENVETIX.RtfModel.RtfParagraph(0, 1, null, true);
		var fragment = new RENVETIX.RtfModel.RtfTextFragment(0, 8, "1.\tItem\a");
		paragraph.AddTextFragment(fragment);
		fragment.Offset = 3;

		paragraph.TrimInternalTableCharacters();

		var text = "";
		fragment.TextRepresentation.WhithAllEnabledPartsDoWhile(part =>
		{
			text += part.ValidModelText;
			return true;
		});
		Assert.Equal("Item", text);
	}
}
