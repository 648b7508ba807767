using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Links.LinkRules;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using Xunit;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Renaming and deleting with undo and redo, and the naming and link rules that refuse an edit.
/// </summary>
[Collection(CoreCollection.Name)]
public class EditJobTests : System.IDisposable
{
	private readonly CoreStart Start;
	private readonly ProjectSession Session;

	public EditJobTests(CoreStart start)
	{
		Start = start;
		Session = start.Open(start.CreateProject("Edits " + System.Guid.NewGuid().ToString("N")));
	}

	public void Dispose() => Session.Dispose();

	[Fact]
	public void RenameAndDeleteAreUndoneAndRedone()
	{
		var code = Codes(Start, Session, "Weather")[0];
		var undoRedo = CoreStart.UndoRedo(Session);

		Start.Work(wu => new RenameTagAction(Session, code) { Name = "Climate" }.Execute(wu), "Rename");
		Assert.Equal("Climate", code.Name);
		undoRedo.Undo();
		Assert.Equal("Weather", code.Name);
		undoRedo.Redo();
		Assert.Equal("Climate", code.Name);

		Start.Work(wu => new DeleteTagsAction(Session, new[] { code }).Execute(wu), "Delete");
		Assert.DoesNotContain(code, Session.Project.Tags);
		undoRedo.Undo();
		Assert.Contains(code, Session.Project.Tags);
		undoRedo.Redo();
		Assert.DoesNotContain(code, Session.Project.Tags);
	}

	[Fact]
	public void CodesCreatedWithTheUiUndoTitleAreUndoneAndRedone()
	{
		// The undo title that the codes manager passes with its create-codes work (TagsManagerViewModel.CreateFreeCode).
		var title = (string)typeof(Program).Assembly.GetType("RENVETIX.ElsaTia.ApplicationModules.Common.I18N.UiStrings", true)
			.GetProperty("TagsManagerViewModel__CreateFreeCode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
		var undoRedo = CoreStart.UndoRedo(Session);

		Start.Work(wu => new CreateFreeCodesAction(Session) { CodeNames = new[] { "Rain", "Sun" } }.Execute(wu), title);
		Assert.Equal(2, Session.Project.Tags.Count);
		undoRedo.Undo();
		Assert.Empty(Session.Project.Tags);
		undoRedo.Redo();
		Assert.Equal(new[] { "Rain", "Sun" }, Session.Project.Tags.Select(t => t.Name).OrderBy(n => n));
	}

	[Fact]
	public void NamesThatBreakTheRuleAreRefused()
	{
		Codes(Start, Session, "Weather");
		Assert.IsType<InvalidNameError>(Assert.Single(new CreateFreeCodesAction(Session, new[] { " " }).GetValidationErrors()));
		Assert.IsType<NameNotUniqueError>(Assert.Single(new CreateFreeCodesAction(Session, new[] { "Weather" }).GetValidationErrors()));
		Assert.Single(Session.Project.Tags);
	}

	[Fact]
	public void LinkThatNoRuleAllowsIsRefused()
	{
		var first = AddTextDocument(Start, Session, "One");
		var second = AddTextDocument(Start, Session, "Two");
		var link = new LinkAction(Session, new Entity[] { first }, second);
		Assert.IsType<EntitiesNotLinkableError>(Assert.Single(link.GetValidationErrors()));
		Assert.Empty(Session.Project.Links);
	}

	[Fact]
	public void LinkSkipsOnlyThePairThatItsRuleRefuses()
	{
		var first = Start.Work(wu => new CreateMemoAction("First", Session, Session.Project.DefaultMemoType).Execute(wu));
		var second = Start.Work(wu => new CreateMemoAction("Second", Session, Session.Project.DefaultMemoType).Execute(wu));
		// The first pair would link the target to itself; the pair after it is still linked.
		Start.Work(wu => new LinkAction(Session, new Entity[] { second, first }, second).Execute(wu));
		Assert.Equal(new[] { second }, Items<Memo>(first.LinkedMemos));
	}

	[Fact]
	public void TakenLongNameIsShortenedToKeepItsNumber()
	{
		var name = new string('a', 997);
		Start.Work(wu => new CreateMemoAction(name, Session, Session.Project.DefaultMemoType).Execute(wu));
		Assert.Equal(new string('a', 995) + " (2)", new CreateMemoAction(name, Session, Session.Project.DefaultMemoType).Name);
	}

	[Fact]
	public void SplittingTwoOverlapsWithAGapBetweenThemAddsNoneInTheGap()
	{
		var document = AddTextDocument(Start, Session, "Interview 1");
		var quotations = new[] { (0, 10), (5, 15), (30, 40), (35, 45) }.Select(r => Quote(Start, Session, document, r.Item1, r.Item2)).ToArray();
		// Each overlap gives three pieces; the text between the two overlaps gives none.
		var pieces = Start.Work(wu => new SplitCooccurringQuotationsAction(Session, quotations).Execute(wu));
		Assert.Equal(6, pieces.Count);
		Assert.Equal(6, Items<Quotation>(document.DefaultLayer().Quotations).Count());
	}
}
