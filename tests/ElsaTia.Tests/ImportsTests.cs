using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ClosedXML.Excel;
using Note = Evernote.ZENTEREX.Type.Note;
using Resource = Evernote.ZENTEREX.Type.Resource;
using ResourceAttributes = Evernote.ZENTEREX.Type.ResourceAttributes;
using EvernoteSDK;
using RENVETIX.ElsaTia.BusinessFramework.Text.ReferenceManager;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Import jobs that need no project: the business framework's survey model (070) from a workbook
/// made here, a BibTeX entry (070), and a note's ENML exported as HTML with its image (088).
/// Every file is made by the test in a temporary folder.
/// </summary>
public class ImportsTests : IDisposable
{
	private readonly string Folder = Path.Combine(Path.GetTempPath(), "ElsaTia.Tests.Imports." + Guid.NewGuid().ToString("N"));

	public ImportsTests() => Directory.CreateDirectory(Folder);

	public void Dispose()
	{
		try { Directory.Delete(Folder, true); } catch (IOException) { }
	}

	[Fact]
	public void SurveyModelBuildsOneCasePerRow()
	{
		var path = ImportJobTests.Workbook(Path.Combine(Folder, "survey.xlsx"),
			["!Name", ":Gender", "What do you like about the city?"],
			["Anna", "female", "The old bridges and the river."],
			["Ben", "male", "Quiet parks."],
			["Clara", "female", ""]);

		var importer = new SurveyImporter(path) { WorkDirectory = Path.Combine(Folder, "cases") };
		var (options, contents) = importer.Start();
		Assert.Equal(3, contents.Count);
		var survey = importer.Finish(options);

		Assert.Equal(new[] { "Anna", "Ben", "Clara" }, survey.Cases.Select(c => c.Name));
		var anna = survey.Cases[0];
		Assert.Contains(anna.DocumentGroups, g => g.Name == "Gender::female");
		Assert.Contains(survey.Cases[1].DocumentGroups, g => g.Name == "Gender::male");
		Assert.Contains(anna.DocumentGroups, g => g.Name == SurveyCase.ImportedGroupName);
		// The open-ended answer is the coded text of the case's document.
		var link = Assert.Single(anna.Links);
		Assert.Equal("What do you like about the city?", link.Code.Name);
		Assert.Equal("The old bridges and the river.", link.Quotation.TextContent);
		Assert.Empty(survey.Cases[2].Links);
		Assert.All(survey.Cases, c => Assert.True(new FileInfo(c.FilePath).Length > 0));
	}

