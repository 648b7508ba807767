using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Common.OpenAI;
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Filter;
using RENVETIX.ElsaTia.Model.BusinessModel.Folders;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using Xunit;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Jobs of the object explorer and managers (068), AI coding (086), the Sankey diagram (014) and the
/// network editor (046). Their view models are WPF dependency objects (the explorer's tree nodes, the
/// managers, the AI wizard's pages, the editor) and their sessions are UI sessions of a main window,
/// neither of which the test run's desktop stand-in can make: each job runs through the model and
/// module code that those view models call, in the order they call it.
/// </summary>
[Collection(CoreCollection.Name)]
public class ModuleViewJobTests
{
	private readonly CoreStart Start;

	public ModuleViewJobTests(CoreStart start) => Start = start;

	/// <summary>
	/// The explorer's category nodes (EntitiesTreeViewModel.LoadChildren) show each kind's root folder
	/// entries with subfolders holding their own; its "set global filter" command on a document group
	/// (ObjectExplorerCommands.SetGlobalFilter) narrows the documents that the tree and the managers show.
	/// </summary>
	[Fact]
	public void ExplorerListsEntitiesInTheirFoldersAndTheGroupFilterNarrowsThem()
	{
		using var session = Start.Open(Start.CreateProject("Explorer"));
		var project = session.Project;
		var first = AddTextDocument(Start, session, "Interview 1");
		var second = AddTextDocument(Start, session, "Interview 2");
		var notes = AddTextDocument(Start, session, "Notes");
		Codes(Start, session, "Weather", "Mood");
		var memo = Start.Work(wu => new CreateMemoAction("On weather", session, project.DefaultMemoType, new PlainTextContents("Rain.")).Execute(wu));
		var folder = Start.Work(wu => new CreateFolderAction("Field notes", session, EntityType.Document).Execute(wu));
		Start.Work(wu => new MoveEntitiesToFolderAction(session, new Entity[] { notes }, folder).Execute(wu));
		var group = Start.Work(wu =>
		{
			var made = new CreateNormalDocumentGroupAction(session) { Name = "Interviews" }.Execute(wu);
			new AddDocumentsToDocumentGroupAction(session, made) { Items = new[] { first, second } }.Execute(wu);
			return made;
		});

		static string[] RootEntries<T>(Folder root) where T : Entity =>
			Items<Entity>((object)root.Entries).OfType<T>().Where(e => e.Folder == root).Select(e => e.Name).OrderBy(n => n).ToArray();
		Assert.Equal(new[] { "Interview 1", "Interview 2" }, RootEntries<Document>(project.DocumentFolder));
		Assert.Same(folder, Assert.Single(Items<Entity>((object)project.DocumentFolder.Entries).OfType<Folder>()));
		Assert.Same(notes, Assert.Single(Items<Entity>((object)folder.Entries)));
		Assert.Equal(new[] { "Mood", "Weather" }, RootEntries<Tag>(project.TagFolder));
		Assert.Equal(new[] { memo.Name }, RootEntries<Memo>(project.MemoFolder));
		Assert.Same(group, Assert.Single(Items<DocumentGroup>(project.DocumentGroups)));

		Assert.True(new SetDocumentFilterAction(session, new List<DocumentGroup> { group }, GlobalFilterAction.SimpleOperator.Any).Execute(WorkUnit.CreateTransactionless()));
		Assert.Equal(new[] { first.Id, second.Id }.OrderBy(i => i), Items<Document>((object)project.FilteredDocuments).Select(d => d.Id).OrderBy(i => i));
		new ClearDocumentFilterAction(session).Execute(WorkUnit.CreateTransactionless());
		Assert.Equal(3, Items<Document>((object)project.FilteredDocuments).Count());
	}

	/// <summary>
	/// A category value's full name (FolderExtensions.GetFullName, as reports and the code lists show it)
	/// lists its category's folders outermost first, like any other path.
	/// </summary>
	[Fact]
	public void CategoryValueFullNameListsItsFoldersOutermostFirst()
	{
		using var session = Start.Open(Start.CreateProject("Folder paths"));
		var value = Assert.Single(Start.Work(wu => new GetOrCreateCodesAction(session, new[] { "Weather: Rain" }, true).Execute(wu)));
		var outer = Start.Work(wu => new CreateFolderAction("Field", session, EntityType.Tag).Execute(wu));
		var inner = Start.Work(wu => new CreateFolderAction("Spring", session, EntityType.Tag, outer).Execute(wu));
		Start.Work(wu => new MoveEntitiesToFolderAction(session, new Entity[] { value.Parent }, inner).Execute(wu));

		Assert.Equal("Field/Spring/Weather: Rain", Model.FolderExtensions.GetFullName(value));
	}

