using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Merge;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Model.Text;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The core's jobs run through the business actions as the program calls them: a project made,
/// filled, saved, closed and opened again.
/// </summary>
[Collection(CoreCollection.Name)]
public class ProjectJobTests
{
	internal const string Text = "The first interview. It was about rain and sun.";

	private readonly CoreStart Start;

	public ProjectJobTests(CoreStart start) => Start = start;

	/// <summary>A text document as the add-documents pipeline makes it: the text saved as a medium, then the document.</summary>
	internal static Document AddTextDocument(CoreStart start, ProjectSession session, string name, string text = Text) =>
		start.Work(wu =>
		{
			var contents = new PlainTextContents(text) { TargetDocumentParameters = new DocumentParameters(Guid.NewGuid()) };
			return new CreateDocumentAction(name, contents.Save(session, wu, MigrateTextContentsParameters.ForDocumentUsage()), session).Execute(wu);
		});

	internal static Quotation Quote(CoreStart start, ProjectSession session, Document document, int from, int to)
	{
		var location = session.GetTextDocument(document).TextLocationForNaturalRange(RENVETIX.ElsaTia.Common.Range.StartEnd(from, to));
		var iterator = TextualContentIteratorService.Execute(session, new TextualContentIteratorService.Parameters { Medium = document.Medium, LimitingLocation = location }).Result;
		return start.Work(wu => new CreateQuotationAction(session, document.DefaultLayer(), location, iterator).Execute(wu));
	}

	internal static IReadOnlyList<Tag> Codes(CoreStart start, ProjectSession session, params string[] names) =>
		start.Work(wu => new CreateFreeCodesAction(session, names).Execute(wu));

	internal static void Code(CoreStart start, ProjectSession session, Quotation quotation, params Tag[] codes) =>
		start.Work(wu => new CreateQuotationCodingAction(session, new List<Quotation> { quotation }, codes.Cast<Entity>().ToList()).Execute(wu));

	/// <summary>A model set as the sequence it is (its WPF view factory stays unnamed here).</summary>
	internal static IEnumerable<T> Items<T>(object set) => (IEnumerable<T>)set;

	[Fact]
	public void EmptyProjectNameIsRefusedWithAMessage()
	{
		var create = new Model.BusinessModel.Projects.CreateProjectAction("", Start.App);
		Assert.False(create.IsValid());
		var error = Assert.Single(create.GetValidationErrors().OfType<Model.BusinessModel.InvalidNameError>());
		Assert.False(string.IsNullOrWhiteSpace(error.DefaultErrorText.ToString()));
	}

	[Fact]
	public void TextDocumentKeepsItsTextOverSaveAndReopen()
	{
		var libraryId = Start.CreateProject("Interviews");
		var session = Start.Open(libraryId);
		var document = AddTextDocument(Start, session, "Interview 1");
		// The analytical text closes its one paragraph with the paragraph separator.
		Assert.Equal(Text + TextConstants.ParagraphSeparatorString, session.GetTextDocument(document).Text);
		Start.SaveAndClose(session);

		session = Start.Open(libraryId);
		var reopened = Assert.Single(session.Project.Documents);
		Assert.Equal((document.Id, "Interview 1"), (reopened.Id, reopened.Name));
		Assert.Equal(Text + TextConstants.ParagraphSeparatorString, session.GetTextDocument(reopened).Text);
		session.Dispose();
	}

	[Fact]
	public void MemosAndCodesLinkedBothWaysStayLinkedWhenOneLinkIsDeleted()
	{
		var session = Start.Open(Start.CreateProject("Two-way links"));
		var first = Start.Work(wu => new CreateMemoAction("First", session, session.Project.DefaultMemoType, new PlainTextContents("One.")).Execute(wu));
		var second = Start.Work(wu => new CreateMemoAction("Second", session, session.Project.DefaultMemoType, new PlainTextContents("Two.")).Execute(wu));
		var codes = Codes(Start, session, "Weather", "Mood");
		var relation = Items<RelationType>(session.Project.RelationTypes).First(r => r.Category == RelationCategory.CodeCodeRelation);
		Start.Work(wu => new LinkAction(session, new Entity[] { first }, second).Execute(wu));
		Start.Work(wu => new LinkAction(session, relation, new Entity[] { codes[0] }, codes[1]).Execute(wu));
		// The links the other way come as a merge adds an imported link (MergeProjectAction.AddLink); the link
		// rules would take them for the same links.
		var back = Start.Work(wu =>
		{
			var links = new[]
			{
				Link.Recreate(session.Project, null, session.Project.MemoMemoRelationType, second, first, session.CurrentUser),
				Link.Recreate(session.Project, null, relation, codes[1], codes[0], session.CurrentUser),
			};
			foreach (var link in links)
			{
				link.RecordCreation(session.CurrentUser, DateTime.Now);
				session.Project.AddLink(link);
			}
			return links;
		});

		Start.Work(wu => new DeleteLinksAction(session, back).Execute(wu));
		Assert.Equal(new[] { second }, Items<Memo>(first.LinkedMemos));
		Assert.Equal(new[] { first }, Items<Memo>(second.LinkedMemos));
		Assert.Equal(new[] { codes[1] }, Items<Tag>(codes[0].LinkedCodes));
		Assert.Equal(new[] { codes[0] }, Items<Tag>(codes[1].LinkedCodes));
		session.Dispose();
	}

