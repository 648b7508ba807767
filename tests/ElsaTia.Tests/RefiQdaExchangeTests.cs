using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The REFI-QDA project exchange (.qdpx): a project written by the export action and read into a
/// new project by the import action; and its codebook file (.qdc), written and read by the code manager.
/// </summary>
[Collection(CoreCollection.Name)]
public class RefiQdaExchangeTests
{
	private readonly CoreStart Start;

	public RefiQdaExchangeTests(CoreStart start) => Start = start;

	private string TemporaryFolder()
	{
		var folder = Path.Combine(Start.Folder, "qdpx-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>A project with two documents, two codes, a coded quotation, a memo and a code group, exported.</summary>
	private string ExportSampleProject(string name)
	{
		var session = Start.Open(Start.CreateProject(name));
		var document = ProjectJobTests.AddTextDocument(Start, session, "Interview 1");
		ProjectJobTests.AddTextDocument(Start, session, "Interview 2", "Another one.");
		var codes = ProjectJobTests.Codes(Start, session, "Weather", "Mood");
		var location = session.GetTextDocument(document).TextLocationForNaturalRange(RENVETIX.ElsaTia.Common.Range.StartEnd(21, 47));
		var quotation = Start.Work(wu => new CreateQuotationAction(session, document.DefaultLayer(), location).Execute(wu));
		ProjectJobTests.Code(Start, session, quotation, codes[0]);
		Start.Work(wu => new CreateMemoAction("On weather", session, session.Project.DefaultMemoType, new PlainTextContents("Rain matters.")).Execute(wu));
		Start.Work(wu =>
		{
			var group = new CreateNormalTagGroupAction(session) { Name = "Climate" }.Execute(wu);
			new AddTagsToTagGroupAction(session, group) { Items = codes.ToList() }.Execute(wu);
			return group;
		});

		var path = Path.Combine(TemporaryFolder(), name + ".qdpx");
		var export = new CreateQDAProjectExchangeBundleAction(session, path);
		Assert.True(WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => export.Execute(wu)));
		Start.SaveAndClose(session);
		Assert.True(File.Exists(path));
		return path;
	}

	[Fact]
	public void ExportedProjectComesBackByImport()
	{
		var path = ExportSampleProject("Exchange");

		var import = new MigrateQDAProjectExchangeBundleAction(Start.App, path) { DesiredProjectName = "Exchange imported" };
		var session = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => import.Execute(wu));
		var project = session.Project;

		Assert.Equal(new[] { "Interview 1", "Interview 2" }, project.Documents.Select(d => d.Name).OrderBy(n => n));
		Assert.StartsWith("Another one.", session.GetTextDocument(project.Documents.Single(d => d.Name == "Interview 2")).Text);
		Assert.Equal(new[] { "Mood", "Weather" }, project.Tags.Select(t => t.Name).OrderBy(n => n));
		var quotation = Assert.Single(ProjectJobTests.Items<Quotation>(project.Documents.Single(d => d.Name == "Interview 1").DefaultLayer().Quotations));
		Assert.Equal(new[] { "Weather" }, project.Tags.Where(t => t.OutgoingQuotations.Contains(quotation)).Select(t => t.Name));
		var memo = Assert.Single(project.Memos);
		Assert.Equal("On weather", memo.Name);
		Assert.StartsWith("Rain matters.", session.GetTextDocument((Source)memo).Text);
		var group = Assert.Single(ProjectJobTests.Items<TagGroup>(project.TagGroups));
		Assert.Equal("Climate", group.Name);
		Assert.Equal(new[] { "Mood", "Weather" }, group.AllEntries.Select(t => t.Name).OrderBy(n => n));
		session.Dispose();
	}

	/// <summary>The import closes the bundle it read, so the .qdpx file is free again afterwards.</summary>
	[Fact]
	public void ImportReleasesTheBundleFile()
	{
		var path = ExportSampleProject("Released");

		var import = new MigrateQDAProjectExchangeBundleAction(Start.App, path) { DesiredProjectName = "Released imported" };
		var session = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => import.Execute(wu));
		session.Dispose();

