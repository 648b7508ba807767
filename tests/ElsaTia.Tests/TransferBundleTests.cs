using System;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Export;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import;
using RENVETIX.ElsaTia.TransferBundle;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The project transfer bundle (.atlproj): a project written by the create action, opened as a new
/// project by the migrate action, and merged into another project by the merge action.
/// </summary>
[Collection(CoreCollection.Name)]
public class TransferBundleTests
{
	private readonly CoreStart Start;

	public TransferBundleTests(CoreStart start) => Start = start;

	/// <summary>A project with two documents, two codes, a coded quotation and a memo, written as a bundle.</summary>
	private string CreateSampleBundle(string name)
	{
		var session = Start.Open(Start.CreateProject(name));
		var document = ProjectJobTests.AddTextDocument(Start, session, "Interview 1");
		ProjectJobTests.AddTextDocument(Start, session, "Interview 2", "Another one.");
		var codes = ProjectJobTests.Codes(Start, session, "Weather", "Mood");
		var location = session.GetTextDocument(document).TextLocationForNaturalRange(RENVETIX.ElsaTia.Common.Range.StartEnd(21, 47));
		var quotation = Start.Work(wu => new CreateQuotationAction(session, document.DefaultLayer(), location).Execute(wu));
		ProjectJobTests.Code(Start, session, quotation, codes[0]);
		Start.Work(wu => new CreateMemoAction("On weather", session, session.Project.DefaultMemoType, new PlainTextContents("Rain matters.")).Execute(wu));

		var folder = Path.Combine(Start.Folder, "bundle-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		var path = Path.Combine(folder, name + ".atlproj");
		var create = new CreateTransferBundleProjectAction(session, path);
		var created = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => create.Execute(wu));
		Assert.True(created, string.Join("; ", create.GetValidationErrors().Select(e => e.GetType().Name + ": " + e.DefaultErrorText)));
		Start.SaveAndClose(session);
		Assert.True(File.Exists(path));
		return path;
	}

	[Fact]
	public void BundleOpensAsANewProjectWithTheSameEntities()
	{
		var path = CreateSampleBundle("Bundle source");

		var migrate = new MigrateTransferBundleProjectAction(Start.App, new TransferBundleProject(path), RENVETIX.ElsaTia.Model.BusinessModel.Documents.LinkedMediaSupportRule.DefaultForNotLinked())
		{
			DesiredProjectName = "Bundle opened",
		};
		var session = WorkUnit.ExecuteWorkTransactionless(new WorkUnit.ExecuteParameters(Start.App), wu => migrate.Execute(wu));
		var project = session.Project;

		Assert.Equal(new[] { "Interview 1", "Interview 2" }, project.Documents.Select(d => d.Name).OrderBy(n => n));
		Assert.StartsWith("Another one.", session.GetTextDocument(project.Documents.Single(d => d.Name == "Interview 2")).Text);
		Assert.Equal(new[] { "Mood", "Weather" }, project.Tags.Select(t => t.Name).OrderBy(n => n));
		var quotation = Assert.Single(ProjectJobTests.Items<Quotation>(project.Documents.Single(d => d.Name == "Interview 1").DefaultLayer().Quotations));
		Assert.Equal(new[] { "Weather" }, project.Tags.Where(t => t.OutgoingQuotations.Contains(quotation)).Select(t => t.Name));
		Assert.Equal("On weather", Assert.Single(project.Memos).Name);
		session.Dispose();
	}

	[Fact]
	public void CreateActionRunTwiceOnTheSamePathWritesTheBundleAgain()
	{
		var session = Start.Open(Start.CreateProject("Bundle twice"));
		ProjectJobTests.AddTextDocument(Start, session, "Interview 1");
		var folder = Path.Combine(Start.Folder, "bundle-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		var path = Path.Combine(folder, "Bundle twice.atlproj");
		var create = new CreateTransferBundleProjectAction(session, path);
		for (var run = 1; run <= 2; run++)
		{
			var created = WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => create.Execute(wu));
			Assert.True(created, "run " + run + ": " + string.Join("; ", create.GetValidationErrors().Select(e => e.GetType().Name)));
		}
		Start.SaveAndClose(session);

		var migrate = new MigrateTransferBundleProjectAction(Start.App, new TransferBundleProject(path), RENVETIX.ElsaTia.Model.BusinessModel.Documents.LinkedMediaSupportRule.DefaultForNotLinked()) { DesiredProjectName = "Bundle twice opened" };
		var opened = WorkUnit.ExecuteWorkTransactionless(new WorkUnit.ExecuteParameters(Start.App), wu => migrate.Execute(wu));
		Assert.Equal("Interview 1", Assert.Single(opened.Project.Documents).Name);
		opened.Dispose();
	}

	[Fact]
	public void MergedBundleAddsItsEntitiesToTheOpenProject()
	{
		var path = CreateSampleBundle("Merge source");
		var master = Start.Open(Start.CreateProject("Merge target"));
		ProjectJobTests.AddTextDocument(Start, master, "Field notes", "Notes of the day.");
		// The master holds D1 and has handed out D2: the bundle's D1 is taken, its D2 is free.
		var draft = ProjectJobTests.AddTextDocument(Start, master, "Draft");
		Start.Work(wu => new DeleteDocumentsAction(master, new[] { draft }).Execute(wu));
		ProjectJobTests.Codes(Start, master, "Place");

		// As the merge page's bundle tab goes: the bundle's password hash on the action, the conflicts collected in a
		// transactionless work unit (the bundle opened as a project), then the merge with the strategy the conflict window sets.
		var bundle = new TransferBundleProject(path);
		using var merge = new MergeBundleToProjectAction(Start.App, master, bundle) { BundlePasswordHash = bundle.PasswordInfo.PasswordHash };
		// Entities are matched by id: the bundle's entities are new to the master, so they are added beside its own.
		Assert.Empty(merge.GetProjectMergeConflicts(ModuleToolJobTests.AsyncUnit(Start)));
		merge.MergeStrategy = ResolveType.Keep;
		Assert.True(merge.IsValid());
		Assert.NotNull(WorkUnit.ExecuteWork(new WorkUnit.ExecuteParameters(Start.App), wu => merge.Execute(wu)));

		var project = master.Project;
		// A number in use is replaced by the next free one; a free number is kept.
		Assert.Equal(new[] { ("Field notes", 1), ("Interview 1", 3), ("Interview 2", 2) }, project.Documents.Select(d => (d.Name, d.Number)).OrderBy(d => d.Name));
		Assert.Equal(new[] { "Mood", "Place", "Weather" }, project.Tags.Select(t => t.Name).OrderBy(n => n));
		var quotation = Assert.Single(ProjectJobTests.Items<Quotation>(project.Documents.Single(d => d.Name == "Interview 1").DefaultLayer().Quotations));
		Assert.Equal(new[] { "Weather" }, project.Tags.Where(t => t.OutgoingQuotations.Contains(quotation)).Select(t => t.Name));
		Assert.Equal("On weather", Assert.Single(project.Memos).Name);
		master.Dispose();
	}
}