	/// <summary>
	/// The AI service's reply for a text document (code proposals, as TextAnalysisExtensions turns them
	/// into a TextAnalysisResult) is applied as the review page's Apply does (ReviewCodingViewModel.
	/// BuildCodingRequests, then AiCodingApplyHelper.ApplyAsAi): a quotation on the proposed passage,
	/// coded with the proposed code, which is new and joins the AI codes' group.
	/// </summary>
	[Fact]
	public void AiCodingReplyBecomesCodedQuotations()
	{
		using var session = Start.Open(Start.CreateProject("AI coding"));
		var document = AddTextDocument(Start, session, "Interview 1");
		var textDocument = session.GetTextDocument(document);
		// The reply: "Weather" on "It was about rain and sun." of the text that was sent.
		var sent = new TextContainer(document.Id, textDocument.Text);
		var proposal = new CodeTextMatch(sent, Range.StartLength(21, 26), new[] { "Weather" });
		var reply = new TextAnalysisResult(new ITextContainerWithMatches[] { new TextContainerWithMatches(sent, new ITextMatch[] { proposal }, proposal.RangeInsideContainer) });

		var requests = new List<AiCodingRequest>();
		foreach (var result in AIHelper.CreateContextLocations(document, reply.DocumentsAndMatches[document.Id], textDocument, null, null, AIHelper.GetCodeNames))
		{
			var context = new LocationContext(document, result.Location);
			context.ResolveQuotation(false);
			var content = AIHelper.GetContentIterator(context, session);
			Assert.True(AIHelper.MatchLocationText(result.Unit, content.UpToEnd()));
			requests.Add(new AiCodingRequest(context, content, result.CodeNames));
		}
		var applied = Start.Work(wu => AiCodingApplyHelper.ApplyAsAi(session, wu, requests, "AI codes"));

		Assert.Equal(WorkUnit.WorkOutcome.Completed, applied.Outcome);
		Assert.Equal(new[] { "Weather" }, applied.NewCodeNames);
		var quotation = Assert.Single(Items<Quotation>(document.DefaultLayer().Quotations));
		Assert.Equal("It was about rain and sun.", quotation.PlainText);
		Assert.Equal(new[] { "Weather" }, quotation.IncomingCodes.Select(t => t.Name));
		var aiGroup = Assert.Single(Items<TagGroup>(session.Project.TagGroups));
		Assert.Equal(("AI codes", "Weather"), (aiGroup.Name, Assert.Single(aiGroup.AllEntries).Name));
	}

	/// <summary>
	/// The Sankey view of the code co-occurrence table (CooccurrenceTableBuilder.GetSankeyDiagram)
	/// links every pair of codes by their co-occurrence count through 014's DiagramBuilder; the network
	/// editor draws a view's nodes and, for each node, the outgoing links whose target is a node too
	/// (NodeVM.UpdateOutgoingLinkViewModels).
	/// </summary>
	[Fact]
	public void SankeyAndNetworkGraphsComeFromCodesAndLinks()
	{
		using var session = Start.Open(Start.CreateProject("Graphs"));
		var document = AddTextDocument(Start, session, "Weather", "Rain and sun came together. Wind came alone.");
		var codes = Codes(Start, session, "Rain", "Sun", "Wind");
		Tag rain = codes[0], sun = codes[1], wind = codes[2];
		Code(Start, session, Quote(Start, session, document, 0, 26), rain, sun);
		Code(Start, session, Quote(Start, session, document, 28, 43), wind);

		var calculator = new CooccurrenceCalculator(codes.Cast<Entity>().ToArray());
		var builder = new DiagramBuilder();
		foreach (var row in codes)
			foreach (var column in codes)
				builder.CreateUniqueLink(row, column, calculator.GetCooccurrence(row, column).Count);
		var diagram = builder.Diagram;
		// One node a code; the pair counted both ways is one link, and no link for self or zero counts.
		Assert.Equal(3, diagram.GetNodes().Count());
		var link = Assert.Single(diagram.GetLinks());
		Assert.Equal((rain, sun, 1.0), ((Tag)link.Source.Tag, (Tag)link.Target.Tag, link.Value));

		var relation = Items<RelationType>(session.Project.RelationTypes).First(r => r.Category == RelationCategory.CodeCodeRelation);
		Start.Work(wu => new LinkAction(session, relation, new Entity[] { rain }, sun).Execute(wu));
		var view = Start.Work(wu =>
		{
			var made = new CreateNetworkViewAction("Weather", session).Execute(wu);
			new AddNodesToNetworkViewAction(session, made)
			{
				NodeDescriptions = codes.Select((code, i) => new NetworkViewNodeDescription(code, new Point(100 * i, 0), i + 1)).ToList()
			}.Execute(wu);
			return made;
		});
		var nodes = view.Entities().ToHashSet();
		Assert.Equal(new[] { "Rain", "Sun", "Wind" }, nodes.Select(node => node.Name).OrderBy(n => n));
		var edge = Assert.Single(nodes.SelectMany(node => node.OutgoingLinks).Where(l => nodes.Contains(l.Target)));
		Assert.Equal((rain, sun), ((Tag)edge.Source, (Tag)edge.Target));
	}
}
