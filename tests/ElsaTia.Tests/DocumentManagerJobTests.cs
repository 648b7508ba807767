using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The document manager's and the document context menu's duplicate command, through the action
/// they run, and its add-documents command through the pipeline it runs.
/// </summary>
[Collection(CoreCollection.Name)]
public class DocumentManagerJobTests
{
	private readonly CoreStart Start;

	public DocumentManagerJobTests(CoreStart start) => Start = start;

	[Fact]
	public void DuplicatedDocumentKeepsItsTextAndGroupsUnderAName()
	{
		var session = Start.Open(Start.CreateProject("Duplicates"));
		var document = ProjectJobTests.AddTextDocument(Start, session, "Interview 1");
		var group = Start.Work(wu =>
		{
			var made = new CreateNormalDocumentGroupAction(session) { Name = "Interviews" }.Execute(wu);
			new AddDocumentsToDocumentGroupAction(session, made) { Items = new[] { document } }.Execute(wu);
			return made;
		});

		var duplicate = Assert.Single(Start.Work(wu => new DuplicateDocumentAction(session, new List<Document> { document }).Execute(wu)));

		Assert.Equal(2, session.Project.Documents.Count());
		Assert.NotEqual(document.Name, duplicate.Name);
		Assert.Equal(session.GetTextDocument(document).Text, session.GetTextDocument(duplicate).Text);
		Assert.Equal(new[] { document.Id, duplicate.Id }.OrderBy(i => i), group.AllEntries.Select(d => d.Id).OrderBy(i => i));
		session.Dispose();
	}

	/// <summary>
	/// An RTF file added as the document manager's add-documents command adds it (082's
	/// Helper.AddDocuments: the pipeline of the session's add-documents steps over the file's work item).
	/// </summary>
	[Fact]
	public void RtfDocumentAddedThroughThePipelineKeepsItsText()
	{
		var session = Start.Open(Start.CreateProject("Rich text"));
		var path = Path.Combine(Start.Folder, "Interview " + Guid.NewGuid().ToString("N") + ".rtf");
		File.WriteAllText(path, @"{\rtf1\ansi\ansicpg1252{\fonttbl{\f0 Arial;}}\f0 Anna: Gr\'fc\'dfe aus {\b Berlin}.\par Ben: Good morning.\par}");

		var pipeline = PipelineDefinition<AddDocumentsParameters, LocationWorkItem, SingleDocumentWorkItem>.CreateDefinition(GetPipelineStepsService.Execute(session));
		var output = Assert.Single(Start.Work(wu => pipeline.Execute(new AddDocumentsParameters(session, wu, null), null, new LocationWorkItem[] { new FileWorkItem(path) })).OutputItems);

		Assert.False(output.HasErrors, string.Join("; ", (output.ErrorsAndWarnings ?? new List<UiString>()).Select(e => (string)e)));
		var text = session.GetTextDocument(output.Document).Text;
		Assert.Contains("Anna: Grüße aus Berlin.", text);
		Assert.Contains("Ben: Good morning.", text);
		session.Dispose();
	}
}
