using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RENVETIX.ElsaTia.ApplicationModules.Common.WordCruncher;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.BusinessModel.TextQuery;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Model.Query;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using Xunit;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;
using StopWord = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;
using ExpressionSearchCriterion = RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria.ExpressionSearchCriterion;
using WordSearchCriterion = RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria.WordSearchCriterion;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// The tools of the modules 082, 086 and 074 on a project made by the test. The word cruncher runs
/// through its own processor; the retrieval tool's pages, the text search dialog's engine, the query
/// tool and the split-code dialog are WPF objects (dependency objects, WPF visibility on the hits),
/// so their tests take the path under them: the services, actions and criteria that they call, with
/// the values that they hand on.
/// </summary>
[Collection(CoreCollection.Name)]
public class ModuleToolJobTests
{
	private readonly CoreStart Start;

	public ModuleToolJobTests(CoreStart start) => Start = start;

	/// <summary>A work unit with a work client, as the program's background work hands one to the word cruncher.</summary>
	internal static AsyncWorkUnit AsyncUnit(CoreStart start) =>
		(AsyncWorkUnit)typeof(AsyncWorkUnit).GetConstructors(BindingFlags.Instance | BindingFlags.NonPublic)[0]
			.Invoke(new object[] { null, false, new NullWorkClient(), null, start.App, false, null });

	private static Quotation QuoteLocation(CoreStart start, ProjectSession session, Document document, ILocation location)
	{
		var iterator = TextualContentIteratorService.Execute(session, new TextualContentIteratorService.Parameters { Medium = document.Medium, LimitingLocation = location }).Result;
		return start.Work(wu => new CreateQuotationAction(session, document.DefaultLayer(), location, iterator).Execute(wu));
	}

	[Fact]
	public void WordCruncherCountsTheDocumentsWordsWithoutTheStopListsWords()
	{
		using var session = Start.Open(Start.CreateProject("Words"));
		var first = AddTextDocument(Start, session, "One", "The rain and the sun.");
		var second = AddTextDocument(Start, session, "Two", "The rain stays.");
		// WordCruncherControlViewModel.ProcessWordCount: the documents' count action run by the tool's processor
		// (its scope list, SetEntities, sorts through the quotation list's WPF control: left out here).
		var processor = new WordCrunchingProcessor(Start.App);
		var action = new DocumentWordCountAction(new[] { first, second }, session, processor.WordCruncherSettings.AsWordCountSettings());
		Assert.True(processor.Execute(action, AsyncUnit(Start)));

		// The counts per document, as the word table's columns take them; case is ignored by default.
		(int, int) Count(string word) => (processor.VisibleWordsPerEntity[first].GetValueOrDefault(word)?.Weight ?? 0, processor.VisibleWordsPerEntity[second].GetValueOrDefault(word)?.Weight ?? 0);
		Assert.Equal(new[] { (2, 1), (1, 1), (0, 1) }, new[] { Count("the"), Count("rain"), Count("stays") });

		var stopList = Start.Work(wu =>
		{
			var list = new CreateWordListAction(session, "Stop words", WordListType.Stop, null).Execute(wu);
			list.Contents.Add(new StopWord("the"));
			return list;
		});
		processor.WordCruncherSettings.CurrentWordList = stopList;
		Assert.Equal(new[] { (0, 0), (1, 1), (0, 1) }, new[] { Count("the"), Count("rain"), Count("stays") });
	}

