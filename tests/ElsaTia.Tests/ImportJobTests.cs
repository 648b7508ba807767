using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using NPOI.HSSF.UserModel;
using RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SocialMediaCommentImport;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Imports into a project as the program's commands run them: a survey workbook (.xlsx or .xls)
/// through the survey import pipeline (058's ribbon), a codebook workbook through ImportCodesAction
/// (the codes manager), an exportcomments.com workbook through SocialMediaCommentImportAction (087's
/// ribbon), an EndNote XML export through the reference-manager pipeline (012's ribbon) and a
/// transcript through the transcript import service (038). Every file is made by the test.
/// </summary>
[Collection(CoreCollection.Name)]
public class ImportJobTests
{
	private readonly CoreStart Start;

	public ImportJobTests(CoreStart start) => Start = start;

	private string NewFolder(string name)
	{
		var folder = Path.Combine(Start.Folder, name + "-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	internal static string Workbook(string path, params string[][] rows)
	{
		if (path.EndsWith(".xls"))
		{
			// The binary Excel 97-2003 format, written by NPOI.
			using var xls = new HSSFWorkbook();
			var xlsSheet = xls.CreateSheet("Sheet1");
			for (var r = 0; r < rows.Length; r++)
				for (var c = 0; c < rows[r].Length; c++)
					(xlsSheet.GetRow(r) ?? xlsSheet.CreateRow(r)).CreateCell(c).SetCellValue(rows[r][c]);
			using var file = File.Create(path);
			xls.Write(file);
			return path;
		}
		using var workbook = new XLWorkbook();
		var sheet = workbook.AddWorksheet("Sheet1");
		for (var r = 0; r < rows.Length; r++)
			for (var c = 0; c < rows[r].Length; c++)
				sheet.Cell(r + 1, c + 1).Value = rows[r][c];
		workbook.SaveAs(path);
		return path;
	}

	private static IEnumerable<T> Items<T>(object set) => ProjectJobTests.Items<T>(set);

	/// <summary>058's ImportSurveyFromExcel_Execute after its dialog: the importer's options, one survey work item, the pipeline.</summary>
	private PipelineInstance<AddDocumentsParameters, SingleDocumentWorkItem, SingleDocumentWorkItem> ImportSurvey(ProjectSession session, string path)
	{
		var (options, _) = new SurveyImporter(path, ';').Start();
		options.CsvSeparator = ';';
		var item = new SurveyImportWorkItem { RequestedFilePath = path, Options = options, ProposedMediaContentTypes = new List<MediaContentType> { MediaContentType.Survey } };
		var definition = PipelineDefinition<AddDocumentsParameters, SingleDocumentWorkItem, SingleDocumentWorkItem>.CreateDefinition(GetSurveyImportPipelineStepsService.GetSurveyImportSteps(session));
		return Start.Work(wu => definition.Execute(new AddDocumentsParameters(session, wu, null), new List<SingleDocumentWorkItem> { item }));
	}

	[Theory]
	[InlineData(".xlsx")]
	[InlineData(".xls")]
	public void SurveyWorkbookImportsItsRowsAsCasesWithTheirVariables(string extension)
	{
		var session = Start.Open(Start.CreateProject("Survey import " + extension));
		var folder = NewFolder("survey");
		var path = Workbook(Path.Combine(folder, "City survey" + extension),
			["!Name", ":Gender", "What do you like about the city?"],
			["Anna", "female", "The old bridges and the river."],
			["Ben", "male", "Quiet parks."],
			["Clara", "female", "The market."]);

		var result = ImportSurvey(session, path);

		var output = Assert.Single(result.OutputItems);
		Assert.False(output.HasErrors, string.Join("; ", (output.ErrorsAndWarnings ?? new List<UiString>()).Select(e => (string)e)));
		var document = Assert.Single(session.Project.Documents);
		Assert.Same(document, output.Document);
		var tags = session.Project.Tags.ToList();
		var cases = tags.Single(t => t.Name == "Cases");
		Assert.Equal(new[] { "Cases: Anna", "Cases: Ben", "Cases: Clara" }, tags.Where(t => t.Parent == cases).Select(t => t.Name).OrderBy(n => n));
		var gender = tags.Single(t => t.Name == "Gender");
		Assert.Equal(new[] { "Gender: female", "Gender: male" }, tags.Where(t => t.Parent == gender).Select(t => t.Name).OrderBy(n => n));
		// Each open-ended answer is a quotation of the survey document coded with its question.
		var question = tags.Single(t => t.Name == "What do you like about the city?");
		var answers = Items<Quotation>(document.DefaultLayer().Quotations).Where(q => question.OutgoingQuotations.Contains(q)).ToList();
		Assert.Equal(3, answers.Count);
		Assert.Contains(answers, q => q.PlainText.Contains("Quiet parks."));
		session.Dispose();
	}

	[Fact]
	public void SurveyWorkbookWithoutRowsIsRefused()
	{
		var session = Start.Open(Start.CreateProject("Survey refused"));
		var path = Workbook(Path.Combine(NewFolder("survey-empty"), "Empty.xlsx"));

		var output = Assert.Single(ImportSurvey(session, path).OutputItems);

		Assert.Null(output.Document);
		Assert.Equal(Status.Failed, output.Status);
		Assert.Empty(session.Project.Documents);
		session.Dispose();
	}

	[Fact]
	public void CodebookWorkbookImportsCodesWithTheirCommentsAndGroups()
	{
		var session = Start.Open(Start.CreateProject("Codebook import"));
		var path = Workbook(Path.Combine(NewFolder("codebook"), "Codebook.xlsx"),
			["Weather", "Rain, sun and wind.", "Nature", "Outdoors"],
			["Mood", "How people feel.", "People"],
			["Age: young", "", "People"]);

		// The codes manager's ImportCodes_Execute: a temporary library, the progress client, the action.
		var action = new ImportCodesAction(session, new ImportCodesParameter(true, path, false, MergeStrategy.Standard));
		Assert.True(action.IsValid());
		using (var library = new TemporaryContentLibrary())
		{
			action.Library = library;
			action.SetProgressIndicator(new NullWorkClient());
			Assert.True(Start.Work(wu => action.Execute(wu)));
		}

		var tags = session.Project.Tags.ToList();
		Assert.True(tags.Count == 4, string.Join(", ", tags.Select(t => t.Name)));
		var weather = tags.Single(t => t.Name == "Weather");
		Assert.Equal("Rain, sun and wind.", session.GetTextDocument(weather.Comment.Medium).Text.TrimEnd());
		Assert.Equal("How people feel.", session.GetTextDocument(tags.Single(t => t.Name == "Mood").Comment.Medium).Text.TrimEnd());
		// "Age: young" is a value of the category "Age".
		var young = tags.Single(t => t.Name == "Age: young");
		Assert.Equal("Age", young.Parent?.Name);
		var groups = Items<TagGroup>(session.Project.TagGroups).ToDictionary(g => g.Name);
		Assert.Equal(new[] { "Weather" }, Items<Tag>(groups["Nature"].ExplicitEntries).Select(t => t.Name));
		Assert.Equal(new[] { "Weather" }, Items<Tag>(groups["Outdoors"].ExplicitEntries).Select(t => t.Name));
		Assert.Equal(new[] { "Age: young", "Mood" }, Items<Tag>(groups["People"].ExplicitEntries).Select(t => t.Name).OrderBy(n => n));
		session.Dispose();
	}

	[Fact]
	public void ExportCommentsWorkbookImportsTheCommentsCodedByTheirAuthors()
	{
		var session = Start.Open(Start.CreateProject("Comments import"));
		var path = Workbook(Path.Combine(NewFolder("comments"), "Video comments.xlsx"),
			["Source URL", "https://www.youtube.com/watch?v=abc"],
			["Name", "Date", "Likes", "Comment"],
			["Anna", "01/02/2024 14:30:00", "3", "Great view of the river."],
			["Ben", "01/03/2024 09:15:00", "0", "Too loud."],
			["Anna", "01/04/2024 18:00:00", "1", "I was there too."]);

		// 087's ImportExportCommentsFromExcel_Execute: the file parsed, the network's code group, one chunk.
		var importer = new ExportCommentsImporter(path);
		var comments = importer.Process(out var message);
		Assert.True(comments != null, message);
		var groupName = string.Format(I18N.UiStrings.Global__〳0〵_users, importer.SocialNetwork.ToString());
		var group = Start.Work(wu => CreateNormalTagGroupAction.GetNewOrExistingUniqueTagGroup(groupName, wu, session, false));
		var links = comments.Links.ToArray();
		var action = new SocialMediaCommentImportAction(session, links, group, comments.Name, null, links.Length, new NullWorkClient());
		Start.Work(wu => action.Execute(wu));

		var document = Assert.Single(session.Project.Documents);
		Assert.Same(document, action.GetCurrentDocument());
		var text = session.GetTextDocument(document).Text;
		Assert.Contains("Great view of the river.", text);
		Assert.Contains("Too loud.", text);
		// One code per author, in the network's users group, coding that author's comments.
		var authors = session.Project.Tags.Where(t => t.Name.Contains("Anna") || t.Name.Contains("Ben")).OrderBy(t => t.Name).ToList();
		Assert.Equal(2, authors.Count);
		Assert.Contains("Anna", authors[0].Name);
		Assert.Contains("Ben", authors[1].Name);
		var quotations = Items<Quotation>(document.DefaultLayer().Quotations).ToList();
		Assert.Equal(2, quotations.Count(q => authors[0].OutgoingQuotations.Contains(q)));
		Assert.Single(quotations, q => authors[1].OutgoingQuotations.Contains(q));
		session.Dispose();
	}

	[Fact]
	public void ExportCommentsWorkbookWithoutSourceUrlIsRefused()
	{
		// A plain sheet of fewer than seven rows, without the export's preamble.
		var path = Workbook(Path.Combine(NewFolder("comments"), "Plain.xlsx"),
			["Name", "Comment"],
			["Anna", "Great view of the river."]);

		Assert.Null(new ExportCommentsImporter(path).Process(out var message));
		Assert.Equal("Could not parse source URL.", message);
	}

	[Fact]
	public void EndNoteExportImportsItsRecordsAsDocumentsInTheirGroups()
	{
		var session = Start.Open(Start.CreateProject("EndNote import"));
		var path = Path.Combine(NewFolder("endnote"), "Library.xml");
		const string style = "<style face=\"normal\" font=\"default\" size=\"100%\">";
		File.WriteAllText(path,
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?><xml><records>" +
			"<record><rec-number>1</rec-number><ref-type name=\"Journal Article\">17</ref-type>" +
			"<contributors><authors><author>" + style + "Miller, Anna</style></author></authors></contributors>" +
			"<titles><title>" + style + "Coding Interviews in Practice</style></title></titles>" +
			"<dates><year>" + style + "2021</style></year></dates>" +
			"<abstract>" + style + "How researchers code interviews.</style></abstract>" +
			"<research-notes>" + style + "Read again.</style></research-notes>" +
			"</record></records></xml>", Encoding.UTF8);
		var configuration = new EndnoteImportConfiguration { Filename = path, ImportAbstractAsDocument = true, AuthorInDocumentName = true, YearInDocumentName = true, ImportFirstAuthor = true, ImportYear = true };

		// 012's ImportFromEndnote_Execute after its dialog.
		var pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(GetEndnoteImportPipelineStepsService.ExecuteEndnoteSteps(session));
		using (var library = new TemporaryContentLibrary())
		{
			var items = new LocationWorkItem[] { new EndnoteLocationWorkItem(configuration, library) };
			var result = Start.Work(wu => pipeline.Execute(new AddDocumentsParameters(session, wu), new NullWorkClient(), items));
			Assert.Single(result.OutputItems);
		}

		var document = Assert.Single(session.Project.Documents);
		Assert.Equal("Miller (2021) - Coding Interviews in Practice", document.Name);
		var text = session.GetTextDocument(document).Text;
		Assert.Contains("Coding Interviews in Practice", text);
		Assert.Contains("How researchers code interviews.", text);
		Assert.Contains("Read again.", session.GetTextDocument(document.Comment.Medium).Text);
		var groups = Items<DocumentGroup>(session.Project.DocumentGroups).Where(g => g.AllEntries.Contains(document)).Select(g => g.Name).ToList();
		Assert.Contains("Year::2021", groups);
		Assert.Contains(groups, g => g.StartsWith("Author::") && g.Contains("Miller"));
		Assert.Contains("RM-LastImport", groups);
		session.Dispose();
	}

	/// <summary>An audio document as the add-documents pipeline makes it, from a WAV file of a second of silence.</summary>
	private Document AddAudioDocument(ProjectSession session, string path)
	{
		using (var writer = new BinaryWriter(File.Create(path)))
		{
			writer.Write(Encoding.ASCII.GetBytes("RIFF"));
			writer.Write(36 + 16000);
			writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			writer.Write(16);
			writer.Write((short)1);
			writer.Write((short)1);
			writer.Write(8000);
			writer.Write(16000);
			writer.Write((short)2);
			writer.Write((short)16);
			writer.Write(Encoding.ASCII.GetBytes("data"));
			writer.Write(16000);
			writer.Write(new byte[16000]);
		}
		return Start.Work(wu =>
		{
			var file = new FileInfo(path);
			var contentIdentifier = new ContentIdentifier(file);
			IContentReadAccess access = FileSystemLibrary.ReadContentAccess(file, contentIdentifier);
			var medium = Medium.ForPrivateUseOn(access.Handle, MediaContentType.Audio, session.ActingUser);
			medium.FileExtension = file.Extension.FileExtensionWithoutDot();
			var target = MigrateMediumAction.ForNonLinkedMediumOnPipeline(session, new MediaAccessor((IReadContentProvider)access.ContentProvider, medium)).Execute(wu);
			session.CurrentLibrary.AddMediaSource(new MediaSource(target.Medium, contentIdentifier, "Interview"));
			return new CreateDocumentAction("Interview", target.Medium, session).Execute(wu);
		});
	}

	[Fact]
	public void TranscriptImportsWithItsTimestampsOnTheMedium()
	{
		var session = Start.Open(Start.CreateProject("Transcript import"));
		var folder = NewFolder("transcript");
		var audio = AddAudioDocument(session, Path.Combine(folder, "interview.wav"));
		var path = Path.Combine(folder, "interview transcript.txt");
		File.WriteAllText(path, "#00:00:01-0# Anna: Hello there.\n#00:00:03-5# Ben: Good morning.\n", Encoding.UTF8);

		// 038's ImportTranscriptService (the multimedia document's import transcript command) after its file dialog.
		var (transcript, _) = Start.Work(wu => ImportTranscriptForMediumService.Execute(session, wu, audio.Medium, path, 0, false, null));

		Assert.NotNull(transcript);
		var text = session.GetTextDocument(transcript).Text;
		Assert.Contains("Anna: Hello there.", text);
		Assert.DoesNotContain("#00:00:03-5#", text);
		var extension = transcript.TranscriptExtension;
		Assert.Same(audio.Medium, extension.MultimediaMedium);
		// The anchors in milliseconds, each at the text position where its line starts.
		var points = Items<SynchroPoint>(extension.SynchroPoints).OrderBy(p => p.MultimediaLocation.Interval.FirstIndex).ToList();
		Assert.Equal(new[] { 1000L, 3500L }, points.Select(p => (long)p.MultimediaLocation.Interval.FirstIndex));
		session.Dispose();
	}

	#region Transcript without timestamps on a speaker line (091 TranscriptDestination)

	/// <summary>A transcript whose heading line and speaker line carry no timestamp loads, with the
	/// speaker and the text, instead of failing on the missing first timestamp.</summary>
	[Fact]
	public void TranscriptWithASpeakerLineWithoutTimestampLoads()
	{
		var transcript = new RENVETIX.ElsaTia.Common.Text.Sources.TranscriptSource(
			new RENVETIX.ElsaTia.Common.Text.Sources.PlainTextSource("Interview notes\n<v Anna>Hello there."));
		var text = new StringBuilder();
		transcript.Emit(new RENVETIX.ElsaTia.Common.Text.DocumentBuilder(new RENVETIX.ElsaTia.Common.Text.Destinations.PlainTextDestination(text)));

		Assert.Contains("Interview notes", text.ToString());
		Assert.Contains("Anna:", text.ToString());
		Assert.Contains("Hello there.", text.ToString());
	}

	#endregion
}