		using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
		{
		}
	}

	/// <summary>A note whose text file lies in the media folder next to the bundle is checked like a source: a missing file is reported.</summary>
	[Fact]
	public void NoteWhoseTextFileIsMissingIsReported()
	{
		var path = ExportSampleProject("Missing note");
		using (var archive = ZipFile.Open(path, ZipArchiveMode.Update))
		{
			var entry = archive.Entries.Single(e => e.FullName.EndsWith(".qde", StringComparison.OrdinalIgnoreCase));
			XDocument model;
			using (var stream = entry.Open())
				model = XDocument.Load(stream);
			var note = model.Root.Descendants(model.Root.Name.Namespace + "Note").Single();
			note.SetAttributeValue("plainTextPath", "relative://On weather.txt");
			note.SetAttributeValue("richTextPath", null);
			entry.Delete();
			using var writer = archive.CreateEntry(entry.FullName).Open();
			model.Save(writer);
		}

		var import = new MigrateQDAProjectExchangeBundleAction(Start.App, path) { DesiredProjectName = "Missing note imported" };
		Assert.False(import.IsValid());
		Assert.Single(import.GetValidationErrors().OfType<ExternalContentFileIsNotAvailable>());
	}

	/// <summary>The name chosen for the imported project stays when the folder to search for media is set afterwards.</summary>
	[Fact]
	public void ChosenProjectNameStaysWhenTheContentFolderIsSet()
	{
		var path = ExportSampleProject("Exchange folder");

		var import = new MigrateQDAProjectExchangeBundleAction(Start.App, path) { DesiredProjectName = "Exchange chosen" };
		import.ExternalContentPath = Path.GetDirectoryName(path);
		var session = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => import.Execute(wu));

		Assert.Equal("Exchange chosen", session.Project.Name);
		session.Dispose();
	}

	/// <summary>
	/// Two codes in a group exported as the code manager does (CodebookHelper.ExportCodebook: the chosen codes,
	/// ExportCodebookAction outside a transaction, which checks the file against the codebook schema), then
	/// imported into another project as CodebookHelper.ImportCodebook does.
	/// </summary>
	[Fact]
	public void ExportedCodebookComesBackByImport()
	{
		var session = Start.Open(Start.CreateProject("Bakery"));
		var codes = ProjectJobTests.Codes(Start, session, "Costs", "Customers");
		Start.Work(wu => new AddTagsToTagGroupAction(session, new CreateNormalTagGroupAction(session) { Name = "Business" }.Execute(wu)) { Items = codes.ToList() }.Execute(wu));
		var path = Path.Combine(TemporaryFolder(), "Bakery codebook.qdc");
		var export = new ExportCodebookAction(session, new ExportCodebookParameters(codes) { ExportFilePath = path });
		Assert.True(WorkUnit.ExecuteWorkTransactionless(new WorkUnit.ExecuteParameters(Start.App), wu => export.Execute(wu)));
		session.Dispose();

		var target = Start.Open(Start.CreateProject("Bakery 2"));
		Start.Work(wu => new ImportCodebookAction(target, new ImportCodebookParameters(path)).Execute(wu));
		Assert.Equal(new[] { "Costs", "Customers" }, target.Project.Tags.Select(t => t.Name).OrderBy(n => n));
		var group = Assert.Single(ProjectJobTests.Items<TagGroup>(target.Project.TagGroups));
		Assert.Equal("Business", group.Name);
		Assert.Equal(new[] { "Costs", "Customers" }, group.AllEntries.Select(t => t.Name).OrderBy(n => n));
		target.Dispose();
	}

	[Fact]
	public void BundleWhoseModelBreaksTheSchemaIsRefused()
	{
		var path = ExportSampleProject("Broken");
		using (var archive = ZipFile.Open(path, ZipArchiveMode.Update))
		{
			var entry = archive.Entries.Single(e => e.FullName.EndsWith(".qde", StringComparison.OrdinalIgnoreCase));
			XDocument model;
			using (var stream = entry.Open())
				model = XDocument.Load(stream);
			model.Root.AddFirst(new XElement(model.Root.Name.Namespace + "NoSuchElement"));
			entry.Delete();
			using var writer = archive.CreateEntry(entry.FullName).Open();
			model.Save(writer);
		}

		var import = new MigrateQDAProjectExchangeBundleAction(Start.App, path) { DesiredProjectName = "Broken imported" };
		Assert.False(import.IsValid());
		var error = Assert.Single(import.GetValidationErrors().OfType<SchemaValidationFailed>());
		Assert.False(string.IsNullOrWhiteSpace(error.DefaultErrorText.ToString()));
	}

	/// <summary>A source text that begins with a decomposed character ("e" and a combining acute accent): a
	/// selection from its start is remapped onto the composed text.</summary>
	[Fact]
	public void SelectionAtTheStartOfADecomposedTextIsRemapped()
	{
		var remapping = QdpxTextLocationService.ArbiraryToNfcNormalizedRemapping.FromString("e\u0301t\u00e9 in Paris");

		Assert.Equal("\u00e9t\u00e9 in Paris", remapping.NormalizedText);
		Assert.Equal(RENVETIX.ElsaTia.Common.Range.StartEnd(0, 1), remapping.Remap(RENVETIX.ElsaTia.Common.Range.StartEnd(0, 2)));
	}
}
