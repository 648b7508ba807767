using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.CoreModel;
using Xunit;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Renumbering the quotations of a document gives them the numbers of their positions, undoably.
/// </summary>
[Collection(CoreCollection.Name)]
public class RenumberQuotationsTests
{
	private readonly CoreStart Start;

	public RenumberQuotationsTests(CoreStart start) => Start = start;

	[Fact]
	public void QuotationsAreNumberedByPositionAndUndone()
	{
		using var session = Start.Open(Start.CreateProject("Renumbering"));
		var document = AddTextDocument(Start, session, "Interview 1");
		// Made back to front: the later passage gets number 1.
		var later = Quote(Start, session, document, 21, 47);
		var earlier = Quote(Start, session, document, 0, 19);
		Assert.Equal((1, 2), (later.Number, earlier.Number));

		Start.Work(wu => new RenumberAllQuotationsAction(session, new List<Source> { document }).Execute(wu), "Renumber");
		Assert.Equal((1, 2), (earlier.Number, later.Number));
		Assert.Equal(2, document.QuotationHighwaterMark);

		CoreStart.UndoRedo(session).Undo();
		Assert.Equal((1, 2), (later.Number, earlier.Number));
	}
}
