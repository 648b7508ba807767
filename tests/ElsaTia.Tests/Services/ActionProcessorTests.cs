using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ImportExport.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Xunit;
using TextModel = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;

namespace RENVETIX.ElsaTia.Tests.Services;

/// <summary>
/// ActionRequests handled in process by the program's action processors (parts 003 and 049): a
/// text (a project bundle's model description) normalized by the import/export processor, and a
/// request that names no action, which comes back with the processor's error; and documents saved and
/// loaded by the text processor.
/// </summary>
[Collection("Services")]
public class ActionProcessorTests
{
	private const string Model =
		"<storedHU version=\"24.0.0\" name=\"Study\"><memos /><documents count=\"1\" /><users><user name=\"Anna\" id=\"1\" /></users></storedHU>";

	[Fact]
	public async Task TextRequestGoesThroughItsProcessorAndReturnsItsReply()
	{
		var processor = new ImportExportActionProcessor();
		var request = new ActionRequest
		{
			RequestId = "normalize-" + Guid.NewGuid(),
			ImportExport = new ImportExportRequest
			{
				NormalizeProjectBundleModel = new ImportExportRequest.Types.NormalizeProjectBundleModel { ModelDescription = Model }
			}
		};
		Assert.True(processor.CanHandleRequest(request));

		var reply = await processor.ProcessAsync(request, request.RequestId, new ProgressSync<ActionReply>(_ => { }));

		Assert.Null(reply.ExceptionInfo);
		Assert.Equal(request.RequestId, reply.ReplyId);
		Assert.True(reply.Complete);
		var normalized = reply.ImportExport.NormalizeProjectBundleModel.NormalizedModelDescription;
		// The model's parts come in the bundle's order: users, documents, memos.
		var users = normalized.IndexOf("<users", StringComparison.Ordinal);
		var documents = normalized.IndexOf("<documents", StringComparison.Ordinal);
		var memos = normalized.IndexOf("<memos", StringComparison.Ordinal);
		Assert.True(users >= 0 && users < documents && documents < memos, normalized);
		Assert.Contains("Anna", normalized);
	}

	private static async Task<ActionReply> ProcessTextAsync(TextModel.TextRequest textRequest)
	{
		var request = new ActionRequest { RequestId = "text-" + Guid.NewGuid(), Text = textRequest };
		var reply = await new TextActionProcessor().ProcessAsync(request, request.RequestId, new ProgressSync<ActionReply>(_ => { }));
		Assert.Null(reply.ExceptionInfo);
		return reply;
	}

	private static TextModel.AttributedSubstring Linked(string text, string link) =>
		new() { PlainText = text, Attributes = { new TextModel.Attribute { Link = link } } };

	/// <summary>A document that the text processor saves as XML loads again from that file.</summary>
	[Fact]
	public async Task TextDocumentSavedAsXmlLoadsAgain()
	{
		var path = Path.Combine(Path.GetTempPath(), "text-" + Guid.NewGuid().ToString("N") + ".xml");
		var document = new TextModel.AttributedString { Substrings = { new TextModel.AttributedSubstring { PlainText = "Rain in the morning." } } };

		await ProcessTextAsync(new TextModel.TextRequest { SaveDocument = new() { DocumentPath = path, AttributedString = document } });
		var loaded = await ProcessTextAsync(new TextModel.TextRequest { LoadDocument = new() { DocumentPath = path } });

		Assert.StartsWith("Rain in the morning.", string.Concat(loaded.Text.LoadDocument.AttributedString.Substrings.Select(s => s.PlainText)));
	}

	/// <summary>Two texts side by side that link to different targets keep each its own target through the
	/// text processor's document file.</summary>
	[Fact]
	public async Task AdjacentLinksKeepTheirTargetsInTheSavedDocument()
	{
		var path = Path.Combine(Path.GetTempPath(), "text-" + Guid.NewGuid().ToString("N") + ".atext3");
		var document = new TextModel.AttributedString { Substrings = { Linked("Rain", "https://rain.example/"), Linked("Sun", "https://sun.example/") } };

		await ProcessTextAsync(new TextModel.TextRequest { SaveDocument = new() { DocumentPath = path, AttributedString = document } });
		var loaded = await ProcessTextAsync(new TextModel.TextRequest { LoadDocument = new() { DocumentPath = path } });

		var links = loaded.Text.LoadDocument.AttributedString.Substrings
			.Where(s => s.Attributes.Any(a => a.PropertyCase == TextModel.Attribute.PropertyOneofCase.Link))
			.Select(s => (s.PlainText, s.Attributes.First(a => a.PropertyCase == TextModel.Attribute.PropertyOneofCase.Link).Link));
		Assert.Equal(new[] { ("Rain", "https://rain.example/"), ("Sun", "https://sun.example/") }, links);
	}