	[Fact]
	public void RetrievalToolFindsThePassageThatHoldsTheSearchTerm()
	{
		using var session = Start.Open(Start.CreateProject("Retrieval"));
		var document = AddTextDocument(Start, session, "Notes", "It rained all day. The garden was wet. We stayed in.");
		// ScopePageViewModel.GetDocumentsTextContent: the document's text as the estimated regex traverser gives it.
		var content = TextEnumerationService.Execute(session, new TextEnumerationService.Parameters
		{
			Medium = document.Medium,
			EnumerationType = TextEnumerationType.EstimatedRegexTraverser
		}).Result.First().Text;
		// PhraseSearchViewModel.ExecuteQuery with one search line and sentences as the context.
		var root = SearchCriteriaFactory.CreateSearchTreeItem(ContentExtent.Sentence, "garden", false);
		var criterion = SearchCriteriaFactory.CreateSearchCriterion(ContentExtent.Sentence, false, root);
		var result = SearchService.Execute(new TextSearchParameter(ContentExtent.Sentence, new Dictionary<Guid, string> { [document.Id] = content }, criterion));

		// BasePageViewModel.CreateMatches: the sentence and the match located in the document; coding a
		// result quotes that location.
		var container = Assert.Single(result.DocumentsAndMatches[document.Id]);
		var textDocument = session.GetTextDocument(document);
		var passage = QuoteLocation(Start, session, document, textDocument.TextLocationCodeUnitRange(container.AbsoluteRange));
		Assert.Equal("The garden was wet.", passage.PlainText.Trim());
		var match = Assert.Single(container.MatchLocations);
		var range = RENVETIX.ElsaTia.Common.Range.StartLength(container.AbsoluteRange.Start + match.RangeInsideContainer.Start, match.RangeInsideContainer.Length);
		Assert.Equal("garden", QuoteLocation(Start, session, document, textDocument.TextLocationCodeUnitRange(range)).PlainText);
	}

	/// <summary>
	/// SummaryMatchesViewModel.CreateMatches (the "All" entry of the concepts and opinion tools): the
	/// sets' matches are grouped by the sentence that holds them, and a sentence found by two sets
	/// proposes both sets' code names, while a sentence found by one set proposes that set's alone.
	/// </summary>
	[Fact]
	public void MatchSetsGroupedBySentenceProposeTheCodeNamesOfTheSetsThatFoundIt()
	{
		using var session = Start.Open(Start.CreateProject("Match sets"));
		var text = "It rained all day. The garden was wet.";
		var document = AddTextDocument(Start, session, "Notes", text);
		var root = new TextContainer(document.Id, text);
		var first = new TextContainer(root, RENVETIX.ElsaTia.Common.Range.StartLength(0, 18));
		var second = new TextContainer(root, RENVETIX.ElsaTia.Common.Range.StartLength(19, 19));
		MatchViewModel Hit(TextContainer sentence, int start, int length) =>
			new(document, null, default, new TextMatch(sentence, RENVETIX.ElsaTia.Common.Range.StartLength(start, length)));
		var weather = new MatchesViewModel("Weather", ["Weather"], [Hit(first, 3, 6), Hit(second, 15, 3)]);
		var places = new MatchesViewModel("Places", ["Places"], [Hit(second, 4, 6)]);

		var all = new SummaryMatchesViewModel([weather, places]);
		var grouped = new Dictionary<string, GroupedMatchesViewModel>();
		var groupMatches = typeof(BaseMatchesViewModel).GetMethod("GroupMatches", BindingFlags.Instance | BindingFlags.NonPublic);
		foreach (var set in all.SummaryMatches)
			groupMatches.Invoke(all, new object[] { set, grouped });

		Assert.Equal(new[] { new[] { "Weather" }, new[] { "Weather", "Places" } }, grouped.Values.Select(g => g.CodeNameSugestions.ToArray()));
	}

	[Fact]
	public void TextSearchFindsEachWordHitAndTheQuotationThatHoldsIt()
	{
		using var session = Start.Open(Start.CreateProject("Text search"));
		var document = AddTextDocument(Start, session, "Notes", "The garden was wet. Our gardens and the garden gate.");
		var quotation = Quote(Start, session, document, 20, 52);
		// EntityTextSearchEngine.SearchContent with "Whole words" on and no wildcard.
		var action = new TextSearchAction(session, document.Medium, new WordSearchCriterion("garden")) { EnumerationType = TextEnumerationType.FixedLength };
		var hits = Start.Work(wu => action.Execute(wu)).ToList();

		Assert.Equal(new[] { "garden", "garden" }, hits.Select(h => h.HitText.Hit));
		// SearchQuotationContent: a hit counts for the quotation whose location encloses it.
		Assert.Equal(new[] { false, true }, hits.Select(h => quotation.Location.Encloses(h.Location.ToLibraryLocation())));
	}

