/*
 * Turns a stream of calls for documents, paragraphs, list items, tables, text and image runs,
 * hyperlinks and bookmarks into events on an IDestination, checking arguments before passing them
 * on. Structure is tracked by a chain of state objects. Each structural call hands the current
 * state to a method that returns the next state, and the states call back through the internal
 * builder interface for style ids, run ids and marks. Each run gets a unique positive run id from
 * a counter that can be seeded once from an upstream context. Styles get sequential ids and are
 * registered with the destination when first seen. Hyperlinks and bookmark ranges are queued when
 * started and opened only at the next run, so their start refers to the run that follows.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text;

/// <summary>
/// Owns the run-id counter, the style-id maps and the pending and open marks for one document,
/// while the state objects hold the nesting. Whether a call is allowed at a given point is decided
/// by the current state, not by this class.
/// </summary>
public sealed class DocumentBuilder : IDisposable, Generation.BuilderStates.IDocumentBuilderInternal
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Static and false, so the per-run and per-structure trace calls stay silent even at Trace
    /// level; only StartDocument and EndDocument trace whenever Trace is enabled.
    /// </summary>
    private static bool IsDetailedTraceEnabled = false;

    /// <summary>
    /// Innermost current state; replaced by the return value of every transition, and its
    /// ParentState chain is what GetState searches.
    /// </summary>
    private Generation.BuilderStates.State State;
    private DocumentModel.ParagraphStyle _DefaultParagraphStyle;
    /// <summary>
    /// Style of the most recent text run, or the one passed as the previous paragraph's style;
    /// EmitNextParagraphRun() uses it for the paragraph mark and falls back to
    /// CharacterStyle.Default while it is null.
    /// </summary>
    private DocumentModel.CharacterStyle  LastCharacterStyle;

    /// <summary>
    /// A hyperlink that has been started but not yet attached to a run; it becomes OpenHyperlink
    /// when the next run is emitted.
    /// </summary>
    private Hyperlink EnqueuedHyperlink;
    /// <summary>
    /// The hyperlink currently spanning runs; there is at most one, because starting a new
    /// hyperlink ends this one.
    /// </summary>
    private Hyperlink OpenHyperlink;


    /// <summary>
    /// Id of the last run that passed RequireValidRunId; hyperlink and bookmark ends, and
    /// provisional bookmark starts, are anchored to it. It is 0 before any run.
    /// </summary>
    private int LastRunId;
    /// <summary>
    /// Set when an upstream context is attached, so that the next run-id request asks that context
    /// once for its highest id.
    /// </summary>
    private bool AskUpstreamContextForHighestRun;
    /// <summary>
    /// Largest run id seen, whether generated or supplied by a caller; GetNextRunId returns one
    /// more than it.
    /// </summary>
    private int HighestRunId;
    public IDestination Destination { get; }
    public string       Name        { get; }


    /// <summary>
    /// Ids of all paragraph styles
    /// </summary>
    private readonly Dictionary<DocumentModel.ParagraphStyle, int> ParagraphStyleMap = new();

    /// <summary>
    /// Ids of all table styles
    /// </summary>
    private readonly Dictionary<DocumentModel.TableStyle, int> TableStyleMap = new();

    /// <summary>
    /// Ids of all table cell styles
    /// </summary>
    private readonly Dictionary<DocumentModel.TableCellStyle, int> TableCellStyleMap = new();

    /// <summary>
    /// Ids of all character styles
    /// </summary>
    private readonly Dictionary<DocumentModel.CharacterStyle, int> CharacterStyleMap = new();


    /// <summary>
    /// Every bookmark id ever started in this builder, so an id cannot be reused even after its
    /// range has ended.
    /// </summary>
    private readonly HashSet<int>                      UsedBookmarkRangesIds                       = new();
    /// <summary>
    /// Bookmark ranges started since the last run, keyed by id; they open on the next run, or are
    /// reported as collapsed if ended first.
    /// </summary>
    private readonly Dictionary<int, BookmarkRange>    EnqueuedBookmarkRanges                      = new();
    /// <summary>
    /// Bookmark ranges already attached to a start run and waiting for their end.
    /// </summary>
    private readonly Dictionary<int, BookmarkRange>    OpenBookmarkRanges                          = new();
    /// <summary>
    /// Every run id accepted so far, so that no id is emitted twice.
    /// </summary>
    private readonly HashSet<int>                      UsedRunIds                                  = new();

    public DocumentBuilder(IDestination destination, string name = "Untitled")
    {
        Contract.RequiresNotNull(destination, nameof(destination));

        Destination          = destination;
        Name                 = name;
        DefaultParagraphStyle = DocumentModel.ParagraphStyle.Default;
        DefaultLanguage       = null;
        // The chain begins in Initial, which receives this builder so that states can call back
        // into it.
        State                = new Generation.BuilderStates.Initial(this);
    }

    public void Dispose()
    {
        Dispose(disposing: true);
    }

    private void Dispose(bool disposing)
    {
        Contract.ParameterNotUsed(disposing);

        // The disposing flag is ignored. The document is finished through the current state unless
        // it has already ended, so a using block closes an unfinished document and a second
        // Dispose does nothing more.
        if (State is not Generation.BuilderStates.Ended)
        {
            State = State.EndDocument();
        }
    }

    #region IContextAwareResource
    public Generation.IUpstreamContext CurrentUpstreamContext { get; private set; }

    /// <summary>
    /// A non-null context makes the next GetNextRunId consult its IHighestUsedRunId service once,
    /// while null cancels that request. The context is also forwarded to the destination.
    /// </summary>
    public void SetUpstreamContext(Generation.IUpstreamContext upstreamContext)
    {
        CurrentUpstreamContext         = upstreamContext;
        AskUpstreamContextForHighestRun = upstreamContext is not null;
        Destination.SetUpstreamContext(upstreamContext);
    }
    #endregion

    #region Document

    /// <summary>
    /// Starts a new document.
    /// </summary>
    /// <remarks>
    /// See <see cref="StartDocument(Guid,IReadOnlyList{KeyValuePair{string,string}})"/>.
    /// </remarks>
    public void StartDocument()
    {
        StartDocument(Guid.Empty);
    }

    /// <summary>
    /// Starts a new document.
    /// </summary>
    /// <remarks>
    /// See <see cref="StartDocument(Guid,IReadOnlyList{KeyValuePair{string,string}})"/>.
    /// </remarks>
    public void StartDocument(DocumentParameters parameters)
    {
        StartDocument(parameters.VersionId, parameters.MetaInformation);
    }

    /// <summary>
    /// Starts a new document.
    /// </summary>
    /// <remarks>
    /// See <see cref="StartDocument(Guid,IReadOnlyList{KeyValuePair{string,string}})"/>.
    /// </remarks>
    public void StartDocument(Guid versionId, params KeyValuePair<string, string>[] metaInformation)
    {
        StartDocument(versionId, (IReadOnlyList<KeyValuePair<string, string>>)metaInformation);
    }

    /// <summary>
    /// Starts a new document.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The meta information is a sequence of name-value pairs.
    /// <list type="ordered">
    /// <item>It must not contain null or empty or white-space names.</item>
    /// <item>Names are trimmed and null values are replaced by empty strings.</item>
    /// </list>
    /// </para>
    ///  </remarks>
    public void StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
    {
        if (Log.IsTraceEnabled) Log.Trace("[{Name}]", Name);

        // A null list counts as no meta information, so the key check and projection below run
        // over an empty sequence.
        if (metaInformation is null) metaInformation = Array.Empty<KeyValuePair<string, string>>();
        Contract.CollectionMayNotContainNullOrWhiteSpaces(metaInformation.Select(pair => pair.Key), nameof(metaInformation));

        // The pairs are copied into a new array with trimmed keys, so the state receives its own
        // array rather than the caller's list.
        State = State.StartDocument(versionId, metaInformation.Select(pair => new KeyValuePair<string, string>(pair.Key.Trim(), pair.Value ?? string.Empty)).ToArray());
    }

    /// <summary>
    /// Ends the document.
    /// </summary>
    public void EndDocument()
    {
        if (Log.IsTraceEnabled) Log.Trace("[{Name}]", Name);

        State = State.EndDocument();
    }
    #endregion

    #region Paragraph
    /// <summary>The paragraph style used for {CR}s.</summary>
    /// <remarks>
    /// <list type="ordered">
    /// <item><term>Initial value</term><description><see cref="DocumentModel.ParagraphStyle.Default"/>.</description></item>
    /// <item><term>Never <b>null</b>.</term><description>Set will fail if <b>null</b> is passed for value.</description></item>
    /// </list>
    /// </remarks>
    public DocumentModel.ParagraphStyle DefaultParagraphStyle {
        get => _DefaultParagraphStyle;
        set {
            Contract.RequiresNotNull(value, nameof(value));
            _DefaultParagraphStyle = value;
        }
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartParagraph(DocumentModel.ParagraphStyle style)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}]", Name);

        Contract.RequiresNotNull(style, nameof(style));

        var s = State.StartParagraph(style);

        State = s;
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartParagraph(DocumentModel.CharacterStyle previousParagraphCharacterStyle,
        DocumentModel.ParagraphStyle                        paragraphStyle)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
            Log.Trace("[{Name}] previousParagraphCharacterStyle: {PreviousParagraphCharacterStyle}",
                Name,
                previousParagraphCharacterStyle);

        Contract.RequiresNotNull(previousParagraphCharacterStyle, nameof(previousParagraphCharacterStyle));

        // Stored before the paragraph starts, so it is exposed through
        // IDocumentBuilderInternal.LastCharacterStyle during the transition and later serves as
        // the default paragraph-mark style.
        LastCharacterStyle = previousParagraphCharacterStyle;
        StartParagraph(paragraphStyle);
    }


    #region list

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartListParagraph(DocumentModel.ParagraphStyle style,
        DocumentModel.ListItem                                  listItem,
        DocumentModel.CharacterStyle                            listItemStyle,
        DocumentModel.Direction? listItemDirection = null)
    {
        StartListParagraph(style, listItem, listItemStyle, DefaultLanguage, listItemDirection);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartListParagraph(DocumentModel.ParagraphStyle style,
        DocumentModel.ListItem                                  listItem,
        DocumentModel.CharacterStyle                            listItemStyle,
        string                                                  lang,
        DocumentModel.Direction? listItemDirection = null)
    {
        StartListParagraph(style, listItem, listItemStyle, lang, out var _, listItemDirection);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartListParagraph(DocumentModel.ParagraphStyle style,
        DocumentModel.ListItem                                  listItem,
        DocumentModel.CharacterStyle                            listItemStyle,
        out int listItemTextRunId,
        DocumentModel.Direction? listItemDirection = null)
    {
        StartListParagraph(style, listItem, listItemStyle, DefaultLanguage, out listItemTextRunId, listItemDirection);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartListParagraph(DocumentModel.ParagraphStyle style,
        DocumentModel.ListItem                                  listItem,
        DocumentModel.CharacterStyle                            listItemStyle,
        string                                                  lang,
        out int listItemTextRunId,
        DocumentModel.Direction? listItemDirection = null)
    {
        // The run id is allocated here so that the caller learns it through the out parameter; the
        // overload called next validates and records it.
        int listItemRunId = GetNextRunId();
        StartListParagraph(style, listItem, listItemStyle, listItemRunId, lang, listItemDirection);
        listItemTextRunId = listItemRunId;
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartListParagraph(DocumentModel.ParagraphStyle style,
        DocumentModel.ListItem                                  listItem,
        DocumentModel.CharacterStyle                            listItemStyle,
        int                                                     listItemRunId,
        string                                                  lang,
        DocumentModel.Direction? listItemDirection = null)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}]", Name);

        Contract.RequiresNotNull(style, nameof(style));
        Contract.RequiresNotNull(listItem, nameof(listItem));
        Contract.RequiresNotNull(listItemStyle, nameof(listItemStyle));
        RequireValidRunId(listItemRunId);

        // The list label is cleaned like run text: tabs are kept, line breaks become U+2028 and
        // other control characters are removed.
        string li = StripIllegalCharacters(listItem.Text);

        // Without an explicit direction, the direction comes from the state that is current before
        // the list paragraph starts.
        bool rtl = listItemDirection.HasValue
            ? listItemDirection == DocumentModel.Direction.RightToLeft
            : State.IsRightToLeft;

        State = State.StartListParagraph(style,
            listItem,
            listItemStyle,
            GetIetfLanguage(lang),
            li,
            rtl,
            listItemRunId);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartListParagraph(DocumentModel.CharacterStyle previousParagraphCharacterStyle,
        DocumentModel.ParagraphStyle                        paragraphStyle,
        DocumentModel.ListItem                              listItem,
        DocumentModel.CharacterStyle                        listItemStyle,
        string                                              lang,
        DocumentModel.Direction? listItemDirection = null)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}]", Name);

        Contract.RequiresNotNull(previousParagraphCharacterStyle, nameof(previousParagraphCharacterStyle));

        LastCharacterStyle = previousParagraphCharacterStyle;
        StartListParagraph(paragraphStyle, listItem, listItemStyle, lang, out _, listItemDirection);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public void StartListParagraph(DocumentModel.CharacterStyle previousParagraphCharacterStyle,
        DocumentModel.ParagraphStyle                        paragraphStyle,
        DocumentModel.ListItem                              listItem,
        DocumentModel.CharacterStyle                        listItemStyle,
        int                                                 listItemRunId,
        string                                              lang,
        DocumentModel.Direction? listItemDirection = null)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}]", Name);

        Contract.RequiresNotNull(previousParagraphCharacterStyle, nameof(previousParagraphCharacterStyle));

        LastCharacterStyle = previousParagraphCharacterStyle;
        StartListParagraph(paragraphStyle, listItem, listItemStyle, listItemRunId, lang, listItemDirection);
    }
    #endregion

    /// <summary>
    /// Ids are allocated lazily. The first request for a style registers it with the destination
    /// under one more than the map's count at that moment, so the first style gets 1. Later
    /// requests return the stored id without registering again, and the dictionary's equality for
    /// the style decides what counts as the same style.
    /// </summary>
    int Generation.BuilderStates.IDocumentBuilderInternal.GetParagraphStyleId(DocumentModel.ParagraphStyle paragraphStyle) =>
        ParagraphStyleMap.GetOrAddValue(paragraphStyle,
            style => {
                int id = ParagraphStyleMap.Count + 1;

                Destination.RegisterParagraphStyle(style,
                    id);

                return id;
            });

    /// <summary>
    /// For internal use only!
    /// </summary>
    public int EmitNextParagraphRun()
    {
        // Ends the current paragraph with a newly allocated mark run, using the last run's style
        // (or the default if none is known) and DefaultLanguage.
        return EmitNextParagraphRun(LastCharacterStyle ?? DocumentModel.CharacterStyle.Default, DefaultLanguage);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public int EmitNextParagraphRun(DocumentModel.CharacterStyle characterStyle, DocumentModel.Direction? direction = null)
    {
        return EmitNextParagraphRun(characterStyle, DefaultLanguage, direction);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public int EmitNextParagraphRun(DocumentModel.CharacterStyle characterStyle, int runId, DocumentModel.Direction? direction = null)
    {
        return EmitNextParagraphRun(characterStyle, runId, DefaultLanguage, direction);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public int EmitNextParagraphRun(DocumentModel.CharacterStyle characterStyle, string lang, DocumentModel.Direction? direction = null)
    {
        // Allocates a fresh id for the paragraph mark; the overloads that take runId use the
        // caller's id instead.
        int paragraphRunId = GetNextRunId();
        return EmitNextParagraphRun(characterStyle, paragraphRunId, lang, direction);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    public int EmitNextParagraphRun(DocumentModel.CharacterStyle characterStyle, int runId, string lang, DocumentModel.Direction? direction = null)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}] {RunId}", Name, runId);
        Contract.RequiresNotNull(characterStyle, nameof(characterStyle));

        // A paragraph is ensured first, so ending one with no content still produces a paragraph.
        // State is updated before IsRightToLeft is read, so the fallback direction comes from the
        // paragraph state.
        var s = State.EnsureParagraphStarted();
        State = s;
        bool rtl = direction.HasValue
            ? direction == DocumentModel.Direction.RightToLeft
            : State.IsRightToLeft;
        // The state that ends the paragraph receives the mark's style, id, language and direction,
        // and the caller gets back the id used for the mark.
        State = s.EndParagraph(characterStyle, runId, lang, rtl);

        return runId;
    }
    DocumentModel.CharacterStyle Generation.BuilderStates.IDocumentBuilderInternal.LastCharacterStyle => LastCharacterStyle;

    /// <summary>
    /// Produces a paragraph holding only its mark: a DefaultParagraphStyle paragraph ended with a
    /// new run id and the last character style.
    /// </summary>
    void Generation.BuilderStates.IDocumentBuilderInternal.EmitEmptyParagraph()
    {
        StartParagraph(DefaultParagraphStyle);
        EmitNextParagraphRun();
    }
    #endregion

    #region Table
    public void StartTable(DocumentModel.TableStyle tableStyle, params DocumentModel.TableColumnDefinition[] columns)
    {
        StartTable(tableStyle, (IReadOnlyList<DocumentModel.TableColumnDefinition>)columns);
    }

    public void StartTable(DocumentModel.TableStyle tableStyle, IReadOnlyList<DocumentModel.TableColumnDefinition> columns)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("[{Name}]", Name);
        }

        Contract.RequiresNotNull(tableStyle, nameof(tableStyle));
        Contract.CollectionMustContainValues(columns, nameof(columns));
        Contract.CollectionMayNotContainNulls(columns, nameof(columns));

        State = State.StartTable(tableStyle, columns);
    }

    public void StartTableRow()
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("[{Name}]", Name);
        }

        State = State.StartTableRow();
    }

    public void StartTableCell(DocumentModel.TableCellStyle tableCellStyle, int columnSpan = 1, int rowSpan = 1)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("[{Name}]", Name);
        }

        Contract.RequiresNotNull(tableCellStyle, nameof(tableCellStyle));
        // Zero or negative spans are rejected with ArgumentOutOfRangeException before the state is
        // touched.
        if (columnSpan <= 0) throw new ArgumentOutOfRangeException(nameof(columnSpan));
        if (rowSpan <= 0) throw new ArgumentOutOfRangeException(nameof(rowSpan));

        State = State.StartTableCell(tableCellStyle, columnSpan, rowSpan);
    }

    public void EndTable()
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled)
        {
            Log.Trace("[{Name}]", Name);
        }
        State = State.EndTable(false);
    }

    int Generation.BuilderStates.IDocumentBuilderInternal.GetTableStyleId(DocumentModel.TableStyle tableStyle) =>
        TableStyleMap.GetOrAddValue(tableStyle,
            style => {
                int id = TableStyleMap.Count + 1;

                Destination.RegisterTableStyle(style,
                    id);

                return id;
            });

    int Generation.BuilderStates.IDocumentBuilderInternal.GetTableCellStyleId(DocumentModel.TableCellStyle tableCellStyle) =>
        TableCellStyleMap.GetOrAddValue(tableCellStyle,
            style => {
                var id = TableCellStyleMap.Count + 1;

                Destination.RegisterTableCellStyle(style,
                    id);

                return id;
            });
    #endregion

    /// <summary>
    /// Language used by the overloads without a lang argument. It is null until set, and like any
    /// explicit language it passes through GetIetfLanguage.
    /// </summary>
    public string DefaultLanguage { get; set; }

    #region Text Run
    /// <summary>
    /// Emits a text run.
    /// </summary>
    /// <remarks>
    /// Overriding <see cref="DefaultLanguage"/> is not supported with this method.
    /// </remarks>
    public int EmitTextRun(DocumentModel.CharacterStyle characterStyle, string text, DocumentModel.Direction? direction = null)
    {
        return EmitTextRun(characterStyle, text, DefaultLanguage, direction);
    }

    /// <summary>
    /// Emits a text run.
    /// </summary>
    /// <remarks>
    /// Overriding <see cref="DefaultLanguage"/> is not supported with this method.
    /// </remarks>
    public int EmitTextRun(DocumentModel.CharacterStyle characterStyle, int runId, string text, DocumentModel.Direction? direction = null)
    {
        return EmitTextRun(characterStyle, runId, text, DefaultLanguage, direction);
    }

    /// <summary>
    /// Emits a text run.
    /// </summary>
    public int EmitTextRun(DocumentModel.CharacterStyle characterStyle, string text, string? lang, DocumentModel.Direction? direction = null)
    {
        // Allocates the next run id, which is recorded as used even if the text turns out empty
        // and no run is emitted.
        int textRunId = GetNextRunId();
        return EmitTextRun(characterStyle, textRunId, text, lang, direction);
    }

    /// <summary>
    /// Emits a text run.
    /// </summary>
    public int EmitTextRun(DocumentModel.CharacterStyle characterStyle, int runId, string text, string? lang, DocumentModel.Direction? direction = null)
    {
        // Every public EmitTextRun overload ends here, so text is cleaned before
        // UnsafeEmitTextRun, which emits whatever it is given.
        return UnsafeEmitTextRun(characterStyle,
                                 runId,
                                 StripIllegalCharacters(text),
                                 lang,
                                 direction);
    }

    /// <summary>
    /// For internal use only!
    /// </summary>
    internal int UnsafeEmitTextRun(DocumentModel.CharacterStyle characterStyle, int runId, string text, string? lang, DocumentModel.Direction? direction = null)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}] {RunId} '{Text}'", Name, runId, text);

        Contract.RequiresNotNull(characterStyle, nameof(characterStyle));
        // LastRunId is saved because RequireValidRunId overwrites it. For empty text it is
        // restored, so later hyperlink and bookmark ends do not point at a run that was never
        // emitted, and -1 is returned; the id itself stays in UsedRunIds.
        int previousLastRunId = LastRunId;
        RequireValidRunId(runId);
        if (string.IsNullOrEmpty(text))
        {
            LastRunId = previousLastRunId;
            return -1;
        }

        // Kept as the default paragraph-mark style for EmitNextParagraphRun().
        LastCharacterStyle = characterStyle;

        // the following line ensures that for the first TextRun a paragraph is started
        State = State.EnsureParagraphStarted();
        // A new style is registered here, so the destination learns its id before the run that
        // refers to it.
        int characterStyleId = GetCharacterStyleId(characterStyle);

        // An explicit direction wins; otherwise the direction of the paragraph state is used, read
        // after the paragraph has been ensured.
        bool isRightToLeft = direction.HasValue
            ? direction == DocumentModel.Direction.RightToLeft
            : State.IsRightToLeft;

        // Pending hyperlink and bookmark starts are bound to this run and announced before the run
        // itself, so the destination sees each start before the content it covers.
        StartEnqueuedMarks(runId);

       Destination.EmitTextRun(new TextRun(runId, characterStyle, characterStyleId, GetIetfLanguage(lang), text, isRightToLeft));

        return runId;
    }

    public static string? StripIllegalCharacters(string? text)
    {
        // Tabs are kept, line breaks are replaced with U+2028 and all other control characters are removed.
        if (text is null) return null;

        for (int i = 0; i < text.Length; i++)
        {
            char ch = text[i];
            // Fast path: the scan only stops at the first control character, and if there is none
            // the loop falls through and the input is returned unchanged.
            if (ch >= ' ') continue;

            // From the first control character on, the rest is rebuilt in one pass, and the return
            // inside the outer loop means this happens at most once.
            System.Text.StringBuilder result = new System.Text.StringBuilder();
            if (i>0) result.Append(text[..i]);
            for (int j = i; j<text.Length; j++)
            {
                ch = text[j];
                if (ch>= ' ')
                {
                    result.Append(ch);
                    continue;
                }
                // Only tab and LF are kept in some form; every other control character, CR
                // included, is dropped, unless the check below turns a lone CR into a line break.
                if      (ch=='\t') result.Append(ch);
                else if (ch=='\n') result.Append('\u2028');

                // a {CR} without a following {LF} is a line break as well
                if (ch=='\r' && (j+1>=text.Length || text[j+1]!='\n')) result.Append('\u2028');
            }
            return result.ToString();
        }
        return text;
    }

    private int GetCharacterStyleId(DocumentModel.CharacterStyle characterStyle) =>
        CharacterStyleMap.GetOrAddValue(characterStyle,
            style => {
                int id = CharacterStyleMap.Count + 1;

                Destination.RegisterCharacterStyle(style,
                    id);

                return id;
            });

    int Generation.BuilderStates.IDocumentBuilderInternal.GetCharacterStyleId(DocumentModel.CharacterStyle characterStyle)
    {
        return GetCharacterStyleId(characterStyle);
    }

    /// <summary>
    /// Null or empty input is returned as given; anything else is trimmed and lower-cased, so "
    /// EN-US " becomes "en-us" and a white-space-only tag becomes an empty string.
    /// </summary>
    internal static string GetIetfLanguage(string lang)
    {
        if (string.IsNullOrEmpty(lang)) return lang;
        lang = lang.Trim().ToLower();

        // undetermined language
        if (lang == "und") return null;

        // no linguistic content
        if (lang == "zxx") return string.Empty;

        return lang;
    }
    #endregion

    #region Image
    public int EmitImage(
        DocumentModel.Twip         width,
        DocumentModel.Twip         height,
        DocumentModel.ImageType    imageType,
        DocumentModel.ImageData    imageData)
    {
        Contract.RequiresNotNull(imageData, nameof(imageData));

        return EmitImageWorker(width, height, imageType, imageData, GetNextRunId());
    }

    public int EmitImage(
        DocumentModel.Twip         width,
        DocumentModel.Twip         height,
        DocumentModel.ImageType    imageType,
        DocumentModel.ImageData    imageData,
        int                        runId)
    {
        Contract.RequiresNotNull(imageData, nameof(imageData));

        return EmitImageWorker(width, height, imageType, imageData, runId);
    }

    public int EmitImage(
        DocumentModel.Twip                width,
        DocumentModel.Twip                height,
        DocumentModel.ImageType           imageType,
        Func<System.IO.Stream>                 imageDataFactory)
    {
        Contract.RequiresNotNull(imageDataFactory, nameof(imageDataFactory));

        // The factory is wrapped in ImageData and routed through the ImageData overload, which
        // repeats the null check and passes runId on.
        return EmitImage(width, height, imageType, DocumentModel.ImageData.FromStream(imageDataFactory), GetNextRunId());
    }

    public int EmitImage(
        DocumentModel.Twip                width,
        DocumentModel.Twip                height,
        DocumentModel.ImageType           imageType,
        Func<System.IO.Stream>                 imageDataFactory,
        int                        runId)
    {
        Contract.RequiresNotNull(imageDataFactory, nameof(imageDataFactory));

        return EmitImage(width, height, imageType, DocumentModel.ImageData.FromStream(imageDataFactory), runId);
    }

    public int EmitImage(Generation.IImageRun image)
    {
        Contract.RequiresNotNull(image, nameof(image));

        return EmitImageWorker(image.Width, image.Height, image.ImageType, image.ImageData, GetNextRunId());
    }

    public int EmitImage(Generation.IImageRun image, int runId)
    {
        Contract.RequiresNotNull(image, nameof(image));

        return EmitImageWorker(image.Width, image.Height, image.ImageType, image.ImageData, runId);
    }

    /// <summary>
    /// Shared by every EmitImage overload. The run id is validated and recorded before the size
    /// checks, so an id passed with a rejected size is still marked as used.
    /// </summary>
    private int EmitImageWorker(
        DocumentModel.Twip                width,
        DocumentModel.Twip                height,
        DocumentModel.ImageType           imageType,
        DocumentModel.ImageData imageData,
        int                               runId)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}] {RunId}", Name, runId);

        RequireValidRunId(runId);

        // Sizes are in twips, and zero or negative values throw.
        if (width.Value <  1) throw new ArgumentOutOfRangeException(nameof(width));
        if (height.Value < 1) throw new ArgumentOutOfRangeException(nameof(height));

        // As for text, the paragraph is ensured and pending marks are opened on this run before
        // the destination receives the image.
        State = State.EnsureParagraphStarted();
        StartEnqueuedMarks(runId);

        Destination.EmitImage(new ImageRun(runId, width, height, imageType, imageData));

        return runId;
    }
    #endregion

    #region Hyperlink
    /// <summary>
    /// When HyperlinkUrl.IsSafe rejects the target, null is returned and nothing changes, so an
    /// existing hyperlink stays open. Otherwise any current hyperlink is ended first, and the new
    /// one waits in EnqueuedHyperlink until the next run.
    /// </summary>
    public IDisposable? StartHyperlink(string href)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}] <{Href}>", Name, href);

        Contract.RequiresNotEmptyOrWhiteSpace(href, nameof(href));
        if (!DocumentModel.HyperlinkUrl.IsSafe(href)) return null;

        EnsureHyperlinkEnded();

        // The returned object ends this hyperlink when disposed, or drops it if it is still
        // pending.
        return EnqueuedHyperlink = new Hyperlink(this, href);
    }

    /// <summary>
    /// Ends the current hyperlink range.
    /// </summary>
    /// <returns><b>true</b> if a hyperlink was open and is closed now.</returns>
    public bool EndHyperlink()
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}]", Name);

        // A hyperlink that never reached a run is dropped: the destination was never told of it,
        // so there is nothing to end and false is returned.
        if (EnqueuedHyperlink is not null)
        {
            EnqueuedHyperlink = null;
            return false;
        }
        if (OpenHyperlink is null) return false;

        // The hyperlink ends at the last accepted run; a run with empty text does not count, since
        // its id is not kept as LastRunId.
        OpenHyperlink.EndRunId = LastRunId;

        Destination.EndHyperlink(OpenHyperlink);

        OpenHyperlink = null;

        return true;
    }

    /// <summary>
    /// Drops any pending hyperlink and ends an open one, both before a new hyperlink starts and
    /// when all marks are closed.
    /// </summary>
    private void EnsureHyperlinkEnded()
    {
        EnqueuedHyperlink = null;
        if (OpenHyperlink is null) return;

        EndHyperlink();
    }
    #endregion

    #region Bookmark

    /// <summary>
    /// Starts the bookmark range.
    /// </summary>
    /// <param name="id">
    /// A unique ID of this bookmark range.<br/>
    /// </param>
    /// <returns>
    /// A disposable object that can be used to end this bookmark range.
    /// The bookmark range can also be ended with <seealso cref="EndBookmarkRange"/>.
    /// </returns>
    public IDisposable StartBookmarkRange(int id)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}] {Id}", Name, id);

        // HashSet.Add does not throw on duplicates, so a repeated id is detected by the unchanged
        // count and rejected, even when its earlier range has already ended.
        int beforeCount = UsedBookmarkRangesIds.Count;
        UsedBookmarkRangesIds.Add(id);
        if (beforeCount == UsedBookmarkRangesIds.Count) throw new ArgumentOutOfRangeException(nameof(id));

        var bookmarkRange = new BookmarkRange(this, id);

        // Provisional start at the last accepted run (0 before any run). StartEnqueuedMarks
        // replaces it with the next run's id; if the range ends first, this value is the collapsed
        // bookmark's position through ICollapsedBookmarkRange.RunId.
        bookmarkRange.StartRunId = LastRunId;
        EnqueuedBookmarkRanges.Add(id, bookmarkRange);

        return bookmarkRange;
    }

    /// <summary>
    /// Ends the bookmark range that has been started with ID <paramref name="id"/>.
    /// </summary>
    /// <param name="id">
    /// ID of a previously started bookmark range to end.
    /// </param>
    /// <returns><b>True</b> if the bookmark range with <paramref name="id"/> has been found.</returns>
    /// <remarks>
    /// This method is used to end bookmark ranges that have been started by <see cref="StartBookmarkRange"/>.
    /// It is rarely needed, since the disposable object returned from <see cref="StartBookmarkRange"/>
    /// can be used to end the bookmark range directly.
    /// </remarks>
    public bool EndBookmarkRange(int id)
    {
        if (Log.IsTraceEnabled && IsDetailedTraceEnabled) Log.Trace("[{Name}] {Id}", Name, id);

        // A range ended before any run followed it is reported as a collapsed bookmark at its
        // provisional start, and it never enters OpenBookmarkRanges.
        if (EnqueuedBookmarkRanges.GetValueOrDefault(id) is {} enqueued)
        {
            EnqueuedBookmarkRanges.Remove(id);
            Destination.CollapsedBookmarkRange(enqueued);
            return true;
        }

        // Unknown ids and already ended ranges return false without touching the destination, so
        // disposing a range after EndBookmarkRange has no further effect.
        if (OpenBookmarkRanges.GetValueOrDefault(id) is not {} open) return false;

        OpenBookmarkRanges.Remove(id);
        // The range ends at the last accepted run, which can be the same run it started on.
        open.EndRunId = LastRunId;
        Destination.EndBookmarkRange(open);

        return true;
    }
    #endregion

    /// <summary>
    /// Each of these walks from the current state up through its parents and returns the nearest
    /// state of the requested type, or null when none encloses the current position.
    /// </summary>
    public Generation.IParagraph          CurrentNormalParagraph => GetState<Generation.BuilderStates.InParagraph>();
    public Generation.IListParagraph      CurrentListParagraph   => GetState<Generation.BuilderStates.InListParagraph>();
    /// <summary>
    /// A plain paragraph is preferred, and a list paragraph is returned only when no InParagraph
    /// state is in the chain.
    /// </summary>
    public Generation.IParagraph          CurrentParagraph            => CurrentNormalParagraph ?? (Generation.IParagraph)CurrentListParagraph;
    public Generation.ITable              CurrentTable                => GetState<Generation.ITable>();
    public Generation.ITableRowEx         CurrentTableRow             => GetState<Generation.ITableRowEx>();
    public Generation.ITableCell          CurrentTableCell            => GetState<Generation.ITableCell>();
    /// <summary>
    /// At most one of the two is set, since StartHyperlink clears both before enqueuing and opening
    /// moves the pending one into OpenHyperlink.
    /// </summary>
    public Generation.IHyperlinkStart     CurrentHyperlink            => EnqueuedHyperlink ?? (Generation.IHyperlinkStart)OpenHyperlink;

    private TState GetState<TState>() where TState : class
    {
        for (var state = State; state is not null; state = state.ParentState)
        {
            if (state is TState result) return result;
        }
        return null;
    }

    /// <summary>
    /// Example: with HighestRunId 3 and an upstream service reporting 10, the first call returns 11
    /// and the next 12; without a context or service the counter simply continues from 3 to 4.
    /// </summary>
    private int GetNextRunId()
    {
        if (AskUpstreamContextForHighestRun)
        {
           int? max = CurrentUpstreamContext?.GetService<IHighestUsedRunId>()?.GetHighestId();
           if (max is not null) HighestRunId = Math.Max(HighestRunId, max.Value);
           // The upstream is consulted only once per SetUpstreamContext, even when it had no
           // service or returned null.
           AskUpstreamContextForHighestRun = false;
        }

        ++HighestRunId;

        return HighestRunId;
    }

    int Generation.BuilderStates.IDocumentBuilderInternal.GetNextRunId()
    {
        return GetNextRunId();
    }

    /// <summary>
    /// Called with the id of the run about to be emitted. The pending hyperlink becomes the open
    /// one and every pending bookmark range moves to OpenBookmarkRanges, all starting at that run,
    /// and each start is announced to the destination.
    /// </summary>
    private void StartEnqueuedMarks(int startRunId)
    {
        if (EnqueuedHyperlink is not null)
        {
            OpenHyperlink            = EnqueuedHyperlink;
            EnqueuedHyperlink        = null;
            OpenHyperlink.StartRunId = startRunId;
            Destination.StartHyperlink(OpenHyperlink);
        }

        foreach (var bookmarkRange in EnqueuedBookmarkRanges.Values)
        {
            OpenBookmarkRanges.Add(bookmarkRange.BookmarkId, bookmarkRange);
            bookmarkRange.StartRunId = startRunId;
            Destination.StartBookmarkRange(bookmarkRange);
        }
        // Cleared after the loop because the dictionary cannot change while it is being
        // enumerated.
        EnqueuedBookmarkRanges.Clear();
    }

    void Generation.BuilderStates.IDocumentBuilderInternal.StartEnqueuedMarks(int startRunId)
    {
        StartEnqueuedMarks(startRunId);
    }

    /// <summary>
    /// Closes every mark: the hyperlink is ended or dropped, pending bookmark ranges are discarded
    /// without a collapsed notice, and open ranges end at LastRunId.
    /// </summary>
    void Generation.BuilderStates.IDocumentBuilderInternal.EnsureMarksEnded()
    {
        EnsureHyperlinkEnded();
        EnqueuedBookmarkRanges.Clear();
        // Keys are copied first because EndBookmarkRange removes entries from OpenBookmarkRanges
        // during the loop.
        foreach (int id in OpenBookmarkRanges.Keys.ToArray())
        {
            EndBookmarkRange(id);
        }
    }

    /// <summary>
    /// Accepts ids from 1 to int.MaxValue - 1 that have not been used before. An accepted id
    /// becomes LastRunId and can raise HighestRunId, so generated ids continue above
    /// caller-supplied ones: after a caller uses 50 while the counter was lower, GetNextRunId
    /// returns 51.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    private void RequireValidRunId(int runId)
    {
        if (runId < 1 || runId > int.MaxValue - 1) throw new ArgumentOutOfRangeException(nameof(runId));
        if (!UsedRunIds.Add(runId))
            throw new ArgumentOutOfRangeException(nameof(runId), StringExtensions.NlsNeutral($"Run-Id {runId} has already been used"));

        LastRunId    = runId;
        HighestRunId = Math.Max(HighestRunId, runId);
    }

    void Generation.BuilderStates.IDocumentBuilderInternal.RequireValidRunId(int runId)
    {
        RequireValidRunId(runId);
    }


    /// <summary>
    /// Upstream service reporting the highest run id already used elsewhere, or null if it has
    /// none; GetNextRunId continues above it.
    /// </summary>
    public interface IHighestUsedRunId : Generation.IUpstreamService
    {
        int? GetHighestId();
    }

    #region Nested types
    /// <summary>
    /// Immutable record of one text run passed to IDestination.EmitTextRun, carrying both the style
    /// object and its registered id.
    /// </summary>
    private class TextRun : Generation.ITextRun
    {
        public int                                    RunId               { get; }
        public DocumentModel.CharacterStyle CharacterStyle      { get; }
        public int                                    CharacterStyleId    { get; }
        public string                                 Language            { get; }
        public string                                 Text                { get; }
        public bool                                   IsRightToLeft       { get; }


        public TextRun(int runId, DocumentModel.CharacterStyle characterStyle, int characterStyleId, string lang, string text, bool isRightToLeft)
        {
            RunId            = runId;
            CharacterStyle   = characterStyle;
            CharacterStyleId = characterStyleId;
            Language         = lang;
            Text             = text;
            IsRightToLeft    = isRightToLeft;
        }
    }

    /// <summary>
    /// Immutable record of one image run passed to IDestination.EmitImage.
    /// </summary>
    private class ImageRun : Generation.IImageRun
    {
        public int RunId { get; }
        public DocumentModel.Twip        Width     { get; }
        public DocumentModel.Twip        Height    { get; }
        public DocumentModel.ImageData        ImageData { get; }
        public DocumentModel.ImageType   ImageType { get; }

        public ImageRun(int runId, DocumentModel.Twip width, DocumentModel.Twip height, DocumentModel.ImageType imageType,DocumentModel.ImageData imageData)
        {
            RunId     = runId;
            Width     = width;
            Height    = height;
            ImageType = imageType;
            ImageData = imageData;
        }
    }

    /// <summary>
    /// One hyperlink serving as both start and end notice: StartRunId is set when it opens and
    /// EndRunId when it ends, so the object passed to Destination.EndHyperlink carries both.
    /// </summary>
    private class Hyperlink : Generation.IHyperlinkStart, Generation.IHyperlinkEnd, IDisposable
    {
        private readonly DocumentBuilder DocumentBuilder;

        public int EndRunId { get; set; }
        public string Href { get; }
        public int StartRunId { get; set; }

        public Hyperlink(DocumentBuilder builder, string href)
        {
            DocumentBuilder = builder;
            Href         = href;
        }

        void IDisposable.Dispose()
        {
            // Disposing ends the hyperlink while it is the open one and drops it while it is the
            // enqueued one. Disposing an already ended hyperlink does nothing.
            if (DocumentBuilder.OpenHyperlink==this || DocumentBuilder.EnqueuedHyperlink==this) DocumentBuilder.EndHyperlink();
        }
    }

    /// <summary>
    /// One bookmark range serving as start, end and collapsed notice. The builder fills in
    /// StartRunId and EndRunId as the range opens and ends, and disposing ends it through
    /// EndBookmarkRange.
    /// </summary>
    private class BookmarkRange : Generation.ICollapsedBookmarkRange, Generation.IBookmarkRangeEnd, Generation.IBookmarkRangeStart, IDisposable
    {
        private readonly DocumentBuilder DocumentBuilder;

        public int EndRunId { get; set; }
        public int BookmarkId { get; }
        public int StartRunId { get; set; }

        public BookmarkRange(DocumentBuilder builder, int bookmarkId)
        {
            DocumentBuilder = builder;
            BookmarkId      = bookmarkId;
        }

        void IDisposable.Dispose()
        {
            DocumentBuilder.EndBookmarkRange(BookmarkId);
        }

        /// <summary>
        /// A collapsed range has a single position, which is its start run.
        /// </summary>
        int Generation.ICollapsedBookmarkRange.RunId => StartRunId;
    }
    #endregion
}