	/// <summary>The code units that the text processor counts for a document whose last paragraph, a list paragraph
	/// or a plain one, follows a table or a paragraph.</summary>
	private static async Task<int> CodeUnitCountAsync(bool afterTable, bool asList)
	{
		var path = Path.Combine(Path.GetTempPath(), "text-" + Guid.NewGuid().ToString("N") + ".atext3");
		using (var stream = File.Create(path))
		{
			var builder = new DocumentBuilder(new BinaryDocumentDestination(stream, false));
			builder.StartDocument();
			builder.StartParagraph(ParagraphStyle.Default);
			builder.EmitTextRun(CharacterStyle.Default, "Intro");
			if (afterTable)
			{
				builder.StartTable(TableStyle.Default, new TableColumnDefinition(Twip.FromPoints(100)));
				builder.StartTableRow();
				builder.StartTableCell(TableCellStyle.DefaultSingleBorder);
				builder.EmitTextRun(CharacterStyle.Default, "Cell");
				builder.EndTable();
			}
			if (asList)
				builder.StartListParagraph(ParagraphStyle.Default, UnorderedListItem.Bullet, CharacterStyle.Default);
			else
				builder.StartParagraph(ParagraphStyle.Default);
			builder.EmitTextRun(CharacterStyle.Default, "Item");
			builder.EndDocument();
		}

		var reply = await ProcessTextAsync(new TextModel.TextRequest { LoadDocumentRanges = new() { DocumentPath = path } });
		return reply.Text.LoadDocumentRanges.CodeUnitAndTextRanges.CodeUnitCount;
	}

	/// <summary>A list paragraph that ends the document after a table loses its trailing paragraph break as it
	/// does after a paragraph: it adds the same code units to the count as there.</summary>
	[Fact]
	public async Task ListParagraphAfterATableEndsTheDocumentsCodeUnits()
	{
		var listAfterParagraph = await CodeUnitCountAsync(false, true) - await CodeUnitCountAsync(false, false);
		var listAfterTable = await CodeUnitCountAsync(true, true) - await CodeUnitCountAsync(true, false);

		Assert.Equal(listAfterParagraph, listAfterTable);
	}

	/// <summary>An AHTML file with an inline SVG drawing between its paragraphs converts to AText.</summary>
	[Fact]
	public async Task AhtmlWithAnInlineDrawingConvertsToAtext()
	{
		var path = Path.Combine(Path.GetTempPath(), "text-" + Guid.NewGuid().ToString("N") + ".html");
		File.WriteAllText(path, "<html><body><p>Rain in the morning.</p><svg width=\"10\" height=\"10\"><rect width=\"10\" height=\"10\"/></svg><p>Sun at noon.</p></body></html>");

		var reply = await ProcessTextAsync(new TextModel.TextRequest { ConvertAhtmlToAtext = new() { Ahtml2Path = path } });

		Assert.False(reply.Text.ConvertAhtmlToAtext.Atext3Data.IsEmpty);
	}

	/// <summary>An AHTML table whose later row has a cell with a width spanning past the first row's columns
	/// converts to AText.</summary>
	[Fact]
	public async Task AhtmlTableCellWithWidthSpanningPastTheColumnsConvertsToAtext()
	{
		var path = Path.Combine(Path.GetTempPath(), "text-" + Guid.NewGuid().ToString("N") + ".html");
		File.WriteAllText(path, "<html><body><table><tr><td>Rain</td></tr><tr><td colspan=\"2\" width=\"100\">Sun</td></tr></table></body></html>");

		var reply = await ProcessTextAsync(new TextModel.TextRequest { ConvertAhtmlToAtext = new() { Ahtml2Path = path } });

		Assert.False(reply.Text.ConvertAhtmlToAtext.Atext3Data.IsEmpty);
	}

	/// <summary>A percent font size in AHTML is a share of the enclosing text's size.</summary>
	[Fact]
	public async Task AhtmlPercentFontSizeIsTakenFromTheEnclosingText()
	{
		var html = Path.Combine(Path.GetTempPath(), "text-" + Guid.NewGuid().ToString("N") + ".html");
		File.WriteAllText(html, "<html><body><p><span style=\"font-size:20pt\">Rain <span style=\"font-size:50%\">drops</span></span></p></body></html>");
		var converted = await ProcessTextAsync(new TextModel.TextRequest { ConvertAhtmlToAtext = new() { Ahtml2Path = html } });
		var atext = Path.ChangeExtension(html, ".atext3");
		File.WriteAllBytes(atext, converted.Text.ConvertAhtmlToAtext.Atext3Data.ToByteArray());

		var loaded = await ProcessTextAsync(new TextModel.TextRequest { LoadDocument = new() { DocumentPath = atext } });

		var drops = loaded.Text.LoadDocument.AttributedString.Substrings.Single(s => s.PlainText.Contains("drops"));
		Assert.Equal(10f, drops.Attributes.Single(a => a.PropertyCase == TextModel.Attribute.PropertyOneofCase.Font).Font.Size);
	}

	[Fact]
	public void RequestForNoKnownActionComesBackWithTheProcessorsError()
	{
		var processor = new ImportExportActionProcessor();
		var request = new ActionRequest { RequestId = "unknown-" + Guid.NewGuid(), ImportExport = new ImportExportRequest() };

		var reply = processor.Process(request, null);

		Assert.NotNull(reply.ExceptionInfo);
		Assert.Contains("Could not determine correct method to call", reply.ExceptionInfo.Exception.Description);
	}
}
