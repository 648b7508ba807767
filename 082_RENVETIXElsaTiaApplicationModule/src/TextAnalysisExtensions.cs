/*
 * Extension methods on IAuthorizedBackend that run AI text-analysis jobs on the server: code
 * suggestions, code proposals, clustering, intentional coding, summaries and a chatbot. Each
 * public method passes a lambda to ProcessActionRequestAsync that fills in one sub-request of the
 * action request, and sends it to the region from CloudHelper.GetAIServerRegion. If the reply
 * carries a server exception, the method logs its stack trace as fatal and throws a
 * TextAnalysisExceptions type that holds only the description. Otherwise it maps the matching part
 * of the reply. The Estimate methods return a token count and a time, and the matching Get methods
 * take a token count and send it back inside an Estimate message. Two private helpers do the
 * shared mapping: FromDocuments turns the caller's Guid-to-text dictionary into DocumentContents
 * messages, and ToTextAnalysisResult maps the returned ranges back onto those same texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using IntentionalCodingQuestions = RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices.IntentionalCodingQuestions;
using ProtoIntentionalCodingQuestions = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.IntentionalCodingQuestions;
using Range = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.Range;
using TextContainerWithMatches = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.TextContainerWithMatches;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Editing;
using DocumentContents = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model.DocumentContents;

namespace RENVETIX.ElsaTia.ApplicationModules.Common;

public static class TextAnalysisExtensions
{
    /// <summary>
    /// One logger shared by every method; it records server stack traces before the exceptions are
    /// thrown, and container GUIDs that are missing during mapping.
    /// </summary>
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    #region CodeSuggestions

    /// <summary>
    /// Sends one text together with the codes already in use, and returns the codes the server
    /// suggests.
    /// </summary>
    public static async Task<List<string>> GetSuggestedCodesAsync(
        this IAuthorizedBackend authorizedBackend,
        string content,
        IEnumerable<string> existingCodes,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // The lambda only fills in the request object that the backend gives it; sending the
        // request, reporting progress and cancelling are left to ProcessActionRequestAsync.
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    CodeSuggestions = new TextAnalysisRequest.Types.CodeSuggestions
                    {
                        Content = content
                    }
                };

                // existingCodes is enumerated here, inside the lambda, and is copied in order;
                // duplicates are sent as they are.
                actionRequest.TextAnalysis.CodeSuggestions.ExistingCodes.AddRange(existingCodes);
            },
            CloudHelper.GetAIServerRegion(), progress, cancellationToken);
        // The `is { }` pattern matches any non-null exception, so a reply with no ExceptionInfo,
        // or with an empty one, counts as success.
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            // Bare LF line breaks in the server trace are turned into CRLF before the trace is
            // logged.
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            // Only the Description goes into the thrown exception; the stack trace is kept only in
            // the log.
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        // This is the only method that null-checks the whole reply path, so a reply with no
        // TextAnalysis or CodeSuggestions part gives an empty list instead of an exception.
        return actionReply.TextAnalysis?.CodeSuggestions?.SuggestedCodes?.ToList() ?? new List<string>();
    }

    #endregion

    #region CodeProposals

    /// <summary>
    /// Asks the server to price a code-proposal run over the given documents without running it.
    /// Every path that does not throw returns a tuple, so the nullable result is never null here.
    /// </summary>
    public static async Task<(uint tokenCount, uint timeToCompleteInMilliseconds)?> EstimateCodeProposalsAsync(
        this IAuthorizedBackend authorizedBackend,
        Dictionary<Guid, string> documents,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default,
        ContentExtent contentExtent = ContentExtent.Sentence)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    EstimateCodeProposals = new TextAnalysisRequest.Types.EstimateCodeProposals
                    {
                        ContentExtent = contentExtent,
                    }
                };

                // Adds one DocumentContents per dictionary entry, keyed by the GUID's default
                // string form.
                actionRequest.TextAnalysis.EstimateCodeProposals.DocumentContents.FromDocuments(documents);
            },
            CloudHelper.GetAIServerRegion(),
            progress, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }
        // Reads TextAnalysis without a null check, unlike GetSuggestedCodesAsync.
        var estimate = actionReply.TextAnalysis.EstimateCodeProposals;
        return (estimate.TokenCount, estimate.TimeToCompleteInMilliseconds);
    }

    /// <summary>
    /// Runs code proposals. tokenCount goes into EstimatedCodeProposals, and it is usually the
    /// figure returned by EstimateCodeProposalsAsync.
    /// </summary>
    public static async Task<TextAnalysisResult> GetCodeProposalsAsync(
        this IAuthorizedBackend authorizedBackend,
        Dictionary<Guid, string> documents,
        uint tokenCount,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default,
        ContentExtent contentExtent = ContentExtent.Sentence)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    CodeProposals = new()
                    {
                        ContentExtent = contentExtent,
                        EstimatedCodeProposals = new Estimate { TokenCount = tokenCount }
                    }
                };

                actionRequest.TextAnalysis.CodeProposals.DocumentContents.FromDocuments(documents);
            },
            CloudHelper.GetAIServerRegion(),
            progress, cancellationToken);

        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        // The reply holds only document GUIDs and ranges, so the same documents dictionary is
        // passed in to recover each text.
        return actionReply.TextAnalysis.CodeProposals.TextContainersWithMatches.ToTextAnalysisResult(documents);
    }

    #endregion

    #region CodeClustering

    /// <summary>
    /// Sends existing coded matches, with a requested number of clusters, and maps the regrouped
    /// matches that come back. documentsAndMatches is used only to build the request, and documents
    /// only to map the reply.
    /// </summary>
    public static async Task<TextAnalysisResult> GetCodeClusteringAsync(
        this IAuthorizedBackend authorizedBackend,
        int numberOfClusters,
        Dictionary<Guid, string> documents,
        Dictionary<Guid, IList<ITextContainerWithMatches>> documentsAndMatches,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    CodeClustering = new TextAnalysisRequest.Types.CodeClustering()
                    {
                        NumberOfClusters = (uint)numberOfClusters
                    }
                };

                // Flattens the per-document lists into one repeated field; each entry is tagged
                // with its document GUID string, so entries from different documents can sit side
                // by side.
                foreach (var (guid, textContainerWithMatchesList) in documentsAndMatches)
                {
                    foreach (var textContainerWithMatch in textContainerWithMatchesList)
                    {
                        // The language sent is the two-letter ISO code of the container's culture,
                        // for example "de" for de-DE. The range is the container's span inside its
                        // document.
                        TextContainerWithMatches protoTextContainerWithMatches = new()
                        {
                            DocumentGuid = guid.ToString(),
                            Language = textContainerWithMatch.CultureInfo.TwoLetterISOLanguageName,
                            Range = new Range
                            {
                                Start = textContainerWithMatch.RangeInsideContainer.Start,
                                Length = textContainerWithMatch.RangeInsideContainer.Length,
                            }
                        };

                        // Only CodeTextMatch locations are sent, and other ITextMatch kinds are
                        // skipped without notice. A container with no code matches is still sent,
                        // with an empty match list.
                        foreach (var matchLocation in textContainerWithMatch.MatchLocations)
                        {
                            if (matchLocation is CodeTextMatch codeTextMatch)
                            {
                                TextContainerWithMatches.Types.MatchLocation.Types.Coding coding = new();
                                coding.Codes.AddRange(codeTextMatch.Codes);

                                TextContainerWithMatches.Types.MatchLocation protoMatchLocation = new()
                                {
                                    Coding = coding,
                                    Range = new Range
                                    {
                                        Start = codeTextMatch.RangeInsideContainer.Start,
                                        Length = codeTextMatch.RangeInsideContainer.Length
                                    }
                                };
                                protoTextContainerWithMatches.MatchLocations.Add(protoMatchLocation);
                            }
                        }

                        // The container is added after its match locations are filled, and each
                        // container becomes one entry in the request.
                        actionRequest.TextAnalysis.CodeClustering.TextContainersWithMatches.Add(
                            protoTextContainerWithMatches);
                    }
                }
            },
            CloudHelper.GetAIServerRegion(),
            progress, cancellationToken);

        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        // Entries whose GUID is not a key of documents are dropped during mapping with an error
        // log, so documents should cover every GUID in documentsAndMatches.
        return actionReply.TextAnalysis.CodeClustering.TextContainersWithMatches.ToTextAnalysisResult(documents);
    }

    #endregion

    #region IntentionalCoding

    /// <summary>
    /// Turns a free-text intention into a set of questions for intentional coding. Returns null
    /// when the server sends zero questions, even if PreparedQuestions is set.
    /// </summary>
    public static async Task<IntentionalCodingQuestions?> GenerateIntentionalCodingQuestionsAsync(
        this IAuthorizedBackend authorizedBackend,
        string intentionPrompt,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    GenerateIntentionalCodingQuestions = new TextAnalysisRequest.Types.GenerateIntentionalCodingQuestions
                    {
                        IntentionPrompt = intentionPrompt
                    }
                };
            },
            CloudHelper.GetAIServerRegion(),
            progress, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        var intentionalCodingQuestions = actionReply.TextAnalysis.GenerateIntentionalCodingQuestions.IntentionalCodingQuestions;
        if (intentionalCodingQuestions.Questions.Count > 0)
        {
            // Maps each proto question to the domain Question by Title and Content, and keeps the
            // PreparedQuestions value beside them.
            return new IntentionalCodingQuestions(
                intentionalCodingQuestions.PreparedQuestions,
                intentionalCodingQuestions.Questions.Select(protoQuestion =>
                    new IntentionalCodingQuestions.Question(protoQuestion.Title, protoQuestion.Content)));
        }
        return null;
    }

    /// <summary>
    /// Prices an intentional-coding run. The questions, whether generated by
    /// GenerateIntentionalCodingQuestionsAsync or built elsewhere, are copied field by field into
    /// the proto message.
    /// </summary>
    public static async Task<(uint tokenCount, uint timeToCompleteInMilliseconds)?> EstimateIntentionalCodingAsync(
        this IAuthorizedBackend authorizedBackend,
        Dictionary<Guid, string> documents,
        IntentionalCodingQuestions intentionalCodingQuestions,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default,
        ContentExtent contentExtent = ContentExtent.Sentence)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    EstimateIntentionalCoding = new TextAnalysisRequest.Types.EstimateIntentionalCoding
                    {
                        ContentExtent = contentExtent
                    }
                };

                actionRequest.TextAnalysis.EstimateIntentionalCoding.DocumentContents.FromDocuments(documents);
                // The questions message has to be assigned before the loop, because the loop adds
                // to its Questions collection.
                actionRequest.TextAnalysis.EstimateIntentionalCoding.IntentionalCodingQuestions =
                    new()
                    {
                        PreparedQuestions = intentionalCodingQuestions.PreparedQuestions
                    };
                foreach (var question in intentionalCodingQuestions.Questions)
                {
                    actionRequest.TextAnalysis.EstimateIntentionalCoding.IntentionalCodingQuestions.Questions.Add(
                        new ProtoIntentionalCodingQuestions.Types.Question{ Title = question.Title, Content = question.Content});
                }
            },
            CloudHelper.GetAIServerRegion(), progress, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        var estimate = actionReply.TextAnalysis.EstimateIntentionalCoding;
        return (estimate.TokenCount, estimate.TimeToCompleteInMilliseconds);
    }

    /// <summary>
    /// Runs intentional coding with the same documents, questions and extent as the estimate, plus
    /// the token count wrapped in EstimatedIntentionalCoding; the result is mapped like code
    /// proposals.
    /// </summary>
    public static async Task<TextAnalysisResult> GetIntentionalCodingAsync(
        this IAuthorizedBackend authorizedBackend,
        Dictionary<Guid, string> documents,
        IntentionalCodingQuestions intentionalCodingQuestions,
        uint tokenCount,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default,
        ContentExtent contentExtent = ContentExtent.Sentence)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    IntentionalCoding = new TextAnalysisRequest.Types.IntentionalCoding
                    {
                        ContentExtent = contentExtent,
                        EstimatedIntentionalCoding = new Estimate { TokenCount = tokenCount }
                    }
                };

                actionRequest.TextAnalysis.IntentionalCoding.DocumentContents.FromDocuments(documents);
                actionRequest.TextAnalysis.IntentionalCoding.IntentionalCodingQuestions =
                    new()
                    {
                        PreparedQuestions = intentionalCodingQuestions.PreparedQuestions
                    };
                foreach (var question in intentionalCodingQuestions.Questions)
                {
                    actionRequest.TextAnalysis.IntentionalCoding.IntentionalCodingQuestions.Questions.Add(
                        new ProtoIntentionalCodingQuestions.Types.Question{ Title = question.Title, Content = question.Content});
                }
            },
            CloudHelper.GetAIServerRegion(), progress, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        return actionReply.TextAnalysis.IntentionalCoding.TextContainersWithMatches.ToTextAnalysisResult(documents);
    }

    #endregion

    #region Summaries

    /// <summary>
    /// Prices summarising the given documents; it has no ContentExtent option, unlike the coding
    /// estimates.
    /// </summary>
    public static async Task<(uint tokenCount, uint timeToCompleteInMilliseconds)?> EstimateSummariesAsync(
        this IAuthorizedBackend authorizedBackend,
        Dictionary<Guid, string> documents,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    EstimateSummaries = new TextAnalysisRequest.Types.EstimateSummaries()
                };

                actionRequest.TextAnalysis.EstimateSummaries.DocumentContents.FromDocuments(documents);
            },
            CloudHelper.GetAIServerRegion(), progress, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        var estimate = actionReply.TextAnalysis.EstimateSummaries;
        return (estimate.TokenCount, estimate.TimeToCompleteInMilliseconds);
    }

    /// <summary>
    /// Summarises each document and returns the summaries keyed by document GUID.
    /// </summary>
    public static async Task<SummaryServiceResult> GetSummariesAsync(
        this IAuthorizedBackend authorizedBackend,
        Dictionary<Guid, string> documents,
        uint tokenCount,
        Progress<IMultiLevelProgress>? progress = null,
        CancellationToken cancellationToken = default)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.TextAnalysis = new TextAnalysisRequest
                {
                    Summaries = new TextAnalysisRequest.Types.Summaries
                    {
                        EstimatedSummaries = new Estimate { TokenCount = tokenCount }
                    }
                };

                actionRequest.TextAnalysis.Summaries.DocumentContents.FromDocuments(documents);
            },
            CloudHelper.GetAIServerRegion(), progress, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.TextAnalysisException(applicationServerException.Description);
        }

        // Starts from an empty dictionary and fills it through Guid2Summary, so the result holds
        // only the GUIDs the server answered for.
        var summaryServiceResult = new SummaryServiceResult(new Dictionary<Guid, string>());
        foreach (var (guid, summary) in actionReply.TextAnalysis.Summaries.Guid2Summary)
        {
            // Guid.Parse throws FormatException on a malformed key. Add throws if two reply keys
            // parse to the same Guid, such as the same GUID written in upper and in lower case.
            summaryServiceResult.Guid2Summary.Add(Guid.Parse(guid), summary);
        }

        return summaryServiceResult;
    }

    #endregion

    #region Chatbot

    /// <summary>
    /// Opens a chatbot session over the documents and returns the raw StartChatbot part of the
    /// reply. No progress reporter is passed, and failures are thrown as ChatBotStartupException.
    /// </summary>
    public static async Task<TextAnalysisReply.Types.StartChatbot> StartChatBotAsync(
        this IAuthorizedBackend authorizedBackend,
        Dictionary<Guid, string> documents,
        CancellationToken cancellationToken = default)
        {

        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                // Unlike the analysis methods, the chat calls set the cache mode to Default and
                // ask that no server log be attached to the response.
                actionRequest.CloudContext.CacheMode = ActionRequest.Types.CloudContext.Types.CacheMode.Default;
                actionRequest.CloudContext.AttachLogToResponse = false;
                actionRequest.TextAnalysis = new TextAnalysisRequest { StartChatbot = new TextAnalysisRequest.Types.StartChatbot() };

                actionRequest.TextAnalysis.StartChatbot.DocumentContents.FromDocuments(documents);
            },
            CloudHelper.GetAIServerRegion(), null, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            Log.Fatal(applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.ChatBotStartupException(applicationServerException.Description);
        }

        return actionReply.TextAnalysis.StartChatbot;
    }

    /// <summary>
    /// Sends one question to an existing chatbot, named by assistant and thread id, and returns the
    /// raw AskChatbot part of the reply. No documents are sent, and failures are thrown as
    /// ChatBotException.
    /// </summary>
    public static async Task<TextAnalysisReply.Types.AskChatbot> AskChatBotAsync(this IAuthorizedBackend authorizedBackend, string assistantId, string threadId, string question, CancellationToken cancellationToken = default)
    {
        var actionReply = await authorizedBackend.ProcessActionRequestAsync(
            actionRequest =>
            {
                actionRequest.CloudContext.CacheMode = ActionRequest.Types.CloudContext.Types.CacheMode.Default;
                actionRequest.CloudContext.AttachLogToResponse = false;
                actionRequest.TextAnalysis = new TextAnalysisRequest { AskChatbot = new TextAnalysisRequest.Types.AskChatbot() { AssistantId = assistantId, ThreadId = threadId, Question = question } };
            },
            CloudHelper.GetAIServerRegion(), null, cancellationToken);
        if (actionReply.ExceptionInfo?.Exception is { } applicationServerException)
        {
            // The logged trace has a "Stacktrace: " prefix, unlike the other methods.
            Log.Fatal("Stacktrace: " + applicationServerException.StackTrace.Replace("\n", "\r\n"));
            throw new TextAnalysisExceptions.ChatBotException(applicationServerException.Description);
        }

        return actionReply.TextAnalysis.AskChatbot;
    }

    #endregion

    #region Helper functions

    /// <summary>
    /// Turns proto containers back into domain matches on the caller's texts. Each returned match
    /// location becomes its own TextContainerWithMatches, whose range is the match's range.
    /// </summary>
    private static TextAnalysisResult ToTextAnalysisResult(
        this IEnumerable<TextContainerWithMatches> protoTextContainersWithMatches,
        IReadOnlyDictionary<Guid, string> inputTextContainers)
    {
        // Typed as IEnumerable so that each document's results can be chained with Concat, without
        // copying into a list on every pass.
        IEnumerable<ITextContainerWithMatches> textContainerWithMatches = new List<ITextContainerWithMatches>();
        foreach (var textContainersWithMatches in protoTextContainersWithMatches)
        {
            // ParseExact with "D" accepts only the hyphenated 36-character form. That is the form
            // FromDocuments writes, so GUIDs make the round trip, but a braced or hyphen-free GUID
            // would throw FormatException.
            var documentGuid = Guid.ParseExact(textContainersWithMatches.DocumentGuid, "D");
            // A GUID that is not among the inputs is logged and skipped, so one bad entry does not
            // fail the whole result.
            if (!inputTextContainers.TryGetValue(documentGuid, out var text))
            {
                Log.Error("Did not find text for container with guid {0}", documentGuid);
                continue;
            }
            // A new TextContainer is built for each proto entry, so two entries for the same GUID
            // give separate container objects.
            var documentTextContainer = new TextContainer(documentGuid, text);

            // The proto container's own Range is not used; only its match locations are mapped.
            // The uint Start and Length are cast to int. For example, Start 120 and Length 35 give
            // a match covering characters 120 to 154.
            var codeTextMatches = textContainersWithMatches.MatchLocations.Select(
                protoMatchLocation => new
                {
                    protoMatchLocation,
                    range = RENVETIX.ElsaTia.Common.Range.StartLength((int)protoMatchLocation.Range.Start, (int)protoMatchLocation.Range.Length)
                }).Select(t => new CodeTextMatch(documentTextContainer,
                        t.range,
                        t.protoMatchLocation.Coding.Codes
                    ));

            // A container with three match locations yields three single-match entries, each
            // spanning only its own match's range.
            var currentContainerWithMatches = codeTextMatches.Select(codeMatch =>
                new RENVETIX.ElsaTia.Common.TextAnalysis.TextContainerWithMatches(documentTextContainer, new ITextMatch[] { codeMatch }, codeMatch.RangeInsideContainer));
            // Concat and the Select projections above are deferred, so the matches are built when
            // TextAnalysisResult enumerates the sequence. The GUID parsing and lookups run right
            // away, in this loop.
            textContainerWithMatches = textContainerWithMatches.Concat(currentContainerWithMatches);
        }

        return new TextAnalysisResult(textContainerWithMatches);
    }

    /// <summary>
    /// Appends to the target without clearing it, one entry per dictionary item in the dictionary's
    /// enumeration order. Calling it twice on the same request would send every document twice.
    /// </summary>
    private static void FromDocuments(
        this ICollection<DocumentContents> targetDocuments,
        Dictionary<Guid, string> sourceDocuments)
    {
        foreach (var (guid, content) in sourceDocuments)
        {
            // guid.ToString() yields the "D" format that ToTextAnalysisResult parses back with
            // ParseExact.
            targetDocuments.Add(new DocumentContents { Guid = guid.ToString(), Content = content });
        }
    }

    #endregion
}
