using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments;
using RENVETIX.ElsaTia.BusinessFramework.PDF.AddDocuments;
using RENVETIX.ElsaTia.BusinessFramework.PDF.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.SPSSExport;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Documents of other kinds than text, and the statistics export, through the program's own code.
/// </summary>
[Collection(CoreCollection.Name)]
public partial class DocumentKindsTests
{
	private readonly CoreStart Start;

	public DocumentKindsTests(CoreStart start) => Start = start;

	/// <summary>
	/// A file added as the add-documents pipeline adds it once its kind is known: the conversion step's
	/// source medium over the requested file (ConvertFilesStep.CreateSourceMediaAccessor, which
	/// ConvertPDFFilesStep calls), then CreateModelStep's migration into the project's library, the
	/// media source and the document.
	/// </summary>
	private Document AddFileDocument(ProjectSession session, string path, MediaContentType type, string name) =>
		Start.Work(wu =>
		{
			var file = new FileInfo(path);
			var contentIdentifier = new ContentIdentifier(file);
			IContentReadAccess access = FileSystemLibrary.ReadContentAccess(file, contentIdentifier);
			var medium = Medium.ForPrivateUseOn(access.Handle, type, session.ActingUser);
			medium.FileExtension = file.Extension.FileExtensionWithoutDot();
			var source = new MediaAccessor((IReadContentProvider)access.ContentProvider, medium);
			source.Medium.Name = name;
			var target = MigrateMediumAction.ForNonLinkedMediumOnPipeline(session, source).Execute(wu);
			session.CurrentLibrary.AddMediaSource(new MediaSource(target.Medium, contentIdentifier, name));
			return new CreateDocumentAction(name, target.Medium, session).Execute(wu);
		});

	/// <summary>Page 1: "Hello PDF" and "Second line"; page 2: "Page two".</summary>
	private static string WriteTwoPagePdf()
	{
		var builder = new PdfDocumentBuilder();
		var font = builder.AddStandard14Font(Standard14Font.Helvetica);
		var first = builder.AddPage(595, 842);
		first.AddText("Hello PDF", 12, new PdfPoint(72, 700), font);
		first.AddText("Second line", 12, new PdfPoint(72, 680), font);
		builder.AddPage(300, 400).AddText("Page two", 20, new PdfPoint(50, 300), font);
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
		File.WriteAllBytes(path, builder.Build());
		return path;
	}

