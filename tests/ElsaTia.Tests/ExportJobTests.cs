using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using RENVETIX.ElsaTia.AsposeExporter;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Aspose.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.BusinessFramework.GIS.Services;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.ExcelExport;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using Xunit;
using SpreadSheetFormats = RENVETIX.ElsaTia.AsposeExtensions.SpreadSheetFormats;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// GIS documents and the reports that the program writes through the Aspose stand-in (Excel and Word),
/// read back with ClosedXML and OpenXml.
/// </summary>
[Collection(CoreCollection.Name)]
public class ExportJobTests
{
	private readonly CoreStart Start;

	public ExportJobTests(CoreStart start) => Start = start;

	/// <summary>
	/// A geo document as the "new geo document" command makes it (CreateNewGISDocumentAction), a quotation
	/// at a map point as the map's mouse selection makes it (a camera location, its text from the GIS
	/// iterator), kept over save and reopen; the GIS plugin's text service gives the location with the
	/// address that the geocoding finds (answered from its cache, so no service is asked).
	/// </summary>
	[Fact]
	public void GisDocumentKeepsItsLocationsAfterReopen()
	{
		const float latitude = 52.5f, longitude = 13.25f;
		var cache = Path.Combine(FolderManager.Current.SpecialFolderATLASAppDataDefault(), "GeoCodingCache");
		Directory.CreateDirectory(cache);
		var key = ((double)latitude).ToString(CultureInfo.InvariantCulture).Replace(".", "") + "_"
			+ ((double)longitude).ToString(CultureInfo.InvariantCulture).Replace(".", "") + ".cache";
		File.WriteAllText(Path.Combine(cache, key),
			"{\"place_id\":\"1\",\"lat\":\"52.5\",\"lon\":\"13.25\",\"display_name\":\"Platz 1, Berlin, Germany\",\"address\":{\"city\":\"Berlin\",\"country_code\":\"de\"}}");

		var libraryId = Start.CreateProject("Places");
		var session = Start.Open(libraryId);
		var document = Start.Work(wu => new CreateNewGISDocumentAction(session).Execute(wu));
		var location = new CameraLocation(longitude, latitude, null, AltitudeMode.ClampToGround, null, null, null);
		Start.Work(wu => new CreateQuotationAction(session, document.DefaultLayer(), location, new GISLocationContentIterator(location)).Execute(wu));
		Start.SaveAndClose(session);

		session = Start.Open(libraryId);
		new BusinessFramework.GIS.Plugin().ProjectSessionCreated(session);
		var reopened = Assert.Single(session.Project.Documents);
		Assert.Equal((document.Id, MediaContentType.Geographic), (reopened.Id, reopened.Medium.MediaType));
		var quotation = Assert.Single(ProjectJobTests.Items<Quotation>(reopened.DefaultLayer().Quotations));
		var point = Assert.IsAssignableFrom<ICameraLocation>(quotation.Location);
		Assert.Equal((latitude, longitude), (point.Latitude, point.Longitude));
		var text = TextualContentIteratorService.Execute(session, new TextualContentIteratorService.Parameters(reopened.Medium, quotation.Location)).Result.UpToEnd();
		Assert.Equal($"Lat: {latitude}, Lon: {longitude}, Platz 1, Berlin, Germany", text);
		session.Dispose();
	}

