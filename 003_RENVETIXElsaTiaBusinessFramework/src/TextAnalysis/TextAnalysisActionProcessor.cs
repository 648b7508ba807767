/*
 * Turns text analysis requests into asynchronous actions. Each public factory captures the
 * ActionRequest and returns a delegate. When run with an AsyncActionContext, that delegate checks
 * the request case, runs a synchronous analysis service (mostly through Task.Run) and copies the
 * results into actionContext.CoreEvent.ActionReply.TextAnalysis. Actions backed by language models
 * go through InitializeForNaturalLanguageProcessing, which requires and warms up the registered
 * MachineLearningService. The conversational AI action needs a signed-in backend: it prepares text
 * per document, uploads it, fetches a token and embed snippet, and maps entries back to client
 * guids. The static logger is the only shared state.
 */
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.LingualServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SearchServices;
using RENVETIX.ElsaTia.Common.TextAnalysis.SentimentServices;
using Internal;

/// <summary>
/// The action processor of text analysis methods.
/// </summary>
public sealed class TextAnalysisActionProcessor : AsyncActionProcessor
{
    /// <summary>
    /// Class-wide NLog logger. Every debug message below is wrapped in an IsDebugEnabled check, so
    /// the RequestCase.ToString calls and message formatting are skipped when debug logging is off.
    /// </summary>
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Called at the start of each invoked action, before any analysis service is touched. It is
    /// not guarded by a flag here, so AssemblyInitializer.Load is called once per action run, not
    /// once per process.
    /// </summary>
    private static void Initialize()
    {
        AssemblyInitializer.Load();
    }