	[Fact]
	public void PdfDocumentPagesTextIsReadableAfterReopen()
	{
		var path = WriteTwoPagePdf();
		try
		{
			var libraryId = Start.CreateProject("Papers");
			var session = Start.Open(libraryId);
			var document = AddFileDocument(session, path, MediaContentType.PDF, "Paper 1");
			Assert.Equal(MediaContentType.PDF, document.Medium.MediaType);
			Start.SaveAndClose(session);

			session = Start.Open(libraryId);
			var reopened = Assert.Single(session.Project.Documents);
			Assert.Equal((document.Id, "Paper 1"), (reopened.Id, reopened.Name));
			var text = TextualContentIteratorService.Execute(session, new TextualContentIteratorService.Parameters(reopened.Medium, null)).Result.UpToEnd();
			Assert.Contains("Hello PDF", text);
			Assert.Contains("Page two", text);
			// One segment a page when the text is enumerated by paragraphs.
			var pages = TextEnumerationService.Execute(session, new TextEnumerationService.Parameters(reopened) { EnumerationType = TextEnumerationType.Paragraph }).Result
				.Select(segment => segment.Text).ToArray();
			Assert.Equal(2, pages.Length);
			Assert.Contains("Second line", pages[0]);
			Assert.DoesNotContain("Hello", pages[1]);
			Assert.Contains("Page two", pages[1]);
			session.Dispose();
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// The PDF's page model as the quotation tools load it (LoadPDFDocumentModelAction, then the content
	/// offsets): its content length is the length of the text joined over its pages, and an end offset
	/// at that length resolves to the end of the last page.
	/// </summary>
	[Fact]
	public void PdfContentLengthEndsWithTheLastPagesText()
	{
		var path = WriteTwoPagePdf();
		try
		{
			using var session = Start.Open(Start.CreateProject("Paper offsets"));
			var document = AddFileDocument(session, path, MediaContentType.PDF, "Paper 1");
			var pages = Assert.IsType<CompactPdfDocumentWithLocations>(Start.Work(wu => new LoadPDFDocumentModelAction(new MediaAccessor(session, document.Medium), session).Execute(wu)));

			int length = pages.GetContentLength();
			Assert.True(pages.TryResolveContentEndOffset(length, out int page, out int index));
			Assert.Equal((2, pages.GetPage(2).TextLength), (page, index));
			Assert.Equal(length, pages.GetText(pages.CreateTextLocation(1, 1, 2, index)).Length);
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// The quality step of type <typeparamref name="TStep"/> that the plugin's pipeline-steps service (an
	/// internal class of the program, registered as the plugin registers it) adds to the add-documents
	/// pipeline.
	/// </summary>
	private static TStep QualityStep<TStep>(ProjectSession session, string serviceTypeName) where TStep : PipelineStep
	{
		session.RegisterService(typeof(GetPipelineStepsService), (GetPipelineStepsService)Activator.CreateInstance(typeof(TStep).Assembly.GetType(serviceTypeName)));
		return Assert.Single(GetPipelineStepsService.Execute(session).OfType<TStep>());
	}

	/// <summary>A file's group item, proposed as the given kind, after the pipeline of the one step.</summary>
	private IdentifierGroupWorkItem Checked(ProjectSession session, PipelineStep step, string path, MediaContentType proposed) => Assert.Single(Start.Work(wu =>
	{
		var item = new SingleDocumentWorkItem { RequestedFilePath = path, ProposedMediaContentTypes = new[] { proposed } };
		var group = new IdentifierGroupWorkItem(new ContentIdentifier(new FileInfo(path)), new List<SingleDocumentWorkItem> { item });
		return PipelineDefinition<AddDocumentsParameters, IdentifierGroupWorkItem, IdentifierGroupWorkItem>.CreateDefinition(step)
			.Execute(new AddDocumentsParameters(session, wu), new[] { group }).OutputItems;
	}));

	/// <summary>The step's error texts; a work item drops a blank text, as some entries' English texts still are.</summary>
	private static void AssertRefusedWith(IdentifierGroupWorkItem refused, UiString error)
	{
		Assert.Equal((Status.Failed, true), (refused.Status, refused.HasErrors));
		Assert.Equal(new[] { (string)error }.Where(text => !string.IsNullOrWhiteSpace(text)), (refused.ErrorsAndWarnings ?? new List<UiString>()).Select(text => (string)text));
	}

	/// <summary>
	/// The PDF check of the add-documents pipeline (CheckPDFFileQualitystep, the step that the PDF
	/// plugin's GetPDFPipelineStepsService adds) over files proposed as PDF: a ".pdf" file that holds
	/// only text is refused with the step's error and its kind stays unknown; a real PDF passes.
	/// </summary>
	[Fact]
	public void PdfQualityStepRefusesAFileThatIsNoPdf()
	{
		var session = Start.Open(Start.CreateProject("PDF check"));
		var check = Assert.Single(GetPipelineStepsService.Execute(session).OfType<CheckPDFFileQualitystep>());

		var notPdf = Path.Combine(Start.Folder, "paper.pdf");
		File.WriteAllText(notPdf, "Only text, no PDF.");
		var refused = Checked(session, check, notPdf, MediaContentType.PDF);
		Assert.Equal(MediaContentType.Unknown, refused.MediaContentType);
		AssertRefusedWith(refused, UiStrings.CheckPDFFileQualitystep__This_is_not_a_PDF_file〳Period〵.UiString());

		var pdf = WriteTwoPagePdf();
		try
		{
			var accepted = Checked(session, check, pdf, MediaContentType.PDF);
			Assert.Equal((MediaContentType.PDF, false), (accepted.MediaContentType, accepted.HasErrors));
		}
		finally
		{
			File.Delete(pdf);
		}
		session.Dispose();
	}

	/// <summary>A 3 x 2 PNG.</summary>
	private static readonly byte[] Png = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR42mP4z8AAQQxwFgBB0gX7b/EWxwAAAABJRU5ErkJggg==");

	/// <summary>
	/// An image added as ConvertGraphicFilesStep adds it (the requested file is the content, the medium
	/// a graphic); the migration of its medium has the graphics plugin's CreateGraphicsAssociatedInformationService
	/// store the picture's pixel size in the medium's metadata, which the reopened project keeps.
	/// </summary>
	[Fact]
	public void ImageDocumentKeepsItsPictureAfterReopen()
	{
		var path = Path.Combine(Start.Folder, "photo.png");
		File.WriteAllBytes(path, Png);
		var libraryId = Start.CreateProject("Photos");
		var session = Start.Open(libraryId);
		var document = AddFileDocument(session, path, MediaContentType.GraphicsFile, "Photo 1");
		Start.SaveAndClose(session);

		session = Start.Open(libraryId);
		var reopened = Assert.Single(session.Project.Documents);
		Assert.Equal((document.Id, "Photo 1", MediaContentType.Graphic), (reopened.Id, reopened.Name, reopened.Medium.MediaType));
		byte[] content = null;
		session.GetContentReadAccess(reopened.Medium).WithContentReadStreamDo(stream =>
		{
			using var copy = new MemoryStream();
			stream.CopyTo(copy);
			content = copy.ToArray();
		});
		Assert.Equal(Png, content);
		IMediaBitmapMetaData size = MediaMetaDataService.GetMediaMetaData(reopened, session);
		Assert.Equal((3, 2), (size.GetOriginalPixelWidth(), size.GetOriginalPixelHeight()));
		session.Dispose();
	}

	/// <summary>
	/// The graphics check of the add-documents pipeline (CheckGrahicsFileQualityStep, which the graphics
	/// plugin's GetGraphicsPipelineStepsService adds) reads the file's signature: a ".png" file that holds
	/// text is refused with the step's error, a real PNG passes.
	/// </summary>
	[Fact]
	public void GraphicsQualityStepGoesByTheFileSignature()
	{
		var session = Start.Open(Start.CreateProject("Graphics check"));
		var check = Assert.Single(GetPipelineStepsService.Execute(session).OfType<CheckGrahicsFileQualityStep>());

		var notPng = Path.Combine(Start.Folder, "text.png");
		File.WriteAllText(notPng, "Only text, no picture.");
		var refused = Checked(session, check, notPng, MediaContentType.GraphicsFile);
		Assert.Equal(MediaContentType.None, refused.MediaContentType);
		AssertRefusedWith(refused, UiStrings.CheckGrahicsFileQualityStep__This_file_does_not_contain_graphic_elements〳Period〵.UiString());

		var png = Path.Combine(Start.Folder, "dot.png");
		File.WriteAllBytes(png, Png);
		var accepted = Checked(session, check, png, MediaContentType.GraphicsFile);
		Assert.Equal((MediaContentType.GraphicsFile, false), (accepted.MediaContentType, accepted.HasErrors));
		session.Dispose();
	}

	/// <summary>
	/// The statistics export (StatisticalExportGenerator, as the export ribbon runs it, to the legacy
	/// .xls format) over a PDF quotation coded with a yes/no code and a valued code: a column a code,
	/// the valued code's column named by the part before '%' and holding the value. The .xls file is
	/// read back by the survey import's spreadsheet reader.
	/// </summary>
	[Fact]
	public void StatisticsExportTableHoldsTheCodesAsColumns()
	{
		var path = WriteTwoPagePdf();
		try
		{
			var libraryId = Start.CreateProject("Survey of papers");
			var session = Start.Open(libraryId);
			var document = AddFileDocument(session, path, MediaContentType.PDF, "Paper 1");
			var codes = ProjectJobTests.Codes(Start, session, "Weather", "Age%old");
			var quotation = Start.Work(wu =>
			{
				var model = (CompactPdfDocumentWithLocations)new LoadPDFDocumentModelAction(new MediaAccessor(session, document.Medium), session).Execute(wu);
				var location = model.CreateTextLocation(1, 1, 1, 9, true);
				var iterator = TextualContentIteratorService.Execute(session, new TextualContentIteratorService.Parameters(document.Medium, location)).Result;
				return new CreateQuotationAction(session, document.DefaultLayer(), location, iterator).Execute(wu);
			});
			ProjectJobTests.Code(Start, session, quotation, codes.ToArray());

			var xls = Path.Combine(Start.Folder, "Survey.xls");
			var generator = new StatisticalExportGenerator(session.Project, xls);
			generator.CreateDataTable();
			Assert.True(generator.ConvertToExcel(generator.ExportToXML()));
			var parser = new BusinessFramework.Text.SpreadsheetParser(xls);
			parser.Process();
			var rows = parser.Cells[0].Select(row => row.Select(cell => cell.Text).ToList()).ToList();
			var header = rows.Single(row => row.Contains("CASENO"));
			var record = Assert.Single(rows.Skip(rows.IndexOf(header) + 1));
			Assert.Equal("1", record[header.IndexOf("Weather")]);
			Assert.Equal("old", record[header.IndexOf("Age")]);
			Assert.Contains("Paper 1", record[header.IndexOf("Source Name")]);
			session.Dispose();
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>The progress that the export reports goes nowhere here.</summary>
	private sealed class SilentClient : IWorkClient
	{
		public UiString StatusText { get; set; }
		public bool WorkSilently => true;
		public bool IsCancelable => false;
		public bool IsCancelEnabled { get; set; }
		public bool IsCanceled => false;
		public bool IsProgressVisible { get; set; }
		public double ProgressMinimum { get; private set; }
		public double ProgressMaximum { get; private set; }
		public double ProgressValue { get; private set; }
		public bool SetProgress(double value) { ProgressValue = value; return true; }
		public bool SetProgress(double minimumValue, double maximumValue, double currentValue)
		{
			(ProgressMinimum, ProgressMaximum, ProgressValue) = (minimumValue, maximumValue, currentValue);
			return true;
		}
	}

	[Fact]
	public void SpssJobFileHoldsTheCodesAsVariables()
	{
		var libraryId = Start.CreateProject("Statistics");
		var session = Start.Open(libraryId);
		ProjectJobTests.AddTextDocument(Start, session, "Interview 1");
		ProjectJobTests.Codes(Start, session, "Weather", "Mood", "Age%old", "Age%young");
		var path = Path.Combine(Start.Folder, "Statistics.sps");
		// As the SPSS export dialog's settings hand it on with the mode "File" (MainRibbon.ExportSPSS).
		var settings = new SPSSExportSettings { Mode = ExportModes.File, ExportFilename = path };
		var generator = new SPSSExportGenerator(session, settings, "9.0", new SilentClient());
		generator.CreateDataList();
		generator.CreateSPSsJob();

		var job = File.ReadAllLines(path);
		// A yes/no variable a code, one variable for the values of a valued code ("Age%old", "Age%young").
		Assert.Contains("VARIABLE LABELS C1 'Age'.", job);
		Assert.Contains("VARIABLE LABELS C2 'Mood'.", job);
		Assert.Contains("VARIABLE LABELS C3 'Weather'.", job);
		Assert.Contains("VALUE LABELS C1 0 'NO' 1 'old' 2 'young'.", job);
		Assert.Contains("VALUE LABELS C2 to C3 0 'NO' 1 'YES'.", job);
		Assert.Contains("DATA LIST RECORDS=2", job);
		Assert.Contains(job, line => line.Trim() == "/2 C1 to C3 1-3");
		session.Dispose();
	}

	[Fact]
	public void SpssDataHoldsTheNumberOfTheCodedValue()
	{
		var session = Start.Open(Start.CreateProject("Statistics values"));
		var document = ProjectJobTests.AddTextDocument(Start, session, "Interview 1");
		var codes = ProjectJobTests.Codes(Start, session, "Weather", "Age%old", "Age%young");
		ProjectJobTests.Code(Start, session, ProjectJobTests.Quote(Start, session, document, 21, 47), codes[2]);
		var path = Path.Combine(Start.Folder, "Statistics values.sps");
		var generator = new SPSSExportGenerator(session, new SPSSExportSettings { Mode = ExportModes.File, ExportFilename = path }, "9.0", new SilentClient());
		generator.CreateDataList();
		generator.CreateSPSsJob();

		// The case's code record: C1 'Age' holds 2 ('young'), C2 'Weather' 0.
		Assert.Contains("20", File.ReadAllLines(path));
		session.Dispose();
	}

	/// <summary>
	/// A PDF page's text enumerated by sentences (as expanding a PDF quotation to its sentence does):
	/// two sentences on one line are two segments, not the line's paragraph.
	/// </summary>
	[Fact]
	public void PdfSentencesAreEnumeratedOneBySentence()
	{
		var builder = new PdfDocumentBuilder();
		var font = builder.AddStandard14Font(Standard14Font.Helvetica);
		builder.AddPage(595, 842).AddText("The garden is green. The house is old.", 12, new PdfPoint(72, 700), font);
		var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
		File.WriteAllBytes(path, builder.Build());
		try
		{
			using var session = Start.Open(Start.CreateProject("Sentences"));
			var document = AddFileDocument(session, path, MediaContentType.PDF, "Paper 1");
			var sentences = TextEnumerationService.Execute(session, new TextEnumerationService.Parameters(document) { EnumerationType = TextEnumerationType.Sentence, Trim = true }).Result
				.Select(segment => segment.Text.Trim()).ToArray();
			Assert.Equal(new[] { "The garden is green.", "The house is old." }, sentences);
		}
		finally
		{
			File.Delete(path);
		}
	}

	/// <summary>
	/// Re-generating a PDF's table as the developer media browser does (MediumViewModel.GenerateTable:
	/// overwrite forced) rebuilds the PDF model even though the medium already carries it.
	/// </summary>
	[Fact]
	public void PdfModelIsRebuiltWhenOverwriteIsForced()
	{
		var path = WriteTwoPagePdf();
		try
		{
			using var session = Start.Open(Start.CreateProject("Paper rebuild"));
			var document = AddFileDocument(session, path, MediaContentType.PDF, "Paper 1");
			Start.Work(wu => new LoadPDFDocumentModelAction(new MediaAccessor(session, document.Medium), session).Execute(wu));
			Assert.True(document.Medium.ExistsAttachment(PDFDocumentRule.AttachmentDescriptor));

			var result = Start.Work(wu => CreateAssociatedInformationService.Execute(session, new CreateAssociatedInformationService.Parameters { Medium = document.Medium, WorkUnit = wu, AlwaysOverwriteExisting = true }));
			Assert.IsType<CreatePdfAssociatedInformationService>(result.Service);
		}
		finally
		{
			File.Delete(path);
		}
	}
}
