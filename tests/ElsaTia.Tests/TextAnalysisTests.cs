using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;
using Sentiment = RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices.Sentiment;
using TextAnalysisModel = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using ProcessingReply = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionReply;
using ProcessingRequest = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common.ActionRequest;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Text analysis (parts 081/106 with 008's machine-learning client and the engine's stand-in) on a
/// short English and a short German text: segmentation into sentences and words, lexemes, a text
/// search, language detection and English synonyms, through the services that the text analysis
/// part registers.
/// </summary>
public class TextAnalysisTests
{
	private const string English = "The old dog sleeps in the garden. Anna reads a good book!";
	private const string German = "Der alte Hund schläft im Garten. Anna liest ein gutes Buch!";

	static TextAnalysisTests()
	{
		// The models' folder that the machine-learning service hands on to its engine.
		var baseDirectory = Path.Combine(Path.GetTempPath(), "ElsaTia.Tests.TextAnalysis." + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(baseDirectory, "MachineLearningModels", "en_core_web_sm"));
		File.WriteAllText(Path.Combine(baseDirectory, "MachineLearningModels", "en_core_web_sm", "model.bin"), "12345");
		TextAnalysisEnvironment.UserBaseDirectory = baseDirectory;
		CoreStart.StartAsProgram();
	}

	[Theory]
	[InlineData(English, "en", "The old dog sleeps in the garden.", "dog")]
	[InlineData(German, "de", "Der alte Hund schläft im Garten.", "Hund")]
	public void TextIsSegmentedIntoSentencesAndWords(string text, string language, string firstSentence, string word)
	{
		var culture = new CultureInfo(language);

		var sentences = SegmentationService.Execute(culture, Guid.NewGuid(), text, ContentExtent.Sentence);
		Assert.Equal(2, sentences.Count);
		Assert.Equal(firstSentence, sentences[0].Content.Trim());

		var words = SegmentationService.Execute(culture, Guid.NewGuid(), text, ContentExtent.Word).Select(w => w.Content).ToList();
		Assert.Contains(word, words);
		Assert.Contains("Anna", words);
		Assert.DoesNotContain(" ", words);
	}

	[Theory]
	[InlineData(English, "en", "garden", "dog")]
	[InlineData(German, "de", "Garten", "Hund")]
	public void LexemesHoldTheTextsWords(string text, string language, string word, string noun)
	{
		var lexemes = LexemisationService.Execute(text, new CultureInfo(language));

		var lexeme = Assert.Single(lexemes, l => l.Original == word);
		Assert.Equal(word.ToLower(), lexeme.Content);
		Assert.Equal(word, text.Substring(lexeme.Range.Start, lexeme.Range.Length));
		Assert.Contains(lexemes, l => l.Original == noun);
		Assert.Contains(lexemes, l => l.Original == "!" && l.PartOfSpeech == PartOfSpeech.Punctuation);
		if (language == "de")
		{
			// German nouns are capitalised: the engine's stand-in tags them as nouns.
			Assert.Equal(PartOfSpeech.Noun, lexeme.PartOfSpeech);
		}

		// The machine-learning service's engine lists the models of its folder.
		var service = Common.Services.ServiceRegistry.Global.GetService<MachineLearningService, MachineLearningService.MachineLearningServiceParameters>(default, out _);
		var model = Assert.Single(service.NaturalLanguageProcessingServiceInternals.MachineLearningModelInfos);
		Assert.Equal("en", model.Language);
		Assert.Equal(5, model.LocalModelSizeBytes);
	}

	[Theory]
	[InlineData(English, "garden", "cat")]
	[InlineData(German, "Garten", "Katze")]
	public void TextSearchFindsWhatTheTextHolds(string text, string term, string absentTerm)
	{
		var documentGuid = Guid.NewGuid();
		TextAnalysisResult Search(string searchTerm)
		{
			var root = SearchCriteriaFactory.CreateSearchTreeItem(ContentExtent.Sentence, searchTerm, false);
			var criterion = SearchCriteriaFactory.CreateSearchCriterion(ContentExtent.Sentence, false, root);
			return SearchService.Execute(new TextSearchParameter(ContentExtent.Sentence, new Dictionary<Guid, string> { [documentGuid] = text }, criterion));
		}

		var result = Search(term);
		var container = Assert.Single(Assert.Contains(documentGuid, result.DocumentsAndMatches));
		var match = Assert.Single(container.MatchLocations);
		Assert.Equal(term, text.Substring(match.AbsoluteRange.Start, match.AbsoluteRange.Length));
		Assert.Contains(term, container.Content);

		Assert.False(Search(absentTerm).DocumentsAndMatches.TryGetValue(documentGuid, out var none) && none.Count > 0);
	}

	[Theory]
	[InlineData("[[:digit:]]+", "42")]
	[InlineData("[:graph:]+", "Room")]
	public void RegularExpressionSearchReadsPosixClasses(string pattern, string firstHit)
	{
		const string text = "Room 42 is free.";
		var documentGuid = Guid.NewGuid();
		var result = SearchService.Execute(new TextSearchParameter(ContentExtent.Sentence, new Dictionary<Guid, string> { [documentGuid] = text }, new RegularExpressionSearchCriterion(pattern)));

		var match = Assert.Contains(documentGuid, result.DocumentsAndMatches).SelectMany(c => c.MatchLocations).First();
		Assert.Equal(firstHit, text.Substring(match.AbsoluteRange.Start, match.AbsoluteRange.Length));
	}