	[Fact]
	public void CodedQuotationMemoLinkAndGroupComeBackAfterReopen()
	{
		var libraryId = Start.CreateProject("Coding");
		var session = Start.Open(libraryId);
		var document = AddTextDocument(Start, session, "Interview 1");
		var second = AddTextDocument(Start, session, "Interview 2", "Another one.");
		var codes = Codes(Start, session, "Weather", "Mood");
		var quotation = Quote(Start, session, document, 21, 47);
		Code(Start, session, quotation, codes[0]);
		var memo = Start.Work(wu => new CreateMemoAction("On weather", session, session.Project.DefaultMemoType, new PlainTextContents("Rain matters.")).Execute(wu));
		Start.Work(wu => new LinkAction(session, new Entity[] { memo }, quotation).Execute(wu));
		var group = Start.Work(wu =>
		{
			var create = new CreateNormalDocumentGroupAction(session) { Name = "Interviews" };
			var made = create.Execute(wu);
			new AddDocumentsToDocumentGroupAction(session, made) { Items = new[] { document, second } }.Execute(wu);
			return made;
		});
		Start.SaveAndClose(session);

		session = Start.Open(libraryId);
		var project = session.Project;
		var q = Assert.Single(Items<Quotation>(project.Documents.Single(d => d.Id == document.Id).DefaultLayer().Quotations));
		Assert.Equal(quotation.Id, q.Id);
		Assert.Equal("It was about rain and sun.", q.PlainText);
		Assert.Equal(new[] { "Weather" }, project.Tags.Where(t => t.OutgoingQuotations.Contains(q)).Select(t => t.Name));
		// The coding is a link from the code too; the memo's link is the one from a memo.
		var link = Assert.Single(q.IncomingLinks.Where(l => l.Source is Memo));
		Assert.Equal((memo.Id, "On weather"), (link.Source.Id, link.Source.Name));
		Assert.Equal(new[] { "Mood", "Weather" }, project.Tags.Select(t => t.Name).OrderBy(n => n));
		var reopenedGroup = Assert.Single(Items<DocumentGroup>(project.DocumentGroups));
		Assert.Equal(group.Id, reopenedGroup.Id);
		Assert.Equal(new[] { document.Id, second.Id }.OrderBy(i => i), reopenedGroup.AllEntries.Select(d => d.Id).OrderBy(i => i));
		session.Dispose();
	}

	[Fact]
	public void MergedFolderIsReportedOnce()
	{
		var master = Start.Open(Start.CreateProject("Merge master"));
		var import = Start.Open(Start.CreateProject("Merge import"));
		Start.Work(wu => new CreateFolderAction("Notes", import, EntityType.Memo).Execute(wu));
		var summary = Start.Work(wu => new MergeProjectAction(master, import, ResolveType.Keep, wu).Execute(wu));
		Assert.Equal(ResolvedType.Added, Assert.Single(summary[MergeEntityType.Folder].Details).Resolved);
		import.Dispose();
		master.Dispose();
	}

	[Fact]
	public void MergedGroupIsReportedChangedOnlyWhenItsCommentDiffers()
	{
		var master = Start.Open(Start.CreateProject("Group merge master"));
		var import = Start.Open(Start.CreateProject("Group merge import"));
		var group = Start.Work(wu => new CreateNormalDocumentGroupAction(import) { Name = "Interviews" }.Execute(wu));
		// The first merge adds the group to the master; the next ones meet it there by its id.
		Start.Work(wu => new MergeProjectAction(master, import, ResolveType.Keep, wu).Execute(wu));
		Start.Work(wu => new AddCommentAction(import, group, new PlainTextContents("The first round of interviews.")).Execute(wu));

		var summary = Start.Work(wu => new MergeProjectAction(master, import, ResolveType.Keep, wu).Execute(wu));
		Assert.Equal(ResolvedType.Changed, Assert.Single(summary[MergeEntityType.DocumentGroup].Details).Resolved);
		Assert.NotNull(Assert.Single(Items<DocumentGroup>(master.Project.DocumentGroups)).Comment);
		summary = Start.Work(wu => new MergeProjectAction(master, import, ResolveType.Keep, wu).Execute(wu));
		Assert.Equal(ResolvedType.NoSpecial, Assert.Single(summary[MergeEntityType.DocumentGroup].Details).Resolved);
		import.Dispose();
		master.Dispose();
	}

	/// <summary>
	/// Work that AsyncWorker runs in the background (as the work units and the work dialogs start it) and
	/// that fails reports its error to onError, with the worker stopped.
	/// </summary>
	[Fact]
	public async Task BackgroundWorkThatFailsReportsItsError()
	{
		var reported = new TaskCompletionSource<(Exception Error, bool IsRunning)>();
		AsyncWorker.ExecuteAsynchronously<int>(null, (worker, e) => throw new InvalidOperationException("No rain."),
			null, null, (worker, e) => reported.SetResult((e.Error, worker.IsRunning)));
		var (error, isRunning) = await reported.Task.WaitAsync(TimeSpan.FromSeconds(10));
		Assert.Equal(("No rain.", false), (error.InnerException?.Message, isRunning));
	}
}
