// Stand-in for the machine-learning engine (the language models' server) that part 008's
// NaturalLanguageProcessingService starts and talks to with ActionRequest/ActionReply messages
// (008_RENVETIXElsaTiaCommonMachineLear/protos/nlp.proto). The engine and its models can't be had
// here. This small replacement runs in the process and computes every answer from the request:
// ICU4N splits the text into sentences and words; a word's part of speech comes from its
// characters and its capitals; named entities are runs of capitalised words; the sentiment counts
// the words of a small word list per language; concepts are the nouns and proper nouns, and
// aspects the nouns of the sentences that hold a sentiment word. The model information lists the
// folders of the model directories that it is given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Google.Protobuf;
using ICU4N.Text;
using RENVETIX.ElsaTia.Common.MachineLearning;

namespace MachineLearningEngine;

/// <summary>
/// One running engine: answers a serialized <see cref="ActionRequest"/> with a serialized
/// <see cref="ActionReply"/>. A failure is answered with the reply's exception information.
/// </summary>
public sealed class EngineServer : IDisposable
{
    private readonly List<string> ModelDirectories;

    /// <summary>Positive and negative words of the small sentiment word lists, by language.</summary>
    private static readonly Dictionary<string, (HashSet<string> Positive, HashSet<string> Negative)> SentimentWords = new()
    {
        ["en"] = (new() { "good", "great", "excellent", "happy", "love", "like", "nice", "wonderful", "best", "better", "glad" },
                  new() { "bad", "poor", "terrible", "sad", "hate", "worst", "worse", "awful", "wrong", "angry", "unhappy" }),
        ["de"] = (new() { "gut", "gute", "guten", "toll", "super", "schön", "glücklich", "liebe", "lieben", "mag", "besser", "beste", "froh" },
                  new() { "schlecht", "schlechte", "schrecklich", "traurig", "hasse", "hassen", "schlimm", "schlimmer", "falsch", "wütend", "unglücklich" }),
        ["es"] = (new() { "bueno", "buena", "feliz", "excelente", "mejor", "amor", "bien" },
                  new() { "malo", "mala", "triste", "terrible", "peor", "odio", "mal" }),
        ["pt"] = (new() { "bom", "boa", "feliz", "excelente", "melhor", "amor", "bem" },
                  new() { "mau", "má", "ruim", "triste", "terrível", "pior", "ódio", "mal" }),
    };

    /// <summary>
    /// Starts an engine whose models are the folders of the given directories.
    /// </summary>
    public EngineServer(IEnumerable<string> modelDirectories)
    {
        ModelDirectories = (modelDirectories ?? Enumerable.Empty<string>()).ToList();
    }

    /// <summary>The level that the last logging request set.</summary>
    public ExternalLogLevel LogLevel { get; private set; } = ExternalLogLevel.Info;

    /// <summary>The log format flags that the last logging request set.</summary>
    public uint LogFormat { get; private set; }

    /// <summary>True once a shutdown request (or <see cref="Dispose"/>) stopped the engine.</summary>
    public bool IsShutDown { get; private set; }

    /// <summary>
    /// Answers one request (a serialized <see cref="ActionRequest"/>) with a serialized
    /// <see cref="ActionReply"/>.
    /// </summary>
    public byte[] Process(byte[] request)
    {
        ActionReply reply;
        try
        {
            reply = Answer(ActionRequest.Parser.ParseFrom(request));
        }
        catch (Exception e)
        {
            reply = new ActionReply
            {
                ExceptionInfo = new ExceptionInfo { Name = e.GetType().Name, Source = e.Source ?? "", Description = e.Message },
            };
        }

        return reply.ToByteArray();
    }

    /// <summary>Stops the engine.</summary>
    public void Dispose() => IsShutDown = true;

