/*
 * Holds the selection and working state for one AI tool run over documents or codes, and drives
 * the steps around it. It resolves the chosen documents, groups, codes and folders into maps keyed
 * by id, reads their text into ContentList, and estimates tokens and duration through the global
 * authorized backend. It then checks the token limit, asks the user to confirm, and finally holds
 * the coding or summary results. UpdateContent, which GetEstimationResult calls, must run before
 * PDF or survey locations are resolved, because reading text is what fills the PDF model cache and
 * the survey text cache. Derived classes supply the mode, the labels and the EstimateAsync call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MdXaml;
using RENVETIX.ElsaTia.ApplicationModules.Common;
using RENVETIX.ElsaTia.ApplicationModules.Common.ContextMenus;
using RENVETIX.ElsaTia.ApplicationModules.Managers;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding;
using RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Views;
using RENVETIX.ElsaTia.ApplicationModules.Tools.RetrievalTool;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal;
using RENVETIX.ElsaTia.BusinessFramework.Text.Surveys;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.TextAnalysis;
using RENVETIX.ElsaTia.Common.TextAnalysis.RecognitionServices;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.BusinessModel.Surveys;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.Services.Text;
using RENVETIX.ElsaTia.Model.TextualContentIteration;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.UI.Services;
using Range = RENVETIX.ElsaTia.Common.Range;
using System.Diagnostics.CodeAnalysis;
using ContentExtent = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ContentExtent;
using TextEnumerationType = RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.OpenAICoding.Internal;

public abstract class OpenAIToolConfiguration
{
    /// <summary>
    /// Maps each document to an offset map for the markdown that GetDocumentMarkdown produced, and
    /// OffsetMapFor reads it back. An entry is replaced on each serialization and removed when the
    /// document falls back to plain text.
    /// </summary>
    private readonly Dictionary<Guid, MarkdownOffsetMap> _citationOffsetMaps = new();
    /// <summary>
    /// Survey text models that GetDocumentText caches when it reads a survey document.
    /// SurveyTextFor, GetLocationContexts and GetCellLocationContext depend on this cache, so they
    /// find nothing for a survey whose text has not been read yet.
    /// </summary>
    private readonly Dictionary<Guid, SurveyAnalysisText> _surveyAnalysisTexts = new();

    public ProjectUiSession ProjectUiSession { get; private set; }

    public ApplicationUiSession ApplicationUiSession => ProjectUiSession.ApplicationUiSession;

    public OpenAIToolMode AIToolMode => ToolMode;

    public AIToolStrategy ToolStrategy { get; set; }

    /// <summary>
    /// Set only by GetSelectedScope, to the number of items it listed, and passed to the
    /// confirmation dialog. It stays 0 until that method has run.
    /// </summary>
    public int ScopeItemsCount { get; private set; }

    public List<LocationContext> QueryMatches { get; private set; } = new();
    public string IntentionalCodingText { get; set; }
    public IntentionalCodingQuestions? IntentionalCodingQuestions { get; set; }

    public Dictionary<Quotation, List<string>> QuotationsCodes { get; private set; } = new();

    public List<string> NewCodesCreated { get; private set; } = new();
    public List<Tag> AllCodes { get; private set; } = new();

    /// <summary>
    /// Keyed by document id and rebuilt by both CreateDocumentLists and GetSelectedScope.
    /// DocumentsForQuery, TrimToParagraph and the location lookups all read it, so a document
    /// missing here gets no location.
    /// </summary>
    public Dictionary<Guid, Document> AllDocuments { get; set; }
    public Dictionary<Guid, DocumentGroup> AllDocumentGroups { get; set; }

    public List<Document> SelectedDocuments { get; set; }
    public List<DocumentGroup> SelectedDocumentGroups { get; set; }
    /// <summary>
    /// Each read builds a new list, ordered by document number, from the current AllDocuments
    /// values.
    /// </summary>
    public List<Document> DocumentsForQuery => AllDocuments.Values.OrderBy(d => d.Number).ToList();
    public List<DocumentGroup> DocumentGroupsForQuery => AllDocumentGroups.Values.OrderBy(d => d.Name).ToList();

    public Dictionary<Guid, Tag> AllTags { get; set; }
    public Dictionary<Guid, TagGroup> AllTagGroups { get; set; }

    public List<Tag> SelectedCodes { get; set; }
    public List<TagGroup> SelectedCodeGroups { get; set; }
    public List<Folder> SelectedFolders { get; set; }
    public List<Tag> CodesForQuery => AllTags.Values.OrderBy(d => d.Name).ToList();
    public List<TagGroup> CodeGroupsForQuery => AllTagGroups.Values.OrderBy(d => d.Name).ToList();

    /// <summary>
    /// Loaded PDF models keyed by document, filled only by GetDocumentText. GetPDFModel reads from
    /// it, so a PDF range can only be mapped after that document's text has been read.
    /// </summary>
    private Dictionary<Document, CompactPdfDocument> CachedPDFModels { get; set; }

    public TextAnalysisResult AICodingResult { get; private set; }

    /// <summary>
    /// True after SetCodingResults or SetSummaryResults, and false again after either reset method.
    /// </summary>
    public bool HasNewMatches { get; private set; }

    /// <summary>
    /// True only when the constructor received no preselected documents, groups, codes or folders
    /// at all. An empty list counts the same as null, and UpdateSelection never changes the value.
    /// </summary>
    public bool CanSelectEntities { get; private set; }

    /// <summary>
    /// Stays null until the first call to UpdateDisabledCodes.
    /// </summary>
    public HashSet<string> DisabledCodes { get; private set; }

    /// <summary>
    /// Reset to 0 at the start of each GetEstimationResult and then set from the estimate's first
    /// item, so it is 0 whenever estimation fails or yields nothing.
    /// </summary>
    public uint EstimatedTokenCount { get; private set; }

    /// <summary>
    /// Reads the strategy's SourceMode, which UpdateSelection changes. It decides whether
    /// UpdateContent reads documents or codes, and which wording the token-limit dialogs use.
    /// </summary>
    public bool IsAIForDocuments =>
        ToolStrategy.SourceMode == AISourceMode.MultipleDocuments;

    public virtual bool IsDocumentScopeVisible { get; } = true;

    public virtual bool NeedsEstimation => true;
    public virtual AISourceMode SourceMode { get; set; }
    public virtual string StartCodingTelemetryKey => "Feature.Analysis.AICoding.StartCodingAction";
    public abstract OpenAIToolMode ToolMode { get; }
    public abstract string ToolName { get; }
    public abstract UiString Title { get; }
    public abstract string TelemetryKey { get; }
    public virtual string UploadConfirmationMessage => (string)UiStrings.ConfirmDialog__The_text_contents_of_the_selected_documents_will_be.UiString();

    public virtual string IconPath => "UI/Commands/Documents/AICodingWhite";

    public virtual UiString HelpText => UiStrings.SelectDocuments__Learn_more_about_AI_Coding.UiString();

    public virtual string HelpId => HelpIdHelper.AICodingPageId;
    public abstract UiString StartButtonTextForSelectDocuments { get; }
    public abstract UiString StartButtonTextForConfirmation { get; }

    public abstract bool IsForCoding { get; }
    public abstract bool IsForSummary { get; }
    public List<Memo> SummaryMemos { get; private set; } = new();

    /// <summary>
    /// Order matters here: SelectedFolders is assigned before the list builders because both read
    /// it to pull in folder contents. ContentList and the PDF cache then start empty.
    /// </summary>
    public OpenAIToolConfiguration([NotNull] ProjectUiSession projectSession,
        [NotNull] List<Document> documents,
        [NotNull] List<DocumentGroup> documentGroups,
        List<Tag> codes, List<TagGroup> codeGroups, List<Folder> folders,
        AIToolStrategy strategy)
    {
        ToolStrategy = strategy;
        ProjectUiSession = projectSession;

        SelectedFolders = folders ?? [];

        CreateDocumentLists(documents, documentGroups);
        CreateCodeLists(codes, codeGroups);

        ContentList = new();
        CachedPDFModels = new();

        CanSelectEntities = !(
            documents != null && documents.Any() ||
            documentGroups != null && documentGroups.Any() ||
            codes != null && codes.Any() ||
            codeGroups != null && codeGroups.Any() ||
            folders != null && folders.Any());
    }

    /// <summary>
    /// Changes the strategy's source mode before rebuilding, so IsAIForDocuments already reflects
    /// the new mode. The maps are rebuilt from scratch, but ContentList, the cached texts and any
    /// results are left as they were.
    /// </summary>
    public void UpdateSelection(List<Document> documents, List<DocumentGroup> documentGroups, List<Tag> codes, List<TagGroup> codeGroups,
        List<Folder> folders, AISourceMode selectMode)
    {
        ToolStrategy.SourceMode = selectMode;
        SelectedFolders = folders ?? new List<Folder>();
        CreateDocumentLists(documents, documentGroups);
        CreateCodeLists(codes, codeGroups);
    }

    /// <summary>
    /// Replaces both maps instead of merging, so earlier selections are dropped. For coding tools
    /// the members of each selected group are flattened into AllDocuments and AllDocumentGroups
    /// stays empty. Otherwise the groups themselves go into AllDocumentGroups and their members are
    /// not added as documents.
    /// </summary>
    public void CreateDocumentLists(List<Document> documents, List<DocumentGroup> groups)
    {
        AllDocuments = new();
        AllDocumentGroups = new();
        SelectedDocuments = documents ?? new();
        SelectedDocumentGroups = groups ?? new();

        UpdateDocumentMapping();

        if (IsForCoding)
        {
            UpdateDocumentMappingFromGroups();
        }
        else
        {
            UpdateDocumentGroupMapping();
        }
    }

    /// <summary>
    /// Adds every entry of every selected group, without the searchability filter that folder
    /// contents get. When a document id is already present, the first instance is kept.
    /// </summary>
    private void UpdateDocumentMappingFromGroups()
    {
        foreach (var documentGroup in SelectedDocumentGroups)
        {
            // ToList takes a snapshot of the group's entries before the loop starts.
            foreach (var doc in documentGroup.AllEntries.ToList())
            {
                if (!AllDocuments.ContainsKey(doc.Id))
                {
                    AllDocuments[doc.Id] = doc;
                }
            }
        }
    }

    /// <summary>
    /// Directly selected documents are added as given. Documents reached through document-type
    /// folders are added only when CommonCommands.IsSearchableDocument accepts them, and folder
    /// expansion is skipped entirely when SelectedFolders is null.
    /// </summary>
    private void UpdateDocumentMapping()
    {
        foreach (var document in SelectedDocuments)
        {
            if (!AllDocuments.ContainsKey(document.Id))
            {
                AllDocuments[document.Id] = document;
            }
        }

        if (SelectedFolders == null)
        {
            return;
        }

        var aggregatedDocs = FolderEntityHelper.CollectEntities<Document>(SelectedFolders
            .Where(f => f.ContentType == EntityType.Document));

        foreach (var doc in aggregatedDocs)
        {
            if (CommonCommands.IsSearchableDocument(doc) && !AllDocuments.ContainsKey(doc.Id))
            {
                AllDocuments[doc.Id] = doc;
            }
        }
    }

    /// <summary>
    /// When two selected groups share an id, the first one is kept.
    /// </summary>
    private void UpdateDocumentGroupMapping()
    {
        foreach (var document in SelectedDocumentGroups)
        {
            if (!AllDocumentGroups.ContainsKey(document.Id))
            {
                AllDocumentGroups[document.Id] = document;
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as CreateDocumentLists: both maps are replaced, duplicate ids keep
    /// their first entry, and codes from tag-type folders are added, here without any searchability
    /// check. Code groups stay groups; their member codes are not flattened into AllTags.
    /// </summary>
    public void CreateCodeLists(List<Tag> codes, List<TagGroup> groups)
    {
        AllTags = new();
        AllTagGroups = new();
        SelectedCodes = codes ?? new();
        SelectedCodeGroups = groups ?? new();

        foreach (var code in SelectedCodes)
        {
            if (!AllTags.ContainsKey(code.Id))
            {
                AllTags[code.Id] = code;
            }
        }

        foreach (var group in SelectedCodeGroups)
        {
            if (!AllTagGroups.ContainsKey(group.Id))
            {
                AllTagGroups[group.Id] = group;
            }
        }

        if (SelectedFolders == null)
        {
            return;
        }

        var aggregatedCodes = FolderEntityHelper.CollectEntities<Tag>(SelectedFolders
            .Where(f => f.ContentType == EntityType.Tag));

        foreach (var code in aggregatedCodes)
        {
            if (!AllTags.ContainsKey(code.Id))
            {
                AllTags[code.Id] = code;
            }
        }
    }

    /// <summary>
    /// Clears everything SetCodingResults fills, using empty collections rather than null.
    /// </summary>
    public void ResetCodingResults()
    {
        QueryMatches = new();
        AICodingResult = null;
        QuotationsCodes = new();
        NewCodesCreated = new();
        AllCodes = new();
        HasNewMatches = false;
    }

    /// <summary>
    /// Unlike the reset, a null optional argument leaves QuotationsCodes, NewCodesCreated or
    /// AllCodes null, so readers must cope with null after this call. Distinct compares the new
    /// code names exactly, so two names differing only in case both stay. HasNewMatches is raised
    /// even when matches is empty.
    /// </summary>
    public void SetCodingResults(List<LocationContext> matches, TextAnalysisResult aiResult, Dictionary<Quotation, List<string>> quotationCodes = null, List<string> newCodes = null, List<Tag> allCodes = null)
    {
        QueryMatches = matches;
        AICodingResult = aiResult;
        QuotationsCodes = quotationCodes;
        NewCodesCreated = newCodes != null ? newCodes.Distinct().ToList() : null;
        AllCodes = allCodes != null ? allCodes.Distinct().ToList() : null;
        HasNewMatches = true;
    }

    public void ResetSummaryResults()
    {
        SummaryMemos = new();
        HasNewMatches = false;
    }

    /// <summary>
    /// Stores the given list as it is and flags new results.
    /// </summary>
    public void SetSummaryResults(List<Memo> memos)
    {
        SummaryMemos = memos;
        HasNewMatches = true;
    }

    /// <summary>
    /// A checked entry is taken out of the disabled set and an unchecked entry is added, so the set
    /// holds the names the user left unticked. Presence is tested ignoring case under the current
    /// culture: with "Trust" already in the set, an unchecked "trust" is not added again.
    /// </summary>
    public void UpdateDisabledCodes(IEnumerable<(bool Checked, string GeneratedCode)> codes)
    {
        if (DisabledCodes == null)
        {
            DisabledCodes = new HashSet<string>();
        }

        foreach (var code in codes)
        {
            if (code.Checked)
            {
                if (DisabledCodes.Any(item => string.Equals(item, code.GeneratedCode, StringComparison.CurrentCultureIgnoreCase)))
                {
                    DisabledCodes.Remove(code.GeneratedCode);
                }
            }
            else
            {
                if (!DisabledCodes.Any(item => string.Equals(item, code.GeneratedCode, StringComparison.CurrentCultureIgnoreCase)))
                {
                    DisabledCodes.Add(code.GeneratedCode);
                }
            }
        }
    }

    internal virtual AIToolWorkflow CreateWorkflow() => new AIToolWorkflow();

    /// <summary>
    /// Runs the textual content iterator limited to the quotation's location and reads it to the
    /// end, blocking on the service call through Result. A quotation without a source, a null
    /// result, or a result that is not an iterator each give an empty string, and GetTagText then
    /// skips it.
    /// </summary>
    private string GetQuotationText(Quotation quotation)
    {
        if (quotation.Source == null)
        {
            return string.Empty;
        }

        var parameters = new TextualContentIteratorService.Parameters
        {
            LimitingLocation = quotation.Location,
            Medium = quotation.Source.Medium
        };

        var result = TextualContentIteratorService.Execute(ProjectUiSession, parameters).Result;
        if (result == null)
        {
            return string.Empty;
        }

        var iterator = result as ITextualContentIterator;

        return iterator != null ? iterator.UpToEnd() : string.Empty;
    }

    /// <summary>
    /// Widens a range outward to whole paragraphs. For text documents the start paragraph is the
    /// last one beginning at or before range.Start, and the end paragraph is the first one whose
    /// end reaches range.End - 1; the first and last paragraphs are the fallbacks. Example:
    /// paragraphs spanning 0–10, 10–25 and 25–40 with range 12–30 give start 10 and end 40. PDFs go
    /// through the cached model, and every other case returns the range unchanged.
    /// </summary>
    public Range TrimToParagraph(Guid documentId, Range range)
    {
        if (AllDocuments.TryGetValue(documentId, out var document))
        {
            if (document.IsTextDocument)
            {
                var textDocument = ProjectUiSession.GetTextDocument(document);
                if (textDocument != null)
                {
                    var start = textDocument.Paragraphs.LastOrDefault(p => range.Start >= p.CodeUnitRange.Start) ?? textDocument.Paragraphs.First();
                    var end = textDocument.Paragraphs.FirstOrDefault(p => p.CodeUnitRange.End >= range.End - 1) ?? textDocument.Paragraphs.Last();
                    return Range.StartEnd(start.CodeUnitRange.Start, end.CodeUnitRange.End);
                }
            }

            if (document.IsPDFDocument)
            {
                // Only a cached model counts here, so a PDF whose text GetDocumentText has not
                // read keeps the input range.
                if (GetPDFModel(document) is CompactPdfDocumentWithLocations pdf)
                {
                    var loc = pdf.ToLocation(range);
                    if (loc != null)
                    {
                        return Range.StartEnd(loc.FirstIndex, loc.LastIndex);
                    }
                }
            }
        }

        return range;
    }

    /// <summary>
    /// Unlike TrimToParagraph, this narrows the range. It takes the first paragraph whose start
    /// lies inside the range and the last paragraph whose end lies inside it. Example: range 5–30
    /// with paragraphs 0–12, 12–26 and 26–40 gives 12–26. When no start or no end falls inside, the
    /// document's first or last paragraph is used instead. The result is null for an unknown
    /// document, missing text, an uncached PDF or an unmappable PDF range.
    /// </summary>
    public LocationContext GetLocationContext(Guid documentId, Range range)
    {
        if (AllDocuments.TryGetValue(documentId, out var document))
        {
            if (document.IsTextDocument)
            {
                var textDocument = ProjectUiSession.GetTextDocument(document);
                if (textDocument != null)
                {
                    var start = textDocument.Paragraphs.FirstOrDefault(p => p.CodeUnitRange.Start.IsBetween(range.Start, range.End)) ?? textDocument.Paragraphs.First();
                    var end = textDocument.Paragraphs.LastOrDefault(p => p.CodeUnitRange.End.IsBetween(range.Start, range.End)) ?? textDocument.Paragraphs.Last();
                    var loc = Range.StartEnd(start.CodeUnitRange.Start, end.CodeUnitRange.End);
                    return new(document, textDocument.TextLocationCodeUnitRange(loc));
                }
            }

            if (document.IsPDFDocument)
            {
                if (GetPDFModel(document) is CompactPdfDocumentWithLocations pdf)
                {
                    var loc = pdf.ToLocation(range);
                    if (loc != null)
                    {
                        return new(document, loc);
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// A survey document can map one range onto several locations, so it is handled through the
    /// cached survey text and returns early. Every other document yields at most one context from
    /// GetLocationContext, and an empty list when that returns null.
    /// </summary>
    public IReadOnlyList<LocationContext> GetLocationContexts(Guid documentId, Range range)
    {
        var contexts = new List<LocationContext>();

        if (AllDocuments.TryGetValue(documentId, out var document)
            && document.IsSurveyDocument)
        {
            foreach (var location in SurveyAnalysisTextProvider.ToLocations(SurveyTextFor(documentId), range))
            {
                contexts.Add(new LocationContext(document, location));
            }

            return contexts;
        }

        var context = GetLocationContext(documentId, range);
        if (context is not null)
        {
            contexts.Add(context);
        }

        return contexts;
    }

    /// <summary>
    /// Maps a survey row and column through the cached survey text. The result is null for an
    /// unknown or non-survey document, and when no cell location comes back.
    /// </summary>
    public LocationContext GetCellLocationContext(Guid documentId, int row, int column)
    {
        if (!AllDocuments.TryGetValue(documentId, out var document)
            || document is not { IsSurveyDocument: true })
        {
            return null;
        }

        var location = SurveyAnalysisTextProvider.ToCellLocation(SurveyTextFor(documentId), row, column);
        if (location is null)
        {
            return null;
        }

        return new LocationContext(document, location);
    }

    /// <summary>
    /// Only looks up the cache: a document without a cached model gives null instead of being
    /// loaded.
    /// </summary>
    private CompactPdfDocument GetPDFModel(Document document)
    {
        if (CachedPDFModels.ContainsKey(document))
        {
            return CachedPDFModels[document];
        }

        return null;
    }

    /// <summary>
    /// Reuses a cached model when one exists; otherwise it loads the model in the ambient
    /// transaction. A model loaded here is not stored in CachedPDFModels.
    /// </summary>
    public CompactPdfDocument CreatePDFModel(Document document)
    {
        var model = GetPDFModel(document);

        if (model == null)
        {
            model = new LoadPDFDocumentModelAction(new MediaAccessor(ProjectUiSession, document.Medium), ProjectUiSession)
                .Execute(WorkUnit.FromAmbientTransaction());
        }

        return model;
    }

    /// <summary>
    /// Sets the status text first. It returns null without calling the backend when ContentList is
    /// empty, which happens when UpdateContent has not run, was canceled before reading anything,
    /// or found no text. A missing global backend throws. The tuple is whatever EstimateAsync
    /// returns: RequestConfirmation reads its first item as tokens and its second as milliseconds.
    /// </summary>
    internal async Task<(uint, uint)?> GetEstimatedTimeInSecondsAndTokensAsync(IWorkClient client)
    {
        client.StatusText = UiStrings.OpenAIToolConfiguration__Estimating_duration.UiString();

        if (ContentList.Count == 0)
        {
            return null;
        }

        var authBackend = IAuthorizedBackend.Global;

        return authBackend == null
            ? throw new Exception("Authorization Failed".NlsNeutral())
            : await EstimateAsync(authBackend);
    }

    /// <summary>
    /// Throws when no global backend is available. The answer replaces IntentionalCodingQuestions
    /// even when it has no value, and the returned flag tells whether it has one.
    /// </summary>
    public async Task<bool> GetIntentionalCodingQuestions(CancellationToken cancellationToken = default)
    {
        var authBackend = IAuthorizedBackend.Global;
        if (authBackend == null) throw new Exception("Authorization Failed".NlsNeutral());

        var questions = await authBackend.GenerateIntentionalCodingQuestionsAsync(IntentionalCodingText, cancellationToken: cancellationToken);

        IntentionalCodingQuestions = questions;

        return questions.HasValue;
    }

    /// <summary>
    /// Throws when no global authorized backend is available.
    /// </summary>
    public virtual Task<TextAnalysisResult> ExecuteAI(
        Progress<IMultiLevelProgress> progress, CancellationToken token)
    {
        var authBackend = IAuthorizedBackend.Global;

        return authBackend == null
            ? throw new Exception("Authorization Failed")
            : null;
    }

    protected abstract Task<(uint tokenCount, uint quotaCount)?> EstimateAsync(
        IAuthorizedBackend authorizedBackend);

    /// <summary>
    /// Estimation runs only when NeedsEstimation is true. A failed estimate shows an error, and a
    /// too-large one shows the token-limit dialog; both return false before the confirmation step.
    /// Otherwise the confirm dialog shows ScopeItemsCount, which is 0 if GetSelectedScope has not
    /// run. The result is true only when the user accepts, and a dialog closed without a result
    /// counts as false.
    /// </summary>
    public bool RequestConfirmation(IUiService service)
    {
        var seconds = (uint)0;
        if (NeedsEstimation)
        {
            var estimateResult = GetEstimationResult(service);

            if (estimateResult == null)
            {
                service.Error(UiStrings.IntentionalCodingQuestionsViewModel__Error_getting_estimate.UiString(), Title);
                return false;
            }

            // Example: 45999 ms × 0.001 = 45.999, which the cast truncates to 45 seconds. When no
            // estimation runs, seconds stays 0.
            seconds = (uint)(estimateResult.Value.Item2 * 0.001); //convert milliseconds to seconds
            var tokens = estimateResult.Value.Item1;

            if (!CheckTokens(service, tokens))
            {
                return false;
            }
        }

        var dialog = new ConfirmDialog(new ConfirmDialogViewModel(
            ScopeItemsCount, seconds, this), ApplicationUiSession);

        const MessageButtons buttons = MessageButtons.OKCancel;
        var buttonsViewModel = new ButtonsViewModel(new ButtonsConfiguration
        {
            ButtonsType = buttons,
            OKButtonContent = StartButtonTextForSelectDocuments,
            CancelButtonContent = UiStrings.Global__Cancel.UiString()
        });

        var title = Title;

        var atlasDialog = AtlasDialog.ModalDialog(dialog, title, buttonsViewModel);

        return service.ShowDialog(atlasDialog) ?? false;
    }

    /// <summary>
    /// Runs the read-and-estimate step inside a cancellable work operation that shows progress, and
    /// blocks on the async estimate through Result. Any exception is swallowed and reported as a
    /// Cancel outcome, which leaves the result null. With updateContent false it estimates from the
    /// ContentList already present.
    /// </summary>
    public (uint tokenCount, uint duration)? GetEstimationResult(IUiService service, bool updateContent = true)
    {
        (uint, uint)? estimateResult = null;
        EstimatedTokenCount = 0;

        service.ExecuteWorkTransactionless(true, UiStrings.SelectDocumentsViewModel__Reading_Contents.UiString(), wu =>
        {
            try
            {
                var client = wu.AsyncClient;

                client.IsCancelEnabled = true;
                client.IsProgressVisible = true;

                if (updateContent)
                {
                    UpdateContent(client);
                }

                estimateResult = GetEstimatedTimeInSecondsAndTokensAsync(client).Result;
                EstimatedTokenCount = estimateResult?.Item1 ?? 0;

                // estimateResult is already assigned when the outcome is chosen, so a run the user
                // canceled still returns whatever estimate was made.
                return client.IsCanceled ? WorkUnit.WorkOutcome.Cancel : WorkUnit.WorkOutcome.Commit;
            }
            catch
            {
                return WorkUnit.WorkOutcome.Cancel;
            }
        });

        return estimateResult;
    }

    /// <summary>
    /// Chooses the limit from the license: 20,000 tokens on a trial and 1,480,000 otherwise. The
    /// limit counts as exceeded only when strictly greater, so 20,000 passes on a trial and 20,001
    /// does not. When the limit is exceeded it shows the factory's dialog and returns false.
    /// </summary>
    public bool CheckTokens(IUiService service, uint tokensRequired)
    {
        var isTrialLicense = ApplicationUiSession.License.IsTrialLicense;
        var isAbove = IsTokenLimitExceeded(tokensRequired, isTrialLicense);

        if (isAbove)
        {
            var factory = new TokenLimitDialogFactory(IsAIForDocuments, isTrialLicense);
            service.ShowDialog(factory.CreateDialog());
        }

        return !isAbove;
    }

    private const uint TRIAL_TOKEN_LIMIT = 20000;
    private const uint NON_TRIAL_TOKEN_LIMIT = 1480000;

    private static bool IsTokenLimitExceeded(uint tokensRequired, bool isTrial) =>
        isTrial ? tokensRequired > TRIAL_TOKEN_LIMIT : tokensRequired > NON_TRIAL_TOKEN_LIMIT;

    /// <summary>
    /// Rebuilds the id maps for the current tool mode, returns the items to list for confirmation,
    /// and sets ScopeItemsCount to their number. A mode outside the three branches returns an empty
    /// list and sets the count to 0 without touching the maps.
    /// </summary>
    public List<SelectedScopeItem> GetSelectedScope()
    {
        var scopeList = new List<SelectedScopeItem>();

        // Summary modes expand groups into their searchable member documents, and the groups
        // themselves are not listed. Folders come first, ordered by name, followed by the directly
        // selected documents and group members, ordered by document number.
        if (AIToolMode == OpenAIToolMode.SummarizeDocumentsAndDocumentGroups ||
            AIToolMode == OpenAIToolMode.MemosSummary ||
            AIToolMode == OpenAIToolMode.GroundedSummary)
        {
            AllDocuments = new();

            var allDocsList = new List<Document>();
            allDocsList.AddRange(SelectedDocuments);

            foreach (var group in SelectedDocumentGroups)
            {
                foreach (var document in group.AllEntries)
                {
                    if (CommonCommands.IsSearchableDocument(document) && !allDocsList.Contains(document))
                    {
                        allDocsList.Add(document);
                    }
                }
            }

            // The snapshot is taken before folder contents are added. Folder documents therefore
            // enter AllDocuments but appear in the list only through their folder item.
            var docs = new List<Document>(allDocsList);

            foreach (var folder in SelectedFolders.Where(f => f.ContentType == EntityType.Document).OrderBy(f => f.Name))
            {
                scopeList.Add(new SelectedScopeItem(folder, true));

                foreach (var doc in FolderEntityHelper.CollectEntities<Document>(folder))
                {
                    if (CommonCommands.IsSearchableDocument(doc) && !allDocsList.Contains(doc))
                    {
                        allDocsList.Add(doc);
                    }
                }
            }

            scopeList.AddRange(docs.OrderBy(d => d.Number).Select(d => new SelectedScopeItem(d)));

            AllDocuments.AddRange(allDocsList.Select(m => new KeyValuePair<Guid, Document>(m.Id, m)));
        }
        else if (AIToolMode == OpenAIToolMode.CodingDocumentOrDocumentGroups)
        {
            // Coding by documents keeps only groups that hold at least one searchable document,
            // and this branch does not add their members to AllDocuments. The listing order is
            // document folders by name, then groups by name, then directly selected documents by
            // name.
            AllDocuments = new();
            List<Document> allDocsList = [];
            allDocsList.AddRange(SelectedDocuments);

            AllDocumentGroups = new();
            List<DocumentGroup> allGroupsList = [];
            allGroupsList.AddRange(SelectedDocumentGroups.Where(group => group.AllEntries.Any(doc => CommonCommands.IsSearchableDocument(doc))));

            var docs = new List<Document>(allDocsList);

            foreach (var folder in SelectedFolders.Where(f => f.ContentType == EntityType.Document).OrderBy(f => f.Name))
            {
                scopeList.Add(new SelectedScopeItem(folder, true));

                foreach (var doc in FolderEntityHelper.CollectEntities<Document>(folder))
                {
                    if (CommonCommands.IsSearchableDocument(doc) && !allDocsList.Contains(doc))
                    {
                        allDocsList.Add(doc);
                    }
                }
            }

            scopeList.AddRange(allGroupsList.Select(g => new SelectedScopeItem(g)).OrderBy(m => m.Name));
            scopeList.AddRange(docs.Select(d => new SelectedScopeItem(d)).OrderBy(m => m.Name));

            AllDocuments.AddRange(allDocsList.Select(m => new KeyValuePair<Guid, Document>(m.Id, m)));
            AllDocumentGroups.AddRange(allGroupsList.Select(m => new KeyValuePair<Guid, DocumentGroup>(m.Id, m)));

        }
        else if (AIToolMode == OpenAIToolMode.CodingCodesOrCodeGroups)
        {
            // Coding by codes keeps a group only when some member code has a searchable quotation,
            // while folder codes are added without that check. The listing order is tag folders by
            // name, then groups by name, then directly selected codes by name.
            AllTags = new();
            List<Tag> allCodesList = [];
            allCodesList.AddRange(SelectedCodes);

            AllTagGroups = new();
            List<TagGroup> allGroupsList = [];
            allGroupsList.AddRange(SelectedCodeGroups.Where(group => group.AllEntries.Any(code => code.AllQueryElements.Any(quot => CommonCommands.IsSearchableQuotation(quot)))));

            var codes = new List<Tag>(allCodesList);

            foreach (var folder in SelectedFolders.Where(f => f.ContentType == EntityType.Tag).OrderBy(f => f.Name))
            {
                scopeList.Add(new SelectedScopeItem(folder, false));

                foreach (var code in FolderEntityHelper.CollectEntities<Tag>(folder))
                {
                    if (!allCodesList.Contains(code))
                    {
                        allCodesList.Add(code);
                    }
                }
            }

            scopeList.AddRange(allGroupsList.Select(g => new SelectedScopeItem(g)).OrderBy(m => m.Name));
            scopeList.AddRange(codes.Select(d => new SelectedScopeItem(d)).OrderBy(m => m.Name));

            AllTags.AddRange(allCodesList.Select(m => new KeyValuePair<Guid, Tag>(m.Id, m)));
            AllTagGroups.AddRange(allGroupsList.Select(m => new KeyValuePair<Guid, TagGroup>(m.Id, m)));
        }

        ScopeItemsCount = scopeList.Count;

        return scopeList;
    }

    /// <summary>
    /// A trial license gets a markdown view whose links open in the browser: the size sentence, a
    /// trial note and one more sentence, separated by blank lines. Other licenses get only the size
    /// sentence as plain text. The wording follows IsAIForDocuments.
    /// </summary>
    public void ShowTokenLimitDialog(bool isTrial, IUiService service)
    {
        var buttonsConfigs = new ButtonsConfiguration
        {
            IsModal = true,
            ButtonsType = MessageButtons.Ok,
            OKButtonContent = UiStrings.Global__Close.UiString()
        };

        AtlasDialog dialog;

        var sentence = IsAIForDocuments ?
            UiStrings.SelectDocumentsViewModel__Please_try_again_with_fewer_or_smaller_documents〳Period〵.UiString() :
            UiStrings.SelectDocumentsViewModel__Please_try_again_with_fewer_codes〳Period〵.UiString();

        var title = UiStrings.SelectDocumentsViewModel__The_AI_request_is_too_large.UiString();

        if (isTrial)
        {
            var endingSentence = IsAIForDocuments ?
                UiStrings.SelectDocumentsViewModel__CODING_For_best_results_during_the_trial_period〳Comma〵_we.UiString() :
                UiStrings.SelectDocumentsViewModel__SUMMARIZATION_For_best_results_during_the_trial_period〳Comma〵_we.UiString();

            var endingSecondSentence = UiStrings.SelectDocumentsViewModel__To_enable_AI_features_without_restrictions〳Comma〵_please_visit_our.UiString();

            var markdown = new MarkdownScrollViewer
            {
                VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
                ClickAction = ClickAction.OpenBrowser,
                Markdown = $"{sentence}\n\n{endingSentence}\n\n{endingSecondSentence}"
            };

            dialog = AtlasDialog.ModalDialog(markdown, title, new ButtonsViewModel(buttonsConfigs));
        }
        else
        {
            dialog = AtlasDialog.ModalDialog(sentence, title, new ButtonsViewModel(buttonsConfigs));
        }

        service.ShowDialog(dialog);
    }

    private void ShowTrialTokenLimitDialog(IUiService serice)
    {
        var buttonsConfigs = new ButtonsConfiguration
        {
            IsModal = true,
            ButtonsType = MessageButtons.Ok,
            OKButtonContent = UiStrings.Global__Close.UiString()
        };

        var sentence = TokenLimitSentence;

        var title = UiStrings.SelectDocumentsViewModel__The_AI_request_is_too_large.UiString();

        var endingSentence = IsAIForDocuments ?
            UiStrings.SelectDocumentsViewModel__CODING_For_best_results_during_the_trial_period〳Comma〵_we.UiString() :
            UiStrings.SelectDocumentsViewModel__SUMMARIZATION_For_best_results_during_the_trial_period〳Comma〵_we.UiString();

        var endingSecondSentence = UiStrings.SelectDocumentsViewModel__To_enable_AI_features_without_restrictions〳Comma〵_please_visit_our.UiString();

        var markdown = new MarkdownScrollViewer
        {
            VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
            ClickAction = ClickAction.OpenBrowser,
            Markdown = $"{sentence}\n\n{endingSentence}\n\n{endingSecondSentence}"
        };

        serice.ShowDialog(AtlasDialog.ModalDialog(markdown, title, new ButtonsViewModel(buttonsConfigs)));
    }

    private string TokenLimitSentence => (string)(IsAIForDocuments ?
            UiStrings.SelectDocumentsViewModel__Please_try_again_with_fewer_or_smaller_documents〳Period〵.UiString() :
            UiStrings.SelectDocumentsViewModel__Please_try_again_with_fewer_codes〳Period〵.UiString());

    /// <summary>
    /// Text to send, keyed by the id of a document, document group, code or code group.
    /// UpdateContent or UpdateDocumentContents fills it, and the estimate and HasSurveyContent read
    /// it.
    /// </summary>
    internal Dictionary<Guid, string> ContentList;

    /// <summary>
    /// Adds each document's text to the current ContentList without clearing it, and without
    /// progress or cancel checks. Document groups and codes are not read here.
    /// </summary>
    internal void UpdateDocumentContents()
    {
        foreach (var document in DocumentsForQuery)
        {
            var text = GetDocumentText(document);

            if (!string.IsNullOrEmpty(text))
            {
                ContentList[document.Id] = text;
            }
        }
    }

    /// <summary>
    /// Starts a new ContentList, then reads either documents and document groups or codes and code
    /// groups, depending on IsAIForDocuments. Progress counts one step per item, so two documents
    /// and one group give a total of 3. A cancel returns at once and keeps the entries read so far.
    /// An item whose text is null or empty gets no entry.
    /// </summary>
    internal void UpdateContent(IWorkClient client)
    {
        ContentList = new();
        string text;
        var progress = 0;
        if (IsAIForDocuments)
        {
            client.SetProgress(0, DocumentsForQuery.Count + DocumentGroupsForQuery.Count, 0);
            foreach (var document in DocumentsForQuery)
            {
                if (client.IsCanceled)
                {
                    return;
                }

                client.StatusText = string.Format("D{0}".NlsNeutral(), document.Number).UiString();
                client.SetProgress(progress++);

                // Reading the text also fills the PDF model cache and the survey text cache that
                // the location lookups use later.
                text = GetDocumentText(document);

                if (!string.IsNullOrEmpty(text))
                {
                    ContentList[document.Id] = text;
                }
            }

            foreach (var docGroup in DocumentGroupsForQuery)
            {
                if (client.IsCanceled)
                {
                    return;
                }

                client.SetProgress(progress++);

                var texts = new List<string>();

                foreach (var document in docGroup.AllEntries)
                {
                    client.StatusText = string.Format("D{0}".NlsNeutral(), document.Number).UiString();
                    text = GetDocumentText(document);

                    if (!string.IsNullOrEmpty(text))
                    {
                        texts.Add(text);
                    }
                }

                // Exact duplicates are dropped before the members' texts are joined with newlines,
                // so two members with identical text contribute it once.
                text = string.Join(Environment.NewLine, texts.Distinct().ToArray());

                if (!string.IsNullOrEmpty(text))
                {
                    ContentList[docGroup.Id] = text;
                }
            }
        }
        else
        {
            client.SetProgress(0, CodesForQuery.Count + CodeGroupsForQuery.Count, 0);
            foreach (var code in CodesForQuery)
            {
                if (client.IsCanceled)
                {
                    return;
                }

                client.StatusText = code.Name.UiString();
                client.SetProgress(progress++);
                // Yields one text per searchable quotation of the code, with each text appearing
                // once.
                var texts = GetTagText(code);

                text = string.Join(Environment.NewLine, texts.Distinct().ToArray());

                if (!string.IsNullOrEmpty(text))
                {
                    ContentList[code.Id] = text;
                }
            }

            foreach (var codeGroup in CodeGroupsForQuery)
            {
                if (client.IsCanceled)
                {
                    return;
                }

                client.SetProgress(progress++);

                // The texts of all member codes are pooled before duplicates are removed, so a
                // quotation linked to two member codes is sent once.
                var texts = new List<string>();
                foreach (var code in codeGroup.AllEntries)
                {
                    client.StatusText = code.Name.UiString();
                    texts.AddRange(GetTagText(code));
                }

                text = string.Join(Environment.NewLine, texts.Distinct().ToArray());

                if (!string.IsNullOrEmpty(text))
                {
                    ContentList[codeGroup.Id] = text;
                }
            }
        }
    }

    /// <summary>
    /// A text document is serialized to markdown, and its offset map is stored for OffsetMapFor.
    /// For anything else, a stale map is removed and plain text is returned; that path also fills
    /// the survey or PDF caches, as GetDocumentText does.
    /// </summary>
    internal string GetDocumentMarkdown(Document document)
    {
        if (document.IsTextDocument)
        {
            var textDocument = ProjectUiSession.GetTextDocument(document);
            if (textDocument != null)
            {
                var (markdown, offsetMap) = AtextMarkdownSerializer.Serialize(textDocument);
                _citationOffsetMaps[document.Id] = offsetMap;
                return markdown;
            }
        }

        _citationOffsetMaps.Remove(document.Id);
        return GetDocumentText(document);
    }

    internal MarkdownOffsetMap OffsetMapFor(Guid documentId) =>
        _citationOffsetMaps.TryGetValue(documentId, out var offsetMap) ? offsetMap : null;

    /// <summary>
    /// True when a survey whose text is cached also has an entry in ContentList, which switches
    /// AnalysisContentExtent to include survey numerics.
    /// </summary>
    internal bool HasSurveyContent =>
        _surveyAnalysisTexts.Keys.Any(documentId => ContentList.ContainsKey(documentId));

    internal ContentExtent AnalysisContentExtent =>
        HasSurveyContent ? ContentExtent.TextAndSurveyNumerics : ContentExtent.Text;

    protected virtual SurveyAnalysisTextOptions SurveyAnalysisOptions =>
        SurveyAnalysisTextOptions.ForAnalysisWithQuestionContext;

    internal SurveyAnalysisText SurveyTextFor(Guid documentId) =>
        _surveyAnalysisTexts.TryGetValue(documentId, out var textModel) ? textModel : null;

    /// <summary>
    /// The markdown is discarded; the call is made for its side effect. GetDocumentText reads the
    /// survey anew and caches its text, which is then returned.
    /// </summary>
    internal SurveyAnalysisText SurveyAnalysisTextFor(Document document)
    {
        if (document is not { IsSurveyDocument: true })
        {
            return null;
        }

        _ = GetDocumentMarkdown(document);

        return SurveyTextFor(document.Id);
    }

    /// <summary>
    /// Returns null for a document of no handled kind, or when reading finds nothing.
    /// </summary>
    private string GetDocumentText(Document document)
    {
        if (document.IsTextDocument)
        {
            var parameters = new TextEnumerationService.Parameters
            {
                Medium = document.Medium,
                EnumerationType = TextEnumerationType.Paragraph
            };

            var result = TextEnumerationService.Execute(ProjectUiSession, parameters);

            // Returns only the Text of the first segment that the paragraph enumeration yields; an
            // empty enumeration falls through to null.
            var segment = result.Result.FirstOrDefault();

            if (segment != null)
            {
                return segment.Text;
            }
        }
        else if (document.IsSurveyDocument)
        {
            var analysisText = SurveyAnalysisTextProvider.ForMedium(ProjectUiSession, document.Medium, SurveyAnalysisOptions);
            if (analysisText is null)
            {
                return null;
            }

            // Cached for the location lookups and for HasSurveyContent, replacing any earlier text
            // for this document.
            _surveyAnalysisTexts[document.Id] = analysisText;

            return analysisText.Text;
        }
        else if (document.IsPDFDocument)
        {
            // The model is loaded anew on every read, even when one is already cached.
            var model = new LoadPDFDocumentModelAction(new MediaAccessor(ProjectUiSession, document.Medium), ProjectUiSession)
                .Execute(WorkUnit.FromAmbientTransaction());

            CachedPDFModels[document] = model; //save this generated model to re-use it later

            var writter = new StringWriter();

            // Page texts are written one after another, with no separator between pages.
            foreach (var page in model.Pages)
            {
                writter.Write(page.GetText());
            }

            return writter.ToString();
        }

        return null;
    }

    /// <summary>
    /// Collects the text of each searchable quotation of the tag, in first-seen order, skipping
    /// empty texts and exact repeats.
    /// </summary>
    private List<string> GetTagText(Tag tag)
    {
        var texts = new List<string>();
        foreach (var quotation in tag.AllQueryElements)
        {
            if (CommonCommands.IsSearchableQuotation(quotation))
            {
                var text = GetQuotationText(quotation);

                if (!string.IsNullOrEmpty(text) && !texts.Contains(text))
                {
                    texts.Add(text);
                }
            }
        }

        return texts;
    }
}
