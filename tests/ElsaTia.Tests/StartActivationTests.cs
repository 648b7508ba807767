using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.Analysis.Analytics.TagsDocumentsTables;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Model.Services.Text;
using Xunit;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Jobs that need the parts' initializers, which the program's assembly names and the start runs
/// (AssemblyInitializerAttribute.Activate(), in <see cref="CoreStart"/> as in Program.StartupApplication):
/// the text analysis part's services behind the code-document table's word counts and the retrieval
/// search. The word cruncher's word list over two documents runs in <see cref="ModuleToolJobTests"/>,
/// language detection in <see cref="TextAnalysisTests"/>, telemetry and the maintenance web server in the services' tests.
/// </summary>
[Collection(CoreCollection.Name)]
public class StartActivationTests
{
	private readonly CoreStart Start;

	public StartActivationTests(CoreStart start) => Start = start;

	[Fact]
	public void CodeDocumentTableCountsTheWordsOfEachDocumentsCodedQuotations()
	{
		using var session = Start.Open(Start.CreateProject("Table words"));
		var first = AddTextDocument(Start, session, "One", "The rain and the sun.");
		var second = AddTextDocument(Start, session, "Two", "The rain stays.");
		var weather = Codes(Start, session, "Weather")[0];
		Code(Start, session, Quote(Start, session, first, 0, 21), weather);
		Code(Start, session, Quote(Start, session, second, 0, 15), weather);

		// TagDocumentTableViewModel's calculation with words counted instead of quotations, in a work unit.
		var parameters = new TagsDocumentsCalculation.Parameters { Tags = new[] { weather }, Documents = new[] { first, second }, CountQuotations = false };
		using var calculation = new TagsDocumentsCalculation(parameters, _ => true, session, ModuleToolJobTests.AsyncUnit(Start));

		Assert.Equal((5, 3), (calculation.Counts.GetCount(first, weather), calculation.Counts.GetCount(second, weather)));
	}

	[Fact]
	public void RetrievalSearchFindsTheWordInBothDocuments()
	{
		using var session = Start.Open(Start.CreateProject("Retrieval two"));
		var documents = new[] { AddTextDocument(Start, session, "One", "It rained all day. The garden was wet."), AddTextDocument(Start, session, "Two", "A garden in the sun.") };
		// ScopePageViewModel.GetDocumentsTextContent, then PhraseSearchViewModel.ExecuteQuery over both documents.
		var contents = documents.ToDictionary(d => d.Id, d => TextEnumerationService.Execute(session, new TextEnumerationService.Parameters
		{
			Medium = d.Medium,
			EnumerationType = TextEnumerationType.EstimatedRegexTraverser
		}).Result.First().Text);
		var root = SearchCriteriaFactory.CreateSearchTreeItem(ContentExtent.Sentence, "garden", false);
		var result = SearchService.Execute(new TextSearchParameter(ContentExtent.Sentence, contents, SearchCriteriaFactory.CreateSearchCriterion(ContentExtent.Sentence, false, root)));

		Assert.Equal(new[] { "The garden was wet.", "A garden in the sun." }, documents.Select(d => Assert.Single(result.DocumentsAndMatches[d.Id]).Content.Trim()));
	}
}