    private ActionReply Answer(ActionRequest request)
    {
        if (IsShutDown)
        {
            throw new InvalidOperationException("The engine has been shut down.");
        }

        switch (request.RequestCase)
        {
            case ActionRequest.RequestOneofCase.Lexemizer:
                var lexemizer = new ActionReply.Types.Lexemizer();
                lexemizer.Lexemes.Add(Lexemes(request.Lexemizer.Text, request.Lexemizer.Language));
                return new ActionReply { Lexemizer = lexemizer };
            case ActionRequest.RequestOneofCase.NamedEntityRecognizer:
                var recognizer = new ActionReply.Types.NamedEntityRecognizer();
                recognizer.NamedEntities.Add(NamedEntities(request.NamedEntityRecognizer.Text, request.NamedEntityRecognizer.Language));
                return new ActionReply { NamedEntityRecognizer = recognizer };
            case ActionRequest.RequestOneofCase.SentimentAnalyzer:
                var analyzer = new ActionReply.Types.SentimentAnalyzer
                {
                    Sentiment = SentimentOf(request.SentimentAnalyzer.Text, request.SentimentAnalyzer.Language),
                };
                analyzer.UsedMachineLearningModels.Add(Model(request.SentimentAnalyzer.Language));
                return new ActionReply { SentimentAnalyzer = analyzer };
            case ActionRequest.RequestOneofCase.Conceptualizer:
                var conceptualizer = new ActionReply.Types.Conceptualizer();
                conceptualizer.Concepts.Add(Concepts(request.Conceptualizer.Text, request.Conceptualizer.Language));
                conceptualizer.UsedMachineLearningModels.Add(Model(request.Conceptualizer.Language));
                return new ActionReply { Conceptualizer = conceptualizer };
            case ActionRequest.RequestOneofCase.AspectAnalyzer:
                var aspectAnalyzer = new ActionReply.Types.AspectAnalyzer();
                aspectAnalyzer.Aspects.Add(Aspects(request.AspectAnalyzer.Text, request.AspectAnalyzer.Language));
                return new ActionReply { AspectAnalyzer = aspectAnalyzer };
            case ActionRequest.RequestOneofCase.WarmUp:
                return new ActionReply { WarmUp = new ActionReply.Types.WarmUp() };
            case ActionRequest.RequestOneofCase.Shutdown:
                IsShutDown = true;
                return new ActionReply { Shutdown = new ActionReply.Types.Shutdown() };
            case ActionRequest.RequestOneofCase.GetInternals:
                var internals = new ActionReply.Types.GetInternals();
                internals.MachineLearningModelInfos.Add(ModelInfos());
                return new ActionReply { GetInternals = internals };
            case ActionRequest.RequestOneofCase.Logging:
                LogLevel = request.Logging.LogLevel;
                LogFormat = request.Logging.LogFormat;
                return new ActionReply();
            default:
                throw new ArgumentException("The request names no action.");
        }
    }

    /// <summary>A word or other segment of the text, as the word break iterator finds it.</summary>
    private sealed record Token(string Text, int Start, int Sentence, bool StartsSentence, PartOfSpeech PartOfSpeech, string Lemma);

    private static CultureInfo CultureOf(string language)
    {
        try
        {
            return string.IsNullOrEmpty(language) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(language);
        }
        catch (CultureNotFoundException)
        {
            return CultureInfo.InvariantCulture;
        }
    }

    private static string TwoLetters(string language) => CultureOf(language).TwoLetterISOLanguageName;

    private static MachineLearningModel Model(string language) => new() { Language = language ?? "", Large = false };

    /// <summary>The start offsets of the text's sentences, in order.</summary>
    private static List<int> SentenceStarts(string text, CultureInfo culture)
    {
        var starts = new List<int>();
        var sentences = BreakIterator.GetSentenceInstance(culture);
        sentences.SetText(text);
        for (int start = sentences.First(); start != BreakIterator.Done && start < text.Length; start = sentences.Next())
        {
            starts.Add(start);
        }

        return starts;
    }