	/// <summary>
	/// The code-document table's report as the analysis' Excel export writes it (ExcelExporter: a sheet of
	/// the intermediate workbook XML with a frozen header row of codes and a row a document, then
	/// AsposeExcelExporter's conversion to .xlsx through the Aspose extensions' Excel writer), read back
	/// with ClosedXML.
	/// </summary>
	[Fact]
	public void CodeDocumentTableReportHoldsTheTableCells()
	{
		var workBook = new WorkBook();
		var sheet = workBook.NewSheet("Code-Document Table");
		var header = sheet.NewFrozenRow();
		header.AddEmptyCell(30);
		header.AddBoldCell("Weather", 11);
		header.AddBoldCell("Mood", 11);
		header.WriteData();
		foreach (var (name, weather, mood) in new[] { ("Interview 1", 3, 0), ("Interview 2", 1, 2) })
		{
			var row = sheet.NewRow();
			row.AddCell(name, 30);
			row.AddCell(weather, 16, HorizontalAlignment.Right, VerticalAlignment.Middle);
			row.AddCell(mood, 16, HorizontalAlignment.Right, VerticalAlignment.Middle);
			row.WriteData();
		}
		sheet.WriteData();
		workBook.WriteData();

		var path = Path.Combine(Start.Folder, "Places_CD.xlsx");
		var exporter = new AsposeExcelExporter(workBook.XMLFile, path, SpreadSheetFormats.Xlsx);
		exporter.Export();
		File.Delete(workBook.XMLFile);
		Assert.Equal((ResultType.Success, false), (exporter.Result.Result, exporter.Result.HasError));

		using var excel = new XLWorkbook(path);
		var written = excel.Worksheet("Code-Document Table");
		Assert.Equal(new[] { "", "Weather", "Mood" }, Enumerable.Range(1, 3).Select(c => written.Cell(1, c).GetString()));
		Assert.Equal(("Interview 1", 3d, 0d), (written.Cell(2, 1).GetString(), written.Cell(2, 2).GetDouble(), written.Cell(2, 3).GetDouble()));
		Assert.Equal(("Interview 2", 1d, 2d), (written.Cell(3, 1).GetString(), written.Cell(3, 2).GetDouble(), written.Cell(3, 3).GetDouble()));
	}

	/// <summary>
	/// Decimal and currency cells of the intermediate workbook XML keep all their digits in the .xlsx.
	/// </summary>
	[Fact]
	public void NumberCellsKeepAllTheirDigits()
	{
		var workBook = new WorkBook();
		var sheet = workBook.NewSheet("Weights");
		var row = sheet.NewRow();
		row.AddCell(1234567.891, 3, CellFormat.Float);
		row.AddCell(98765432.1, 1, CellFormat.Currency);
		row.WriteData();
		sheet.WriteData();
		workBook.WriteData();

		var path = Path.Combine(Start.Folder, "Weights.xlsx");
		var exporter = new AsposeExcelExporter(workBook.XMLFile, path, SpreadSheetFormats.Xlsx);
		exporter.Export();
		File.Delete(workBook.XMLFile);

		using var excel = new XLWorkbook(path);
		var written = excel.Worksheet("Weights");
		Assert.Equal((1234567.891, 98765432.1), (written.Cell(1, 1).GetDouble(), written.Cell(1, 2).GetDouble()));
	}

	/// <summary>
	/// Numbers given with the Text, Integer and Date formats (the concepts list writes its counts as text)
	/// become a text, a whole number and a date in the .xlsx.
	/// </summary>
	[Fact]
	public void NumberCellsOfTextIntegerAndDateFormatsAreWritten()
	{
		var workBook = new WorkBook();
		var sheet = workBook.NewSheet("Counts");
		var row = sheet.NewRow();
		row.AddCell(7, 11, 0, CellFormat.Text, HorizontalAlignment.Right);
		row.AddCell(41.6, 0, CellFormat.Integer);
		row.AddCell(45000d, CellFormat.Date);
		row.WriteData();
		sheet.WriteData();
		workBook.WriteData();

		var path = Path.Combine(Start.Folder, "Counts.xlsx");
		var exporter = new AsposeExcelExporter(workBook.XMLFile, path, SpreadSheetFormats.Xlsx);
		exporter.Export();
		File.Delete(workBook.XMLFile);

		using var excel = new XLWorkbook(path);
		var written = excel.Worksheet("Counts");
		Assert.Equal(("7", 42d, new DateTime(2023, 3, 15)), (written.Cell(1, 1).GetString(), written.Cell(1, 2).GetDouble(), written.Cell(1, 3).GetDateTime()));
	}

	/// <summary>
	/// A quotation report handed to the core server's Word writer action (AsposeActionProcessor.WordWriter:
	/// the HTML report to .docx through the Aspose extensions' Word writer), read back with OpenXml.
	/// </summary>
	[Fact]
	public async Task QuotationReportIsWrittenAsWordDocument()
	{
		var html = Path.Combine(Start.Folder, "quotations.html");
		File.WriteAllText(html, "<html><body><h1>Quotations</h1><p>1:1 Sunny days</p><p>It was sunny all week.</p>"
			+ "<p>1:2 Rain</p><p>Then the rain came.</p></body></html>");
		var docx = Path.Combine(Start.Folder, "Quotations.docx");
		var request = new ActionRequest { Aspose = new AsposeRequest { WordWriter = new AsposeRequest.Types.WordWriter { XmlSourceFile = html, TargetFile = docx, Format = WordWriterFormat.WriterTypeDocx } } };
		var context = new AsyncActionContext("word", false, null);
		await AsposeActionProcessor.WordWriter(request)(context);

		var status = context.CoreEvent.ActionReply.Aspose.WordWriter.Status;
		Assert.Equal((0, true, docx, 2), (status.ExceptionCode, status.Finished, status.TargetFilePath, status.FilesProcessed));
		using var word = WordprocessingDocument.Open(docx, false);
		var paragraphs = word.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>()
			.Select(paragraph => paragraph.InnerText).Where(text => text.Length > 0).ToArray();
		Assert.Equal(new[] { "Quotations", "1:1 Sunny days", "It was sunny all week.", "1:2 Rain", "Then the rain came." }, paragraphs);
	}