	/// <summary>
	/// Sentiments and entities of a text of four sentences, where the retrieval tool places them: the
	/// container at its absolute range, a match at the container's start plus the match's range inside it.
	/// </summary>
	[Fact]
	public void SentimentsAndEntitiesLandOnTheirOwnSentencesAndWords()
	{
		const string text = "The boats from Esbjerg came back late. Anna Larsen was glad about the catch. Prices in Hirtshals were bad this week. The crew of Peter Holm had a good day.";
		var documentGuid = Guid.NewGuid();
		var contents = new Dictionary<Guid, string> { [documentGuid] = text };
		string At(Common.Range range) => text.Substring(range.Start, range.Length).Trim();
		string Marked(ITextContainerWithMatches container, ITextMatch match) =>
			At(Common.Range.StartLength(container.AbsoluteRange.Start + match.RangeInsideContainer.Start, match.RangeInsideContainer.Length));

		var sentiments = SentimentAnalysisService.Execute(new SentimentAnalysisParameter(ContentExtent.Sentence, contents, new List<Sentiment> { Sentiment.Positive, Sentiment.Neutral, Sentiment.Negative }));
		Assert.Equal(new[]
			{
				("The boats from Esbjerg came back late.", Sentiment.Neutral), ("Anna Larsen was glad about the catch.", Sentiment.Positive),
				("Prices in Hirtshals were bad this week.", Sentiment.Negative), ("The crew of Peter Holm had a good day.", Sentiment.Positive),
			},
			sentiments.DocumentsAndMatches[documentGuid].Select(c => (At(c.AbsoluteRange), ((SentimentAnalysisTextMatch)Assert.Single(c.MatchLocations)).Sentiment)));
		Assert.All(sentiments.DocumentsAndMatches[documentGuid], c => Assert.Equal(At(c.AbsoluteRange), Marked(c, c.MatchLocations[0])));

		var entities = NamedEntityRecognitionService.Execute(new NamedEntityRecognitionParameter(ContentExtent.Sentence, contents, new List<Label> { Label.Miscellaneous }));
		Assert.Equal(new[]
			{
				("The boats from Esbjerg came back late.", "Esbjerg"), ("Anna Larsen was glad about the catch.", "Anna Larsen"),
				("Prices in Hirtshals were bad this week.", "Hirtshals"), ("The crew of Peter Holm had a good day.", "Peter Holm"),
			},
			entities.DocumentsAndMatches[documentGuid].Select(c => (At(c.AbsoluteRange), Marked(c, Assert.Single(c.MatchLocations)))));
	}

	/// <summary>Entities come back only for the labels asked for: the names that are found as miscellaneous
	/// entities are not found when only persons and locations are asked for.</summary>
	[Fact]
	public void EntitiesOfLabelsNotAskedForAreLeftOut()
	{
		var documentGuid = Guid.NewGuid();
		var contents = new Dictionary<Guid, string> { [documentGuid] = "Anna Larsen was glad about the catch in Hirtshals." };
		IEnumerable<ITextMatch> Found(params Label[] labels) =>
			NamedEntityRecognitionService.Execute(new NamedEntityRecognitionParameter(ContentExtent.Sentence, contents, labels.ToList()))
				.DocumentsAndMatches.TryGetValue(documentGuid, out var containers) ? containers.SelectMany(c => c.MatchLocations) : Enumerable.Empty<ITextMatch>();

		Assert.Equal(new[] { "Anna Larsen", "Hirtshals" }, Found(Label.Miscellaneous).Select(m => ((NamedEntityRecognitionTextMatch)m).Content));
		Assert.Empty(Found(Label.Person, Label.Location));
	}

	/// <summary>The text analysis processor's distinctive words compare the texts of set A with those of set B: a
	/// word found in set B is found in set B's text.</summary>
	[Fact]
	public async Task DistinctiveWordsCompareSetAWithSetB()
	{
		var textA = new TextAnalysisModel.DocumentContents { Guid = Guid.NewGuid().ToString().ToUpper(), Content = English };
		var textB = new TextAnalysisModel.DocumentContents { Guid = Guid.NewGuid().ToString().ToUpper(), Content = "The young cat eats fish in the kitchen. Ben writes a long letter!" };
		var request = new ProcessingRequest
		{
			RequestId = "distinctive-" + Guid.NewGuid(),
			TextAnalysis = new TextAnalysisModel.TextAnalysisRequest { DistinctiveWords = new() { TextContentsSetA = { textA }, TextContentsSetB = { textB } } }
		};

		var reply = await new TextAnalysisActionProcessor().ProcessAsync(request, request.RequestId, new ProgressSync<ProcessingReply>(_ => { }));

		Assert.Null(reply.ExceptionInfo);
		var matchesB = reply.TextAnalysis.DistinctiveWords.DistinctiveWords_.SelectMany(w => w.MatchesB).ToList();
		Assert.NotEmpty(matchesB);
		Assert.All(matchesB, m => Assert.Equal(textB.Guid, m.DocumentGuid));
	}

	[Theory]
	[InlineData(English, "eng")]
	[InlineData(German, "deu")]
	public void LanguageDetectionFindsTheTextsLanguage(string text, string language)
	{
		var culture = LanguageDetectionService.Execute(new LanguageDetectionService.Parameters { Text = text });

		Assert.Equal(language, culture.ThreeLetterISOLanguageName);
		Assert.True(culture.IsNeutralCulture);
	}

	[Fact]
	public void SynonymsOfAWordAreTheOtherWordsOfItsGroup()
	{
		IReadOnlyCollection<SynonymServiceResult> Synonyms(string word) =>
			SynonymService.Execute(new SynonymService.Parameters { Word = word, CultureInfos = [new CultureInfo("en")] });

		// The shipped list's group of "good" holds "fine"; the search is lowercased first.
		Assert.Contains("fine", Assert.Single(Synonyms("good")).Synonyms);
		Assert.Contains("good", Assert.Single(Synonyms("Fine")).Synonyms);
		Assert.Empty(Synonyms("harbour"));
	}
}