	/// <summary>
	/// EntityTextSearchEngine with a term of alternatives, one a wildcard whose two pieces are the same
	/// letter: the engine's ExpressionSearchCriterion over segments of the term's length (as for any
	/// wildcard) ends with the words that hold the letter.
	/// </summary>
	[Fact]
	public void WildcardOfOneRepeatedLetterEndsWithItsHits()
	{
		using var session = Start.Open(Start.CreateProject("Wildcard search"));
		var document = AddTextDocument(Start, session, "Notes", "The garden was wet.");
		var action = new TextSearchAction(session, document.Medium, new ExpressionSearchCriterion("e*e|sun", false)) { EnumerationType = TextEnumerationType.SearchTermLength };
		var search = System.Threading.Tasks.Task.Run(() => Start.Work(wu => action.Execute(wu)).ToList());

		Assert.True(search.Wait(TimeSpan.FromSeconds(30)), "The search did not end.");
		Assert.Equal(new[] { "The", "garden", "wet" }, search.Result.Select(h => h.HitText.Hit));
	}

	/// <summary>
	/// A text location widened to the whole document by the location expansion service, as the text
	/// viewer asks it (TextualLocationExpansionService): the widened location holds the document's whole text.
	/// </summary>
	[Fact]
	public void LocationExpandedToTheDocumentHoldsItsWholeText()
	{
		using var session = Start.Open(Start.CreateProject("Expand"));
		var document = AddTextDocument(Start, session, "Interview");
		var textDocument = session.GetTextDocument(document);
		var whole = TextualLocationExpansionService.Execute(session, new TextualLocationExpansionService.Parameters
		{
			Location = textDocument.TextLocationForNaturalRange(RENVETIX.ElsaTia.Common.Range.StartEnd(21, 47)),
			Medium = document.Medium,
			ExpansionType = ExpansionType.Document
		}).Result;

		Assert.Equal(textDocument.Text, textDocument.SubstringForTextLocation((ITextLocation)whole));
	}

	[Fact]
	public void QueryToolRunsACodeQueryOverTheProject()
	{
		using var session = Start.Open(Start.CreateProject("Query tool"));
		var document = AddTextDocument(Start, session, "Interview");
		var codes = Codes(Start, session, "Rain", "Sun", "Wind");
		var rain = Quote(Start, session, document, 21, 47);
		var sun = Quote(Start, session, document, 34, 38);
		Code(Start, session, rain, codes[0]);
		Code(Start, session, sun, codes[1]);
		Code(Start, session, Quote(Start, session, document, 0, 20), codes[2]);

		// QueryToolViewModel: its working code (CreateQueryToolTag) holds an empty query; "Add code" appends to
		// the empty node, "Co-occur" wraps the selected node (AddOperator) and its empty slot takes the next
		// code; the result list evaluates the root (UpdateFilteredRootResults).
		var queryTag = Start.Work(wu => new CreateQueryToolTagAction(session).Execute(wu));
		void Append(Tag code) => Start.Work(wu => new AppendTermAfterAction<Quotation>(session, queryTag, queryTag.GetTerm().FirstOrDefault(t => t.Type == QueryTermType.EmptyTerm), new[] { code }).Execute(wu));
		Append(codes[0]);
		Start.Work(wu => new ExchangeTermAction<Quotation, CooccurOperator<Quotation>>(session, queryTag, queryTag.GetTerm()).Execute(wu));
		Append(codes[1]);
		Assert.Equal(new[] { rain }, new QueryProcessor<Quotation>().Evaluate(queryTag.GetTerm()));
	}