    /// <summary>The text's words, numbers, punctuation and symbols (no white space).</summary>
    private static List<Token> Tokens(string text, string language)
    {
        var tokens = new List<Token>();
        if (string.IsNullOrEmpty(text))
        {
            return tokens;
        }

        var culture = CultureOf(language);
        bool capitalisedNouns = culture.TwoLetterISOLanguageName == "de";
        var sentenceStarts = SentenceStarts(text, culture);
        var words = BreakIterator.GetWordInstance(culture);
        words.SetText(text);
        int sentence = -1;
        int lastSentence = -1;
        int start = words.First();
        for (int end = words.Next(); end != BreakIterator.Done; start = end, end = words.Next())
        {
            while (sentence + 1 < sentenceStarts.Count && sentenceStarts[sentence + 1] <= start)
            {
                sentence++;
            }

            string word = text.Substring(start, end - start);
            int status = words.RuleStatus;
            PartOfSpeech partOfSpeech;
            if (status >= BreakIterator.WordNumber && status < BreakIterator.WordNumberLimit)
            {
                partOfSpeech = PartOfSpeech.Numeral;
            }
            else if (status >= BreakIterator.WordLetter)
            {
                partOfSpeech = !char.IsUpper(word[0]) ? PartOfSpeech.Unknown
                    : capitalisedNouns ? PartOfSpeech.Noun
                    : sentence != lastSentence ? PartOfSpeech.Unknown : PartOfSpeech.ProperNoun;
            }
            else if (word.All(char.IsWhiteSpace))
            {
                continue;
            }
            else
            {
                partOfSpeech = word.All(c => char.IsPunctuation(c)) ? PartOfSpeech.Punctuation : PartOfSpeech.Symbol;
            }

            tokens.Add(new Token(word, start, sentence, sentence != lastSentence, partOfSpeech, word.ToLower(culture)));
            lastSentence = sentence;
        }

        return tokens;
    }

    private static IEnumerable<Lexeme> Lexemes(string text, string language) =>
        Tokens(text, language).Select(token => new Lexeme
        {
            Content = token.Lemma,
            Original = token.Text,
            Range = new CodeUnitRange { Start = token.Start, Length = token.Text.Length },
            PartOfSpeech = token.PartOfSpeech,
            UsedMachineLearningModel = Model(language),
        });

    /// <summary>
    /// Runs of capitalised words (separated by white space only) that are not a sentence's first
    /// word alone; in German, where every noun is capitalised, runs of two words or more.
    /// </summary>
    private static IEnumerable<NamedEntity> NamedEntities(string text, string language)
    {
        var tokens = Tokens(text, language);
        int minimum = TwoLetters(language) == "de" ? 2 : 1;
        var run = new List<Token>();
        var entities = new List<NamedEntity>();
        void Flush()
        {
            if (run.Count > 0 && run.Count >= minimum && !(run.Count == 1 && run[0].StartsSentence))
            {
                int start = run[0].Start;
                int end = run[^1].Start + run[^1].Text.Length;
                entities.Add(new NamedEntity
                {
                    Content = text.Substring(start, end - start),
                    Range = new CodeUnitRange { Start = start, Length = end - start },
                    Label = EntityLabel.Miscellaneous,
                    UsedMachineLearningModel = Model(language),
                });
            }

            run.Clear();
        }

        foreach (var token in tokens)
        {
            bool capitalised = char.IsLetter(token.Text[0]) && char.IsUpper(token.Text[0]);
            bool follows = run.Count > 0 && token.Sentence == run[^1].Sentence
                && text.Substring(run[^1].Start + run[^1].Text.Length, token.Start - run[^1].Start - run[^1].Text.Length).All(char.IsWhiteSpace);
            if (!capitalised || !follows)
            {
                Flush();
            }

            if (capitalised)
            {
                run.Add(token);
            }
        }

        Flush();
        return entities;
    }

    private static (HashSet<string> Positive, HashSet<string> Negative) WordListOf(string language) =>
        SentimentWords.TryGetValue(TwoLetters(language), out var lists) ? lists : (new HashSet<string>(), new HashSet<string>());