	[Fact]
	public void SurveyDecimalsWrittenWithADecimalCommaKeepTheirValue()
	{
		var path = ImportJobTests.Workbook(Path.Combine(Folder, "scores.xlsx"), ["!Name", "Score"], ["Anna", "1,5"], ["Ben", "2,25"]);

		// A survey exported where the comma is the decimal separator, imported in that culture.
		var culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try
		{
			var importer = new SurveyImporter(path) { WorkDirectory = Path.Combine(Folder, "cases") };
			var table = importer.FinishAsSurveyTable(importer.Start().Item1);
			var score = table.Questions.ToList().FindIndex(q => q.Name == "Score");
			Assert.Equal(new[] { 1.5m, 2.25m }, table.Participants.Select(p => p.Answers[score].DecimalValue));
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void BibTeXEntryParses()
	{
		var path = Path.Combine(Folder, "refs.bib");
		File.WriteAllText(path,
			"@article{miller2021,\n" +
			"  title = {Coding Interviews in Practice},\n" +
			"  author = {Miller, Anna; Smith, Ben},\n" +
			"  journal = {Journal of Qualitative Methods},\n" +
			"  year = {2021},\n" +
			"  pages = {12--34}\n" +
			"}\n");

		var parser = new BibTeXParser(path);
		Assert.Equal(1, parser.Process());

		var reference = Assert.Single(parser.References);
		Assert.Equal("Coding Interviews in Practice", reference.Titles.Single());
		Assert.Equal("Journal of Qualitative Methods", reference.Journal);
		Assert.Equal("2021", reference.Year);
		// The parser splits list fields at semicolons.
		Assert.Equal(2, reference.Authors.Count);
		Assert.Contains("Miller", reference.Authors[0]);
	}

	[Fact]
	public void NoteContentExportsAsHtmlWithItsImage()
	{
		var image = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 4, 5 };
		var hash = MD5.HashData(image);
		var hex = Convert.ToHexString(hash).ToLowerInvariant();
		var content =
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
			"<!DOCTYPE en-note SYSTEM \"http://xml.evernote.com/pub/enml2.dtd\">" +
			"<en-note><div>Interview with &quot;Anna&quot; about the river.</div>" +
			"<en-media type=\"image/png\" hash=\"" + hex + "\" width=\"40\"/>" +
			"<pre>line one</pre></en-note>";

		var resource = new Resource { Mime = "image/png", Data = new Evernote.ZENTEREX.Type.Data { BodyHash = hash, Size = image.Length }, Attributes = new ResourceAttributes { FileName = "river.png" } };
		var note = new Note { Guid = Guid.NewGuid().ToString(), Title = "River interview", Content = content, Resources = [resource] };

		var body = new EmbeddedResource(note);
		body.AddResource(new ExternalResource(resource, string.Empty));
		Assert.False(body.IsResolved());
		body.ResourceResolved(new ENNote(content, [new ENResource(image, "image/png", "river.png")]));
		Assert.True(body.HasContent());

		var exported = body.ExportResource(Folder);

		Assert.Equal(Path.Combine(Folder, "River interview.html"), exported);
		var html = File.ReadAllText(exported, Encoding.UTF8);
		Assert.Contains("<title>River interview</title>", html);
		Assert.Contains("<body><div>Interview with &quot;Anna&quot; about the river.</div>", html);
		Assert.Contains("<pre>line one</pre></body>", html);
		Assert.DoesNotContain("en-note", html);
		Assert.DoesNotContain("en-media", html);
		Assert.Contains("<img src=\".\\river.png\" width=\"40\"", html);
		Assert.Equal(image, File.ReadAllBytes(Path.Combine(Folder, "river.png")));
	}

	/// <summary>
	/// The converted document's clean-up (RENVETIXConverter.CheckHTML) wraps a paragraph's lone text in a
	/// span and keeps the text.
	/// </summary>
	[Fact]
	public void ConvertedParagraphKeepsItsLoneText()
	{
		var html = new RENVETIX.ElsaTia.AsposeExtensions.RENVETIXConverter().CheckHTML(
			"<html><head></head><body><p>The river rose.</p></body></html>", Folder);

		Assert.Matches("<span[^>]*>The river rose.</span>", html);
		Assert.DoesNotContain(">span<", html);
	}

	#region Survey import through the Aspose extensions (part 100)

	/// <summary>
	/// A survey sheet converted into a folder whose name holds an ampersand: the case's index file
	/// (RENVETIXPrimaryDocument.Export) stays well-formed XML and names the case's HTML file.
	/// </summary>
	[Fact]
	public void SurveyCaseIndexStaysXmlInAFolderWithAnAmpersand()
	{
		var path = Path.Combine(Folder, "survey.xlsx");
		using (var workbook = new XLWorkbook())
		{
			var sheet = workbook.AddWorksheet("Survey");
			sheet.Cell(1, 1).Value = "!Name";
			sheet.Cell(1, 2).Value = "What do you like about the city?";
			sheet.Cell(2, 1).Value = "Anna";
			sheet.Cell(2, 2).Value = "The old bridges and the river.";
			workbook.SaveAs(path);
		}
		var outDir = Path.Combine(Folder, "R&D cases");
		Directory.CreateDirectory(outDir);

		new RENVETIX.ElsaTia.AsposeExtensions.RENVETIXSurveyImporter(null).Convert(path, outDir, ';');

		var index = System.Xml.Linq.XDocument.Load(Assert.Single(Directory.GetFiles(outDir, "*.xml")));
		var html = Assert.Single(Directory.GetFiles(outDir, "*.html"));
		Assert.Contains(index.Descendants("dataSource"), d => (string)d.Attribute("loc") == html);
	}

	/// <summary>
	/// A file of an unknown format handed to the HTML converter that has no callback receiver: the
	/// conversion reports failure instead of throwing.
	/// </summary>
	[Fact]
	public void HtmlConversionWithoutCallbackFailsQuietlyOnAnUnknownFormat()
	{
		var path = Path.Combine(Folder, "scan.bin");
		File.WriteAllBytes(path, [0x00, 0x17, 0x2A, 0x00, 0x05, 0x00, 0x41, 0x42]);

		var converted = new RENVETIX.ElsaTia.AsposeExtensions.HtmlConverter().Convert(path, Path.Combine(Folder, "scan.html"), null, Folder);

		Assert.False(converted);
		Assert.False(File.Exists(Path.Combine(Folder, "scan.html")));
	}

	#endregion
}