	[Fact]
	public void SplittingACodeMovesItsQuotationsToTheNamedCodes()
	{
		using var session = Start.Open(Start.CreateProject("Split"));
		var document = AddTextDocument(Start, session, "Interview");
		var weather = Codes(Start, session, "Weather")[0];
		var first = Quote(Start, session, document, 0, 20);
		var second = Quote(Start, session, document, 21, 47);
		Code(Start, session, first, weather);
		Code(Start, session, second, weather);

		// SplitCodeViewModel.CreateConfiguration: every listed quotation with the names ticked for
		// it; the original's name keeps its coding.
		var configuration = new SplitTagConfiguration(weather, new List<Quotation> { first, second }, SplitOperation.MoveToNewCodes, false, false);
		configuration.QuotationTagMapping[first] = new List<string> { "Mood" };
		configuration.QuotationTagMapping[second] = new List<string> { "Weather", "Sun" };
		var split = new SplitCodeAction(session, configuration);
		Assert.True(split.IsValid());
		Start.Work(wu => split.Execute(wu));

		string[] CodesOf(Quotation q) => session.Project.Tags.Where(t => t.OutgoingQuotations.Contains(q)).Select(t => t.Name).OrderBy(n => n).ToArray();
		Assert.Equal(new[] { "Mood" }, CodesOf(first));
		Assert.Equal(new[] { "Sun", "Weather" }, CodesOf(second));
		Assert.False(new SplitCodeAction(session, new SplitTagConfiguration(weather, new List<Quotation>(), SplitOperation.MoveToNewCodes, false, false)).IsValid());
	}

	[Fact]
	public void CodesFromAListAreCreatedAndATakenNameIsRefused()
	{
		using var session = Start.Open(Start.CreateProject("Code list"));
		Codes(Start, session, "Rain");
		// CreateFreeCodesServiceImplementation: the dialog's names are checked by the validation service over
		// the action that then creates them; the action's naming rule refuses a taken name.
		var create = new CreateFreeCodesAction(session);
		var validation = new CreateFreeCodesValidationService(create);
		validation.ValidateCodes(new[] { "Sun", "Rain" });
		Assert.Equal("Rain", Assert.IsType<NameNotUniqueError>(Assert.Single(create.GetValidationErrors())).Name);
		Assert.Throws<BusinessActionValidationException>(() => Start.Work(wu => create.Execute(wu)));

		Assert.True(validation.ValidateCodes(new[] { "Sun", "Wind" }).IsValid);
		Start.Work(wu => create.Execute(wu));
		Assert.Equal(new[] { "Rain", "Sun", "Wind" }, session.Project.Tags.Select(t => t.Name).OrderBy(n => n));
	}

	[Fact]
	public void ConversationalAiHostPageIsEmbeddedAndPutsTheViewsSnippetIntoItsBody()
	{
		// The page that the conversational AI view serves to its web view once the configuration is set.
		var page = ApplicationModules.Tools.OpenAICoding.Views.CydavioConversationalAiHostPage.Html;
		Assert.StartsWith("<!DOCTYPE html>", page);
		Assert.Contains("createContextualFragment(config.embedSnippet)", page);
		Assert.Contains("config.leadMessage", page);
		// Every message type that the view's OnWebMessageReceived handles is forwarded.
		foreach (var type in new[] { "\"citation-open\"", "\"code-references\"", "\"save-as-memo\"", "\"save-as-memo-all\"", "\"error\"" })
			Assert.Contains(type, page);
		Assert.Contains("window.chrome.webview.postMessage({ type: event.type, payload: event.detail })", page);
	}