    /// <summary>
    /// Creates an action to detect languages.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to detect languages.</returns>
    public static Func<AsyncActionContext, Task> LanguageDetection(ActionRequest actionRequest)
    {
        // Only the delegate is built here. Nothing runs until the caller invokes it with a
        // context, and the captured actionRequest is read at that time. The same pattern holds for
        // every factory below.
        return async actionContext =>
        {
            Initialize();

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // Detected cultures in first-seen order. List.Contains compares CultureInfo instances
            // by equality, so a culture found for several documents is kept only once.
            var detectedCultureInfos = new List<CultureInfo>();

            // Documents are handled one after another, each detection awaited before the next
            // starts. An empty DocumentContents list yields an empty DetectedLanguages list rather
            // than an error.
            foreach (var x in actionRequest.TextAnalysis.LanguageDetection.DocumentContents)
            {
                var languageDetectionServiceParameters = new LanguageDetectionService.Parameters
                {
                    Text = x.Content,
                };

                // LanguageDetectionService.Execute is synchronous, so it is pushed to the thread
                // pool and awaited instead of running on the caller's thread.
                var detectedCultureInfo = await Task.Run(() => LanguageDetectionService.Execute(languageDetectionServiceParameters));

                if (!detectedCultureInfos.Contains(detectedCultureInfo))
                {
                    detectedCultureInfos.Add(detectedCultureInfo);
                }
            }

            // The reply is created only after all detections have finished. An exception from the
            // detector therefore leaves TextAnalysis unassigned by this action.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                LanguageDetection = new(),
            };

            // Only the two-letter ISO language name of each culture is reported; for example, a
            // culture named en-US yields en.
            foreach (var x in detectedCultureInfos.Select(detectedCultureInfo => detectedCultureInfo.TwoLetterISOLanguageName))
            {
                actionContext.CoreEvent.ActionReply.TextAnalysis.LanguageDetection.DetectedLanguages.Add(x);
            }
        };
    }

    /// <summary>
    /// Creates an action to get synonyms.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to get synonyms.</returns>
    public static Func<AsyncActionContext, Task> Synonyms(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            Initialize();

            // The request is read before its case is checked. The RequiresEqual contract below
            // rejects any request whose oneof case is not Synonyms before the value is used.
            var request = actionRequest.TextAnalysis.Synonyms;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.Synonyms.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // Requested language names become cultures, deduplicated in request order. new
            // CultureInfo throws for a name the platform does not know, which ends the action
            // before the service runs.
            var cultureInfos = new List<CultureInfo>();

            foreach (var language in request.Languages)
            {
                var cultureInfo = new CultureInfo(language);

                if (!cultureInfos.Contains(cultureInfo))
                {
                    cultureInfos.Add(cultureInfo);
                }
            }

            // BaseWord is looked up in all requested cultures with a single service call.
            var synonymServiceParameters = new SynonymService.Parameters
            {
                Word = request.BaseWord,
                CultureInfos = cultureInfos,
            };

            var results = await Task.Run(() => SynonymService.Execute(synonymServiceParameters));

            // The Synonyms reply is set before the null check, so a null result still produces an
            // empty, well-formed reply instead of none.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                Synonyms = new(),
            };

            if (results is null)
            {
                return;
            }

            // Each service result becomes one category entry. It carries the result's description,
            // its culture as a two-letter code and all of its synonyms in service order.
            foreach (var synonymResult in results)
            {
                var synonymResultProtobuf = new Model.SynonymResult
                {
                    Description = synonymResult.Description,
                    Language = synonymResult.CultureInfo.TwoLetterISOLanguageName,
                };

                synonymResultProtobuf.Synonyms.AddRange(synonymResult.Synonyms);

                actionContext.CoreEvent.ActionReply.TextAnalysis.Synonyms.FoundSynonymsByCategory.Add(synonymResultProtobuf);
            }
        };
    }

    /// <summary>
    /// Creates an action to prepare a conversational AI session.
    /// The supplied documents are uploaded as text to the cloud drive, and the service URLs,
    /// the API token and an embedding snippet are returned.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to prepare a conversational AI session.</returns>
    public static Func<AsyncActionContext, Task> PrepareCydavioConversationalAi(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            var request = actionRequest.TextAnalysis.PrepareCydavioConversationalAi;

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // The signed-in backend comes from a global. It is needed for the token request and
            // for the backend stage that selects the service URLs, so its absence aborts the
            // action before any file is opened.
            var authorizedBackend = IAuthorizedBackend.Global;

            if (authorizedBackend is null)
            {
                throw new CydavioTokenException("Sign-in is required to use Conversational AI.");
            }

            // Only a present CloudContext whose Region is Us selects the Us region. A missing
            // CloudContext, or any other region value, falls back to Eu.
            var region = actionRequest.CloudContext?.Region == ActionRequest.Types.CloudContext.Types.Region.Us
                ? CydavioServerRegion.Us
                : CydavioServerRegion.Eu;

            // Documents delivered as file path are serialized to markdown; their markdown
            // offset maps are returned with the reply.
            var offsetMapsByGuid = new Dictionary<string, MarkdownOffsetMap>();

            // The document name of each document part, used to name the uploaded cloud drive entries.
            var nameByPart = new Dictionary<(Guid SourceId, string? PartKey), string?>();

            // The capacity is the request's document count, an upper bound, because skipped
            // documents are never added.
            var cloudDriveDocuments = new List<CydavioCloudDriveDocument>(request.Documents.Count);

            // Each document is validated and turned into text here. Every skip only logs a
            // warning, so the action still goes on with fewer uploads.
            foreach (var document in request.Documents)
            {
                // The client guid must parse, since it becomes the SourceId of the upload.
                // Guid.TryParse also accepts forms such as braces or upper case, which is why the
                // original string is kept for the reply later.
                if (!Guid.TryParse(document.DocumentGuid, out var sourceId))
                {
                    Log.Warn("Skipping document with unparsable guid {DocumentGuid}.", document.DocumentGuid);
                    continue;
                }

                string markdown;

                // A document carries either a file path or plain text. The file variant is
                // serialized to markdown and yields an offset map; the plain-text variant is used
                // unchanged and has no map.
                if (document.ContentCase == TextAnalysisRequest.Types.PrepareCydavioConversationalAi.Types.Document.ContentOneofCase.DocumentPath)
                {
                    // A missing content file is skipped with a warning instead of failing the
                    // whole batch.
                    if (!File.Exists(document.DocumentPath))
                    {
                        Log.Warn("Skipping document {DocumentGuid}: content file is missing.", document.DocumentGuid);
                        continue;
                    }

                    // The using declaration closes the stream at the end of this if block, right
                    // after the document has been read and serialized.
                    await using var fileStream = File.OpenRead(document.DocumentPath);

                    (markdown, var offsetMap) = AtextMarkdownSerializer.Serialize(ElsaTia.Common.Text.Analytics.Document.FromStream(fileStream));

                    // Keyed by the client's guid string, not the parsed Guid, because the reply
                    // loop looks maps up by that string. The map is stored before the empty-text
                    // check, so it only reaches the reply if an uploaded entry has the same guid.
                    offsetMapsByGuid[document.DocumentGuid] = offsetMap;
                }
                else
                {
                    markdown = document.PlainTextContent;
                }

                // Empty or whitespace-only text from either source is skipped, so such documents
                // are never uploaded.
                if (string.IsNullOrWhiteSpace(markdown))
                {
                    Log.Warn("Skipping document {DocumentGuid} ({Name}): it has no text content to index.", document.DocumentGuid, document.Name);
                    continue;
                }

                if (Log.IsDebugEnabled)
                {
                    Log.Debug("Conversational AI: document {Name} serialized to {Length} character(s).", document.Name, markdown.Length);
                }

                // An empty PartKey is normalised to null, so an unset key and an empty key form
                // the same lookup key in nameByPart and in the uploaded document.
                var partKey = string.IsNullOrEmpty(document.PartKey) ? null : document.PartKey;

                // A later document with the same guid and part key overwrites the earlier name
                // here, but both documents are still added to the upload list.
                nameByPart[(sourceId, partKey)] = document.Name;
                cloudDriveDocuments.Add(new(sourceId, document.Name, markdown, partKey));
            }

            // The token and upload steps run only after all documents are prepared. If every
            // document was skipped, a token is still requested and an empty list is passed to the
            // upload.
            var tokenService = new CydavioTokenService(authorizedBackend);

            // ConfigureAwait(false) from here on lets the rest of the delegate continue on a
            // thread-pool thread instead of the original context.
            var apiToken = await tokenService.GetApiTokenAsync(region, cancellationToken: actionContext.CancellationToken).ConfigureAwait(false);

            var cloudDrive = new CydavioCloudDriveClient();

            // One entry comes back per stored upload. Each carries its EntryId, the SourceId and
            // PartKey it was created from, and a StoredName; everything below keys off these
            // fields.
            var entries = await cloudDrive.UploadDocumentsAsync(
                    cloudDriveDocuments,
                    apiToken.Token,
                    authorizedBackend.BackendStage,
                    region,
                    actionContext.CancellationToken)
                .ConfigureAwait(false);

            // Display names for the embed snippet use the client's document name when one was
            // given and is not blank, otherwise the drive's StoredName. For example, an entry for
            // (sourceId, "p1") whose document Name was "Report" maps to "Report", while an unnamed
            // one maps to its StoredName.
            var namesByEntryId = new Dictionary<Guid, string>(entries.Count);

            foreach (var entry in entries)
            {
                namesByEntryId[entry.EntryId] = nameByPart.TryGetValue((entry.SourceId, entry.PartKey), out var name) && !string.IsNullOrWhiteSpace(name)
                    ? name
                    : entry.StoredName;
            }

            // The snippet is built from the same token, backend stage and region as the upload,
            // plus the per-entry names and the requested locale.
            var embedSnippet = await CydavioConversationalAiSnippet.BuildEmbedSnippetAsync(
                    apiToken.Token,
                    authorizedBackend.BackendStage,
                    region,
                    namesByEntryId,
                    request.Locale,
                    cancellationToken: actionContext.CancellationToken)
                .ConfigureAwait(false);

            // ValidUntilUtc uses the round-trip "O" format, an ISO 8601 string with fractional
            // seconds and offset that parses back to the same instant.
            var response = new TextAnalysisReply.Types.PrepareCydavioConversationalAi
            {
                ApiUrl = CydavioSettings.ConversationalAiUrl(authorizedBackend.BackendStage, region),
                CloudDriveUrl = CydavioSettings.CloudDriveUrl(authorizedBackend.BackendStage, region),
                AuthToken = apiToken.Token,
                ValidUntilUtc = apiToken.ExpiresAtUtc.ToString("O"),
                EmbedSnippet = embedSnippet,
            };

            // Maps each parsed Guid back to the exact string the client sent, so replies echo the
            // client's spelling. The loop runs over all request documents, including skipped ones;
            // if two strings parse to the same Guid, the last one wins.
            var clientGuidsByEntryGuid = new Dictionary<Guid, string>();

            foreach (var document in request.Documents)
            {
                if (Guid.TryParse(document.DocumentGuid, out var sourceGuid))
                {
                    clientGuidsByEntryGuid[sourceGuid] = document.DocumentGuid;
                }
            }

            foreach (var entry in entries)
            {
                // Entries are resolved back to the document guids as supplied by the client.
                if (clientGuidsByEntryGuid.TryGetValue(entry.SourceId, out var clientDocumentGuid))
                {
                    // EntryId is written in the "D" format, 32 hexadecimal digits in 8-4-4-4-12
                    // groups separated by hyphens, in lower case.
                    response.UploadedDocuments.Add(new TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.UploadedDocument
                    {
                        DocumentGuid = clientDocumentGuid,
                        EntryId = entry.EntryId.ToString("D").ToLowerInvariant(),
                        StoredName = entry.StoredName,
                    });

                    // Offset maps exist only for documents delivered as a file path. Plain-text
                    // documents get an UploadedDocument entry without a map.
                    if (offsetMapsByGuid.TryGetValue(clientDocumentGuid, out var offsetMap))
                    {
                        var offsetMapType = new TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.DocumentOffsetMap
                        {
                            DocumentGuid = clientDocumentGuid,
                        };

                        // Segments are copied field for field in service order; no offsets are
                        // recomputed here.
                        foreach (var segment in offsetMap.Segments)
                        {
                            offsetMapType.Segments.Add(new TextAnalysisReply.Types.PrepareCydavioConversationalAi.Types.OffsetMapSegment
                            {
                                MarkdownStart = segment.MarkdownStart,
                                CodeUnitStart = segment.CodeUnitStart,
                                Length = segment.Length,
                            });
                        }

                        response.OffsetMaps.Add(offsetMapType);
                    }
                }
            }

            // The reply is assigned last. A failure in the token, upload or snippet step therefore
            // leaves no TextAnalysis reply from this action.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                PrepareCydavioConversationalAi = response,
            };
        };
    }

    /// <summary>
    /// Creates an action to estimate code proposals.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to estimate code proposals.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> EstimateCodeProposals(ActionRequest actionRequest)
    {
        // Creating the delegate always succeeds; only invoking it throws ApplicationException.
        // Building actions for these request cases is therefore harmless, but running any of them
        // never fills a reply. The factories below that return the same throwing delegate behave
        // alike.
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to extract code proposals.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to extract code proposals.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> CodeProposals(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }
    
    /// <summary>
    /// Creates an action to execute code clustering.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute code clustering.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> CodeClustering(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to execute suggestions for relations and groups.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute suggestions for relations and groups.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> CodeSuggestions(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to execute generating intentional coding questions.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute generating intentional coding questions.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> GenerateIntentionalCodingQuestions(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to estimate intentional coding.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to estimate intentional coding.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> EstimateIntentionalCoding(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to execute intentional coding.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute intentional coding.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> IntentionalCoding(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to estimate summaries.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to estimate summaries.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> EstimateSummaries(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to summarize.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to summarize.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> Summaries(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to execute prompts.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute prompts.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> ExecutePrompts(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to start a chatbot.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to start a chatbot.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> StartChatbot(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Creates an action to ask the chatbot.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to ask the chatbot.</returns>
    [CloudNative]
    public static Func<AsyncActionContext, Task> AskChatbot(ActionRequest actionRequest)
    {
        return _ => throw new ApplicationException("This method is implemented in the cloud native stack only");
    }

    /// <summary>
    /// Common preparation for the language-model actions. It runs Initialize first, then fetches
    /// the MachineLearningService registered in the global ServiceRegistry with default parameters
    /// and calls WarmUp before any dependent service runs.
    /// </summary>
    private static void InitializeForNaturalLanguageProcessing()
    {
        Initialize();

        // A missing registration fails the action here with ApplicationException instead of in a
        // later service call. The out value from GetService is discarded.
        var service = ElsaTia.Common.Services.ServiceRegistry.Global.GetService<MachineLearningService, MachineLearningService.MachineLearningServiceParameters>(default, out _) ?? throw new ApplicationException("Required MachineLearningService not found in ServiceRegistry.");

        service.WarmUp();
    }

    /// <summary>
    /// Creates an action to execute a search.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a search.</returns>
    public static Func<AsyncActionContext, Task> Search(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.Search;

            Contract.RequiresNotNull(request, "Request must not be null.");
            Contract.RequiresNotNull(TextAnalysisRequest.RequestOneofCase.Search, "Static enum must be reachable.");
            Contract.RequiresNotNull(TextAnalysisRequest.RequestOneofCase.Search.ToString(), $"Static enum {TextAnalysisRequest.RequestOneofCase.Search} must be convertible to String.");
            Contract.RequiresNotNull(actionRequest.TextAnalysis.RequestCase, "Request case must not be null.");
            Contract.RequiresNotNull(actionRequest.TextAnalysis.RequestCase.ToString(), $"Request case {actionRequest.TextAnalysis.RequestCase} must be convertible to String.");
            // Rejects any request whose oneof case is not Search. The check compares the enum
            // names as strings.
            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.Search.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // ToSearchParameter converts the protobuf request into the service's parameter object.
            // The search then runs on the thread pool, and only its DocumentsAndMatches are kept.
            var searchParameter = request.ToSearchParameter();

            var searchResults = await Task.Run(() => SearchService.Execute(searchParameter).DocumentsAndMatches);

            // The Search reply exists even for zero results, so the client gets an empty
            // TextContainersWithMatches list rather than no reply.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                Search = new(),
            };

            if (searchResults.Count > 0)
            {
                actionContext.CoreEvent.ActionReply.TextAnalysis.Search.TextContainersWithMatches.AddRange(searchResults.ToPortableTextContainerWithMatches());
            }
        };
    }

    /// <summary>
    /// Creates an action to execute a sentiment analysis.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a sentiment analysis.</returns>
    public static Func<AsyncActionContext, Task> SentimentAnalysis(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.SentimentAnalysis;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.SentimentAnalysis.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // The parameter is kept in a local because its DocumentTextSegments are needed again
            // for the message in the failure branch.
            var searchParameter = request.ToSentimentAnalysisParameter();

            var searchResults = await Task.Run(() => SentimentAnalysisService.Execute(searchParameter));

            // A TextAnalysis reply is produced only when the service reports Success and at least
            // one document has matches. Success with zero matches also falls through to the
            // message branch.
            if (searchResults.Success && searchResults.DocumentsAndMatches.Count > 0)
            {
                actionContext.CoreEvent.ActionReply.TextAnalysis = new()
                {
                    SentimentAnalysis = new(),
                };

                actionContext.CoreEvent.ActionReply.TextAnalysis.SentimentAnalysis.TextContainersWithMatches.AddRange(searchResults.ToPortableTextContainerWithSentimentMatches());
            }
            else
            {
                // Collects the distinct native names of all input segment cultures. One name gives
                // the singular message; two or more are joined with commas; with no segments at
                // all, the plural form is used with an empty list.
                var languages = new HashSet<string>();

                foreach (var textContainer in searchParameter.DocumentTextSegments)
                {
                    languages.Add(textContainer.CultureInfo.NativeName);
                }

                // In this branch TextAnalysis is not assigned and MarkAsFailed is not called, so
                // the client receives only the StatusMessage.
                actionContext.CoreEvent.ActionReply.StatusMessage = languages.Count == 1
                    ? "Could not detect sentiment for unsupported language '" + languages.First() + "'."
                    : $"Could not detect sentiment for unsupported languages '{string.Join(", ", languages)}'.";
            }
        };
    }

    /// <summary>
    /// Creates an action to execute a named entity recognition.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a named entity recognition.</returns>
    public static Func<AsyncActionContext, Task> NamedEntityRecognition(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.NamedEntityRecognition;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.NamedEntityRecognition.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // ToNerParameter converts the request, and the service then runs on the thread pool
            // like the search actions.
            var searchParameter = request.ToNerParameter();

            var searchResults = await Task.Run(() => NamedEntityRecognitionService.Execute(searchParameter));

            // The reply is created before the count check, so a run without matches returns an
            // empty list.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                NamedEntityRecognition = new(),
            };

            if (searchResults.DocumentsAndMatches.Count > 0)
            {
                actionContext.CoreEvent.ActionReply.TextAnalysis.NamedEntityRecognition.TextContainersWithMatches.AddRange(searchResults.ToPortableTextContainerWithNerMatches());
            }
        };
    }

    /// <summary>
    /// Creates an action to execute an expert search.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a expert search.</returns>
    public static Func<AsyncActionContext, Task> ExpertSearch(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.ExpertSearch;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.ExpertSearch.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            var searchParameter = request.ToExpertSearchParameter();

            // Here the reply is assigned before the search runs. If the search throws, an empty
            // ExpertSearch reply has already been set.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                ExpertSearch = new(),
            };

            // Expert search reuses SearchService.Execute and the same result conversion as Search;
            // only the parameter conversion differs.
            var searchResults = await Task.Run(() => SearchService.Execute(searchParameter).DocumentsAndMatches);

            if (searchResults.Count > 0)
            {
                actionContext.CoreEvent.ActionReply.TextAnalysis.ExpertSearch.TextContainersWithMatches.AddRange(searchResults.ToPortableTextContainerWithMatches());
            }
        };
    }

    /// <summary>
    /// Creates an action to execute a boundaries action.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a boundaries action.</returns>
    public static Func<AsyncActionContext, Task> Boundaries(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.Boundaries;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.Boundaries.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // The reply is created before the service call. Each returned range is then copied as
            // Start and Length, without merging or sorting.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                Boundaries = new(),
            };

            var boundaryServiceParameters = request.ToBoundaryServiceParameters();

            var results = await Task.Run(() => BoundaryService.Execute(boundaryServiceParameters));

            foreach (var range in results)
            {
                var rangeProtobuf = new Model.Range
                    {
                        Start = range.Start,
                        Length = range.Length,
                    };

                actionContext.CoreEvent.ActionReply.TextAnalysis.Boundaries.Ranges.Add(rangeProtobuf);
            }
        };
    }

    /// <summary>
    /// Creates an action to execute a lexemes discovery service.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a lexemes discovery service.</returns>
    public static Func<AsyncActionContext, Task> Lexemes(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.Lexemes;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.Lexemes.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // Groups the request's documents by detected two-letter language. Detection runs
            // synchronously on the action's thread here. For example, three documents detected as
            // en, de, en give the groups en: first and third, and de: second.
            var textContentsedByLanguage = new Dictionary<string, List<Model.DocumentContents>>();

            foreach (var documentContent in request.DocumentContents)
            {
                var languageDetectionServiceParameters = new LanguageDetectionService.Parameters
                {
                    Text = documentContent.Content,
                };

                var language = LanguageDetectionService.Execute(languageDetectionServiceParameters);

                if (!textContentsedByLanguage.ContainsKey(language.TwoLetterISOLanguageName))
                {
                    textContentsedByLanguage.Add(language.TwoLetterISOLanguageName, new List<Model.DocumentContents>());
                }

                textContentsedByLanguage[language.TwoLetterISOLanguageName].Add(documentContent);
            }

            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                Lexemes = new(),
            };

            // Reply entries follow the language groups, so documents are listed per group rather
            // than in plain request order. Within a group, request order is kept.
            foreach (var (language, documentContents) in textContentsedByLanguage)
            {
                foreach (var documentContent in documentContents)
                {
                    // The two-letter code becomes a neutral culture, such as en, for
                    // LexemisationService. Each document is processed on the thread pool and
                    // awaited before the next starts.
                    var lexemes = (await Task.Run(() => LexemisationService.Execute(documentContent.Content, new CultureInfo(language))))
                                  .Select(lexeme => lexeme.ToPortableLexeme())
                                  .ToList();

                    // Each entry is keyed by the client's guid string as sent, so the client can
                    // match lexemes to its documents.
                    var lexemesForGuid = new Model.LexemesForGuid
                        {
                            Guid = documentContent.Guid,
                        };

                    lexemesForGuid.Lexemes.AddRange(lexemes);

                    actionContext.CoreEvent.ActionReply.TextAnalysis.Lexemes.LexemesForGuids.Add(lexemesForGuid);
                }
            }
        };
    }

    /// <summary>
    /// Creates an action to execute a concept discovery service.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a concept discovery service.</returns>
    public static Func<AsyncActionContext, Task> Concepts(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.Concepts;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.Concepts.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            // Guid strings are parsed with the Guid constructor, which throws FormatException for
            // a malformed guid. A duplicate guid keeps only the last content, because the indexer
            // overwrites.
            var parametersGuidToDocumentContentsReceived = new Dictionary<Guid, string>();

            foreach (var documentContent in request.DocumentContents)
            {
                parametersGuidToDocumentContentsReceived[new(documentContent.Guid)] = documentContent.Content;
            }

            // All documents are passed to ConceptService in a single call.
            var parameters = new ConceptServiceParameters(parametersGuidToDocumentContentsReceived);

            var results = await Task.Run(() => ConceptService.Execute(parameters));

            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                Concepts = new(),
            };

            foreach (var result in results)
            {
                // Each concept carries its noun and count; its noun phrases follow with their own
                // counts and matches.
                var concept = new Model.Concept
                    {
                        Noun = result.Noun,
                        Count = result.Count,
                    };

                foreach (var phrase in result.Phrases)
                {
                    var nounPhrase = new Model.Concept.Types.NounPhrase
                        {
                            Count = phrase.Count,
                            Phrase = phrase.Name,
                        };

                    // MatchRange is the match's own absolute range, and ExtendedRange is the
                    // absolute range of the container holding it. Guids are returned in upper
                    // case, so a guid sent in lower case comes back in capitals.
                    nounPhrase.Matches.AddRange(phrase.Matches.Select(
                                                    resultMatch => new Model.Concept.Types.NounPhrase.Types.TextMatch
                                                    {
                                                        DocumentGuid = resultMatch.ParentContainer.DocumentGuid.ToString().ToUpper(),
                                                        MatchRange = new()
                                                        {
                                                            Length = resultMatch.AbsoluteRange.Length,
                                                            Start = resultMatch.AbsoluteRange.Start,
                                                        },
                                                        ExtendedRange = new()
                                                        {
                                                            Length = resultMatch.ParentContainer.AbsoluteRange.Length,
                                                            Start = resultMatch.ParentContainer.AbsoluteRange.Start,
                                                        },
                                                    }));

                    concept.NounPhrases.Add(nounPhrase);
                }

                actionContext.CoreEvent.ActionReply.TextAnalysis.Concepts.Concepts_.Add(concept);
            }
        };
    }

    /// <summary>
    /// Creates an action to execute a distinctive words service.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute a distinctive words service.</returns>
    public static Func<AsyncActionContext, Task> DistinctiveWords(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.DistinctiveWords;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.DistinctiveWords.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                // Unlike the other actions, this logs the DistinctiveWords message's own ToString,
                // that is the whole payload, rather than the request case name.
                Log.Debug("Request of type {ActionRequestTextAnalysisDistinctiveWordsToString} received.", actionRequest.TextAnalysis.DistinctiveWords.ToString());
            }

            // Both sets become TextContainer instances keyed by a parsed Guid. A malformed guid
            // throws FormatException here, before the service runs.
            var textContainersA = request.TextContentsSetA
                                         .Select(documentContent => new TextContainer(new(documentContent.Guid), documentContent.Content))
                                         .Cast<ITextContainer>()
                                         .ToList();

            var textContainersB = request.TextContentsSetB
                                         .Select(documentContent => new TextContainer(new(documentContent.Guid), documentContent.Content))
                                         .Cast<ITextContainer>()
                                         .ToList();

            // UseLexemes is always true for this action; the request has no way to change it.
            var parameters = new DistinctiveWordsService.Parameters
            {
                TextSetA = textContainersA,
                TextSetB = textContainersB,
                UseLexemes = true
            };

            var results = await Task.Run(() => DistinctiveWordsService.Execute(parameters));

            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                DistinctiveWords = new(),
            };

            // Scores and proportions are copied per set. The matches of set A and set B are kept
            // apart in MatchesA and MatchesB, each with an upper-case guid and an absolute range.
            foreach (var distinctiveWord in results.DistinctiveWords)
            {
                var distinctiveWordProtobuf = new Model.DistinctiveWord
                    {
                        Word = distinctiveWord.Word,
                        ScoreA = distinctiveWord.ScoreSetA,
                        ScoreB = distinctiveWord.ScoreSetB,
                        ProportionA = distinctiveWord.ProportionInSetA,
                        ProportionB = distinctiveWord.ProportionInSetB,
                    };

                foreach (var resultMatch in distinctiveWord.MatchesSetA)
                {
                    var resultMatchProtobuf = new Model.DistinctiveWord.Types.TextMatch
                        {
                            DocumentGuid = resultMatch.ParentContainer.DocumentGuid.ToString().ToUpper(),
                            Range = new()
                            {
                                Length = resultMatch.AbsoluteRange.Length,
                                Start = resultMatch.AbsoluteRange.Start,
                            },
                        };

                    distinctiveWordProtobuf.MatchesA.Add(resultMatchProtobuf);
                }

                foreach (var resultMatch in distinctiveWord.MatchesSetB)
                {
                    var resultMatchProtobuf = new Model.DistinctiveWord.Types.TextMatch
                        {
                            DocumentGuid = resultMatch.ParentContainer.DocumentGuid.ToString().ToUpper(),
                            Range = new()
                            {
                                Length = resultMatch.AbsoluteRange.Length,
                                Start = resultMatch.AbsoluteRange.Start,
                            },
                        };

                    distinctiveWordProtobuf.MatchesB.Add(resultMatchProtobuf);
                }

                actionContext.CoreEvent.ActionReply.TextAnalysis.DistinctiveWords.DistinctiveWords_.Add(distinctiveWordProtobuf);
            }
        };
    }

    /// <summary>
    /// Creates an action to execute an opinion mining service.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to execute an opinion mining service.</returns>
    public static Func<AsyncActionContext, Task> OpinionMiningResults(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            var request = actionRequest.TextAnalysis.OpinionMiningResults;

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.OpinionMiningResults.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            var parametersGuidToDocumentContentsReceived = new Dictionary<Guid, string>();

            foreach (var documentContent in request.DocumentContents)
            {
                parametersGuidToDocumentContentsReceived[new(documentContent.Guid)] = documentContent.Content;
            }

            // The culture is fixed to en-US with user overrides allowed, whatever the documents'
            // language; no language detection happens here.
            var parameters = new OpinionMiningParameters(parametersGuidToDocumentContentsReceived)
            {
                CultureInfo = new("en-US", true)
            };

            var results = await Task.Run(() => OpinionMiningService.Execute(parameters));

            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                OpinionMiningResults = new(),
            };

            foreach (var opinionMiningResult in results)
            {
                // Sentiment is converted by an enum cast, which maps by numeric value, so both
                // enums must keep the same underlying number for each member.
                var opinionMiningResultProtobuf = new Model.OpinionMiningResult
                    {
                        Word = opinionMiningResult.Word,
                        Sentiment = (Model.Sentiment)opinionMiningResult.Sentiment,
                        Significance = opinionMiningResult.Significance,
                        IsNoun = opinionMiningResult.IsNoun,
                        IsVerb = opinionMiningResult.IsVerb
                    };

                foreach (var affection in opinionMiningResult.Affections)
                {
                    var affectionProtobuf = new Model.OpinionMiningResult.Types.Affection
                        {
                            Ad = affection.Ad,
                        };

                    // Uses the same range layout as Concepts: the match's own range, plus the
                    // range of the container that encloses it.
                    affectionProtobuf.Matches.AddRange(affection.Matches.Select(
                                                           resultMatch => new Model.OpinionMiningResult.Types.Affection.Types.TextMatch
                                                           {
                                                               DocumentGuid = resultMatch.ParentContainer.DocumentGuid.ToString().ToUpper(),
                                                               MatchRange = new()
                                                               {
                                                                   Length = resultMatch.AbsoluteRange.Length,
                                                                   Start = resultMatch.AbsoluteRange.Start,
                                                               },
                                                               ExtendedRange = new()
                                                               {
                                                                   Length = resultMatch.ParentContainer.AbsoluteRange.Length,
                                                                   Start = resultMatch.ParentContainer.AbsoluteRange.Start,
                                                               },
                                                           }));

                    opinionMiningResultProtobuf.Affections.Add(affectionProtobuf);
                }

                actionContext.CoreEvent.ActionReply.TextAnalysis.OpinionMiningResults.OpinionMining.Add(opinionMiningResultProtobuf);
            }
        };
    }

    /// <summary>
    /// Creates an action to query internals.
    /// </summary>
    /// <param name="actionRequest">Action parameters.</param>
    /// <returns>An action to get text analysis internals.</returns>
    public static Func<AsyncActionContext, Task> GetInternals(ActionRequest actionRequest)
    {
        return async actionContext =>
        {
            InitializeForNaturalLanguageProcessing();

            Contract.RequiresEqual(TextAnalysisRequest.RequestOneofCase.GetInternals.ToString(), actionRequest.TextAnalysis.RequestCase.ToString());

            if (Log.IsDebugEnabled)
            {
                Log.Debug("Request of type {ActionRequestTextAnalysisRequestCaseToString} received.", actionRequest.TextAnalysis.RequestCase.ToString());
            }

            var service = ElsaTia.Common.Services.ServiceRegistry.Global.GetService<MachineLearningService, MachineLearningService.MachineLearningServiceParameters>(default, out _);

            // Polls every 100 ms while the service is still Initializing. A null service makes the
            // condition false, so the loop is skipped.
            while (service?.CurrentState == MachineLearningService.ServiceState.Initializing)
            {
                await Task.Delay(100);
            }

            // The reply is created before the state check, so even a failed run carries an empty
            // GetInternals.
            actionContext.CoreEvent.ActionReply.TextAnalysis = new()
            {
                GetInternals = new(),
            };

            // Model infos are returned only in the Running state. Any other state, or a missing
            // service, marks the reply failed with a fixed message.
            if (service?.CurrentState == MachineLearningService.ServiceState.Running)
            {
                try
                {
                    // The list is fully built before any entry is added. An exception while
                    // reading the model infos therefore leaves the reply list empty and marks the
                    // reply failed, instead of throwing out of the action.
                    var machineLearningModelInfos = service.NaturalLanguageProcessingServiceInternals.MachineLearningModelInfos
                         .Select(machineLearningModelInfo => new Model.MachineLearningModelInfo
                              {
                                  Language = machineLearningModelInfo.Language,
                                  ModelUrl = machineLearningModelInfo.ModelUrl,
                                  LocalModelPath = machineLearningModelInfo.LocalModelPath,
                                  LocalModelSizeBytes = machineLearningModelInfo.LocalModelSizeBytes,
                                  Large = machineLearningModelInfo.Large,
                              }).ToList();

                    foreach (var machineLearningModelInfo in machineLearningModelInfos)
                    {
                        actionContext.CoreEvent.ActionReply.TextAnalysis.GetInternals.MachineLearningModelInfos.Add(machineLearningModelInfo);
                    }
                }
                catch (Exception exception)
                {
                    actionContext.CoreEvent.ActionReply.MarkAsFailed(exception);
                }
            }
            else
            {
                actionContext.CoreEvent.ActionReply.StatusMessage = "Can't get internal model data.";

                var exception = new Exception("Can't get internal model data.");

                actionContext.CoreEvent.ActionReply.MarkAsFailed(exception);
            }
        };
    }

    /// <summary>
    /// Forwards a logging update to the MachineLearningService. It first runs the full preparation,
    /// so a missing service throws ApplicationException, and a present one is warmed up before
    /// UpdateLogging is called.
    /// </summary>
    public static void UpdateLogging()
    {
        InitializeForNaturalLanguageProcessing();

        var service = ElsaTia.Common.Services.ServiceRegistry.Global.GetService<MachineLearningService, MachineLearningService.MachineLearningServiceParameters>(default, out _);

        service?.UpdateLogging();
    }
}