	#region Code manager's Excel export (082 TagExcelReport)

	/// <summary>
	/// The code manager's Excel export (TagExcelReport, as TagsManagerViewModel hands it the selected codes
	/// and the project's code folder) of a category code and its value, both outside any folder: the rows
	/// that its header pass lays out (one a row of the sheet; the rows' writing takes WPF colours, left out
	/// here) hold the value under its category, not without it.
	/// </summary>
	[Fact]
	public void CodeExcelExportHoldsAnExportedSubcodeOfAFolderlessCode()
	{
		using var session = Start.Open(Start.CreateProject("Code export"));
		var rain = Assert.Single(Start.Work(wu => new Model.BusinessModel.Coding.GetOrCreateCodesAction(session, new[] { "Weather: Rain" }, true).Execute(wu)));
		var columns = new System.Collections.Generic.List<ApplicationModules.Common.Managers.ExcelExportColumnDefinition>
		{
			new("Name", "Name", entity => entity.Name, ApplicationModules.Common.Managers.DataFormat.Text),
		};
		var report = new ApplicationModules.Common.Managers.TagExcelReport(new Entity[] { rain.Parent, rain }, null, columns, "Codes", Path.Combine(Start.Folder, "Codes.xlsx"), session.Project.TagFolder);
		var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
		typeof(ApplicationModules.Common.Managers.TagExcelReport).GetMethod("WriteTableHeader", flags).Invoke(report, new object[] { new WorkBook().NewSheet("Codes") });

		var rows = (System.Collections.Generic.IEnumerable<ApplicationModules.Common.Managers.TagNameDefinition>)typeof(ApplicationModules.Common.Managers.TagExcelReport).GetField("Rows", flags).GetValue(report);
		Assert.Equal(new Tag[] { rain.Parent, rain }, rows.Select(row => row.Tag));
	}

	#endregion

	#region Word export of a text document (070 RichTextDocumentDestination)

	/// <summary>
	/// A text document that starts with a table, written to Word as the add-documents result's export
	/// writes it (RichTextDocumentDestination.ConvertSourceToWordFile), read back with OpenXml: the text
	/// after the table stays after it.
	/// </summary>
	[Fact]
	public void TextStartingWithTableIsWrittenToWordInItsOrder()
	{
		var source = new Common.Text.Sources.GenericSource(builder =>
		{
			builder.StartDocument();
			builder.StartTable(Common.Text.DocumentModel.TableStyle.Default, new Common.Text.DocumentModel.TableColumnDefinition(Common.Text.DocumentModel.Twip.FromMillimeters(40)));
			builder.StartTableRow();
			builder.StartTableCell(Common.Text.DocumentModel.TableCellStyle.DefaultNoBorder);
			builder.EmitTextRun(Common.Text.DocumentModel.CharacterStyle.Default, "In the table.");
			builder.EndTable();
			builder.StartParagraph(Common.Text.DocumentModel.ParagraphStyle.Default);
			builder.EmitTextRun(Common.Text.DocumentModel.CharacterStyle.Default, "After the table.");
			builder.EndDocument();
		});
		var docx = Path.Combine(Start.Folder, "Table first " + Guid.NewGuid().ToString("N") + ".docx");
		BusinessFramework.Text.RichText.RichTextDocumentDestination.ConvertSourceToWordFile(source, docx);

		using var word = WordprocessingDocument.Open(docx, false);
		var blocks = word.MainDocumentPart.Document.Body.ChildElements.Select(block => block.InnerText).Where(text => text.Length > 0).ToArray();
		Assert.Equal(new[] { "In the table.", "After the table." }, blocks);
	}

	#endregion
}