	[Fact]
	public void SplittingIntoAnExistingCodeKeepsThatCodesChangeLog()
	{
		using var session = Start.Open(Start.CreateProject("Split into existing"));
		var document = AddTextDocument(Start, session, "Interview");
		var (weather, sun) = Codes(Start, session, "Weather", "Sun") is var c ? (c[0], c[1]) : default;
		var quotation = Quote(Start, session, document, 0, 20);
		Code(Start, session, quotation, weather);
		Start.Work(wu => new ChangeEntitiesModificationDateAction(session, new[] { sun }).Execute(wu));
		Assert.True(sun.ChangeLog.HasModification);

		// SplitCodeViewModel.CreateConfiguration with the name of a code that is already there.
		var configuration = new SplitTagConfiguration(weather, new List<Quotation> { quotation }, SplitOperation.MoveToNewCodes, false, false);
		configuration.QuotationTagMapping[quotation] = new List<string> { "Sun" };
		Start.Work(wu => new SplitCodeAction(session, configuration).Execute(wu));

		Assert.Contains(quotation, sun.OutgoingQuotations);
		Assert.True(sun.ChangeLog.HasModification);
	}

	#region 082 word cruncher: the word list's Excel export

	/// <summary>
	/// The word list's Excel export with details (WordListExcelExport) for documents whose order in the
	/// scope differs from their names' order: each document's counts stand under its own name.
	/// </summary>
	[Fact]
	public void WordListExportPutsEachDocumentsCountsUnderItsName()
	{
		using var session = Start.Open(Start.CreateProject("Word list export"));
		var zeta = AddTextDocument(Start, session, "Zeta", "The rain and the sun.");
		var alpha = AddTextDocument(Start, session, "Alpha", "Sun.");
		var processor = new WordCrunchingProcessor(Start.App);
		// SetEntities: the scope in document order (set directly, as its sort is left out here).
		typeof(WordCrunchingProcessor).GetProperty(nameof(WordCrunchingProcessor.Entities)).SetValue(processor, new List<Entity> { zeta, alpha });
		var action = new DocumentWordCountAction(new[] { zeta, alpha }, session, processor.WordCruncherSettings.AsWordCountSettings());
		Assert.True(processor.Execute(action, AsyncUnit(Start)));

		// WordCruncherControlViewModel's export: the dialog's choices, absolute counts per document only.
		var path = System.IO.Path.Combine(Start.Folder, "Words.xlsx");
		var parameter = new ExcelExportParameter { ReportName = "Words", ExcelFileName = path, ExportWordLength = false, ExportRowTotals = false, ExportColumnTotals = false };
		new WordListExcelExport(parameter, processor).ExportToExcel(null);

		using var excel = new ClosedXML.Excel.XLWorkbook(path);
		var sheet = excel.Worksheet(1);
		var row = Enumerable.Range(2, 4).Single(r => sheet.Cell(r, 1).GetString() == "the");
		var counts = Enumerable.Range(2, 2).ToDictionary(c => sheet.Cell(1, c).GetString(), c => sheet.Cell(row, c).GetDouble());
		Assert.Equal(new Dictionary<string, double> { ["Zeta"] = 2, ["Alpha"] = 0 }, counts);
	}

	#endregion

	#region 020 stop and go lists: reading the list files

	/// <summary>
	/// ReadStopGoListsHelper on two text lists, the second held open by another program so that it
	/// cannot be read: no list comes back and both files are named as not imported.
	/// </summary>
	[Fact]
	public void StopGoListReadReportsEveryFileWhenOneCannotBeRead()
	{
		var weather = System.IO.Path.Combine(Start.Folder, "Stop list weather.txt");
		var held = System.IO.Path.Combine(Start.Folder, "Stop list held.txt");
		System.IO.File.WriteAllLines(weather, new[] { "rain", "sun" });
		System.IO.File.WriteAllLines(held, new[] { "wind" });

		using (new System.IO.FileStream(held, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
		{
			var lists = ReadStopGoListsHelper.ReadWordListDescriptions(new[] { weather, held }, out var notImported);
			Assert.Empty(lists);
			Assert.Equal(new[] { weather, held }, notImported);
		}
	}

	#endregion
}