    private static Sentiment SentimentOf(string text, string language)
    {
        var (positive, negative) = WordListOf(language);
        var lemmas = Tokens(text, language).Select(token => token.Lemma).ToList();
        int score = lemmas.Count(positive.Contains) - lemmas.Count(negative.Contains);
        return score > 0 ? Sentiment.Positive : score < 0 ? Sentiment.Negative : Sentiment.Neutral;
    }

    /// <summary>The nouns and proper nouns, by lemma, most frequent first.</summary>
    private static IEnumerable<Concept> Concepts(string text, string language) =>
        Tokens(text, language)
            .Where(token => token.PartOfSpeech is PartOfSpeech.Noun or PartOfSpeech.ProperNoun)
            .GroupBy(token => token.Lemma)
            .OrderByDescending(group => group.Count()).ThenBy(group => group.Key, StringComparer.Ordinal)
            .Select(group =>
            {
                var concept = new Concept { Noun = group.Key, Count = group.Count() };
                foreach (var phrase in group.GroupBy(token => token.Text))
                {
                    var nounPhrase = new NounPhrase { Content = phrase.Key, Count = phrase.Count() };
                    nounPhrase.Ranges.Add(phrase.Select(token => new CodeUnitRange { Start = token.Start, Length = token.Text.Length }));
                    concept.NounPhrases.Add(nounPhrase);
                }

                return concept;
            });

    /// <summary>
    /// The nouns of the sentences that hold a sentiment word, each with the sentiment words of its
    /// sentences as affections (the phrase is the sentence).
    /// </summary>
    private static IEnumerable<Aspect> Aspects(string text, string language)
    {
        var (positive, negative) = WordListOf(language);
        var aspects = new Dictionary<string, Aspect>();
        foreach (var sentence in Tokens(text, language).GroupBy(token => token.Sentence))
        {
            var affectionWords = sentence.Where(token => positive.Contains(token.Lemma) || negative.Contains(token.Lemma)).ToList();
            if (affectionWords.Count == 0)
            {
                continue;
            }

            int start = sentence.First().Start;
            int end = sentence.Last().Start + sentence.Last().Text.Length;
            foreach (var noun in sentence.Where(token => token.PartOfSpeech is PartOfSpeech.Noun or PartOfSpeech.ProperNoun))
            {
                if (!aspects.TryGetValue(noun.Lemma, out var aspect))
                {
                    aspects[noun.Lemma] = aspect = new Aspect { Lexeme = noun.Lemma, IsNoun = true };
                }

                foreach (var word in affectionWords)
                {
                    var affection = aspect.Affections.FirstOrDefault(a => a.Lexeme == word.Lemma);
                    if (affection == null)
                    {
                        aspect.Affections.Add(affection = new Affection { Lexeme = word.Lemma });
                    }

                    var phrase = new AffectionPhrase
                    {
                        AffectionContent = word.Text,
                        RangeContent = text.Substring(start, end - start),
                        Count = 1,
                    };
                    phrase.Ranges.Add(new CodeUnitRange { Start = start, Length = end - start });
                    affection.AffectionPhrases.Add(phrase);
                    affection.Count++;
                }
            }
        }

        return aspects.Values;
    }

    /// <summary>
    /// One model a folder of the model directories: its language is the folder name's part before
    /// the first '_' or '-', and a name that holds "lg" or "large" marks a large model.
    /// </summary>
    private IEnumerable<ActionReply.Types.GetInternals.Types.MachineLearningModelInfo> ModelInfos()
    {
        foreach (var directory in ModelDirectories.Where(Directory.Exists))
        {
            foreach (var folder in Directory.GetDirectories(directory).OrderBy(f => f, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(folder);
                long size = Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories).Sum(file => new FileInfo(file).Length);
                yield return new ActionReply.Types.GetInternals.Types.MachineLearningModelInfo
                {
                    Language = name.Split('_', '-')[0],
                    LocalModelPath = folder,
                    LocalModelSizeBytes = (int)Math.Min(size, int.MaxValue),
                    Large = name.Contains("lg", StringComparison.OrdinalIgnoreCase) || name.Contains("large", StringComparison.OrdinalIgnoreCase),
                };
            }
        }
    }
}
