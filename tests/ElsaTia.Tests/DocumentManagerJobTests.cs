using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.CoreModel;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The document manager's and the document context menu's duplicate command, through the action
/// they run.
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
}
