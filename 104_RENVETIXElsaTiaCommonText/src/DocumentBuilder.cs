using NLog;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Generation.BuilderStates;
using RENVETIX.ElsaTia.Common.Text.Reflection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// Builder for creating a ST4 document programmatically.
    /// </summary>
    public sealed class DocumentBuilder : IDisposable, IDocumentBuilderInternal
    {
        #region static

        private static readonly ILogger Log = LogManager.GetCurrentClassLogger();

        private const char WhiteSpaceLowerBoundary = ' ';

        #endregion static

        #region fields

        private State State;

        private readonly Dictionary<ParagraphStyle, int> ParagraphStyleMap = new Dictionary<ParagraphStyle, int>();

        private readonly Dictionary<TableStyle, int> TableStyleMap = new Dictionary<TableStyle, int>();

        private readonly Dictionary<TableCellStyle, int> TableCellStyleMap = new Dictionary<TableCellStyle, int>();

        private readonly Dictionary<CharacterStyle, int> CharacterStyleMap = new Dictionary<CharacterStyle, int>();

        private ParagraphStyle _DefaultParagraphStyle;

        private CharacterStyle LastCharacterStyle;

        private Hyperlink EnqueuedHyperlink;

        private Hyperlink OpenHyperlink;

        private readonly HashSet<int> UsedBookmarkRangesIds = new HashSet<int>();

        private readonly Dictionary<int, BookmarkRange> EnqueuedBookmarkRanges = new Dictionary<int, BookmarkRange>();

        private readonly Dictionary<int, BookmarkRange> OpenBookmarkRanges = new Dictionary<int, BookmarkRange>();

        // runIds are global
        private readonly HashSet<int> UsedRunIds = new HashSet<int>();

        private int LastRunId;

        private bool AskUpstreamContextForHighestRun;
        private int HighestRunId;

        #endregion fields

        #region construction

        /// <summary>
        /// Creates a <see cref="DocumentBuilder"/> with a destination.
        /// </summary>
        /// <param name="destination">The destination.</param>
        public DocumentBuilder(IDestination destination)
        {
            Contract.RequiresNotNull(destination, nameof(destination));

            Destination = destination;
            DefaultParagraphStyle = ParagraphStyle.Default;
            DefaultLanguage = null;

            State = new Initial(this);
        }

        /// <summary>
        /// Gets the destination.
        /// </summary>
        /// <value>The destination.</value>
        public IDestination Destination { get; }

        #endregion construction

        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by the this instance of the <see cref="DocumentBuilder"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            Contract.ParameterNotUsed(disposing);

            // Disposing ends the document unless it has already ended, so disposing twice does not
            // end it twice.
            if (!(State is Ended))
            {
                State = State.EndDocument();
            }
        }

        /// <summary>
        /// Gets or set the upstream context.
        /// </summary>
        /// <value>The upstream context.</value>
        public IUpstreamContext CurrentUpstreamContext { get; private set; }

        /// <summary>
        /// Sets the upstream context.
        /// </summary>
        /// <param name="upstreamContext">The upstream context.</param>
        public void SetUpstreamContext(IUpstreamContext upstreamContext)
        {
            CurrentUpstreamContext = upstreamContext;
            // Setting a new context, including null, decides whether the next generated run id
            // consults upstream.
            AskUpstreamContextForHighestRun = (upstreamContext != null);
            Destination.SetUpstreamContext(upstreamContext);
        }

        #endregion IDisposable Members

        #region Document

        /// <summary>
        /// Emits a document start tag.
        /// </summary>
        public void StartDocument()
        {
            StartDocument(Guid.Empty);
        }

        /// <summary>
        /// Emits a document start tag.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public void StartDocument(DocumentParameters parameters)
        {
            StartDocument(parameters.VersionId, parameters.MetaInformation);
        }

        /// <summary>
        /// Emits a document start tag.
        /// </summary>
        /// <param name="versionId">The version identifier.</param>
        /// <param name="metaInformation">The meta information.</param>
        public void StartDocument(Guid versionId, params KeyValuePair<string, string>[] metaInformation)
        {
            StartDocument(versionId, (IReadOnlyList<KeyValuePair<string, string>>)metaInformation);
        }

        /// <summary>
        /// Emits a document start tag.
        /// </summary>
        /// <param name="versionId">The version identifier.</param>
        /// <param name="metaInformation">The meta information.</param>
        public void StartDocument(Guid versionId, IReadOnlyList<KeyValuePair<string, string>> metaInformation)
        {
            Log.Trace(string.Empty);

            if (metaInformation == null)
            {
                metaInformation = new KeyValuePair<string, string>[0];
            }

            Contract.CollectionMayNotContainNullOrWhiteSpaces(metaInformation.Select(pair => pair.Key), nameof(metaInformation));
            // Keys are checked for null or whitespace before being trimmed. Null values become
            // empty strings, and a null list is treated as empty.
            State = State.StartDocument(versionId, metaInformation.Select(pair => new KeyValuePair<string, string>(pair.Key.Trim(), pair.Value ?? string.Empty)).ToArray());
        }

        /// <summary>
        /// Emits a document end tag.
        /// </summary>
        public void EndDocument()
        {
            Log.Trace(string.Empty);

            State = State.EndDocument();
        }

        #endregion Document

        #region Paragraphs

        /// <summary>
        /// Gets or sets the default paragraph style.
        /// </summary>
        /// <value>The default paragraph style.</value>
        public ParagraphStyle DefaultParagraphStyle
        {
            get { return _DefaultParagraphStyle; }
            set
            {
                Contract.RequiresNotNull(value, nameof(value));

                _DefaultParagraphStyle = value;
            }
        }

        /// <summary>
        /// Emits a paragraph start tag.
        /// </summary>
        /// <param name="style">The style.</param>
        public void StartParagraph(ParagraphStyle style)
        {
            Log.Trace(string.Empty);

            Contract.RequiresNotNull(style, nameof(style));

            State = State.StartParagraph(style);
        }

        /// <summary>
        /// Emits a paragraph start tag.
        /// </summary>
        /// <param name="previousParagraphCharacterStyle">The character style of the previous paragraph.</param>
        /// <param name="paragraphStyle">The style.</param>
        public void StartParagraph(CharacterStyle previousParagraphCharacterStyle, ParagraphStyle paragraphStyle)
        {
            Log.Trace(string.Empty + string.Format(
                " previousParagraphCharacterStyle: {0}",
                previousParagraphCharacterStyle));

            Contract.RequiresNotNull(previousParagraphCharacterStyle, nameof(previousParagraphCharacterStyle));

            // The style is recorded before the paragraph starts, so the parameterless
            // EmitNextParagraphRun reuses it when the paragraph is ended.
            LastCharacterStyle = previousParagraphCharacterStyle;
            StartParagraph(paragraphStyle);
        }

        /// <summary>
        /// Emits a paragraph start tag with its list item.
        /// </summary>
        /// <param name="style">The style of the paragraph.</param>
        /// <param name="listItem">The list paragraph.</param>
        /// <param name="listItemStyle">The text style of the list item.</param>
        /// <param name="listItemDirection">The direction of text of the list item.</param>
        /// <exception cref="System.ArgumentException">listItemStyle.</exception>
        public void StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, Direction? listItemDirection = null)
        {
            StartListParagraph(style, listItem, listItemStyle, DefaultLanguage, listItemDirection);
        }

        /// <summary>
        /// Emits a paragraph start tag with its list item.
        /// </summary>
        /// <param name="style">The style of the paragraph.</param>
        /// <param name="listItem">The list paragraph.</param>
        /// <param name="listItemStyle">The text style of the list item.</param>
        /// <param name="lang">The language.</param>
        /// <param name="listItemDirection">The direction of the list item text.</param>
        /// <exception cref="System.ArgumentException">listItemStyle.</exception>
        public void StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, string lang, Direction? listItemDirection = null)
        {
            int listItemTextRunId;
            StartListParagraph(style, listItem, listItemStyle, lang, out listItemTextRunId, listItemDirection);
        }

        /// <summary>
        /// Emits a paragraph start tag with its list item.
        /// </summary>
        /// <param name="style">The style of the paragraph.</param>
        /// <param name="listItem">The list paragraph.</param>
        /// <param name="listItemStyle">The text style of the list item.</param>
        /// <param name="listItemTextRunId">The run-id of the list item text.</param>
        /// <param name="listItemDirection">The direction of the list item text.</param>
        /// <exception cref="System.ArgumentException">listItemStyle.</exception>
        public void StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, out int listItemTextRunId, Direction? listItemDirection = null)
        {
            StartListParagraph(style, listItem, listItemStyle, DefaultLanguage, out listItemTextRunId, listItemDirection);
        }

        /// <summary>
        /// Emits a paragraph start tag with its list item.
        /// </summary>
        /// <param name="style">The style of the paragraph.</param>
        /// <param name="listItem">The list paragraph.</param>
        /// <param name="listItemStyle">The text style of the list item.</param>
        /// <param name="lang">The language.</param>
        /// <param name="listItemTextRunId">The run-id of the list item text.</param>
        /// <param name="listItemDirection">The direction of the list item text.</param>
        /// <exception cref="System.ArgumentException">listItemStyle.</exception>
        public void StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, string lang, out int listItemTextRunId, Direction? listItemDirection = null)
        {
            int runId = GetNextRunId();
            StartListParagraph(style, listItem, listItemStyle, runId, lang, listItemDirection);

            listItemTextRunId = runId;
        }

        /// <summary>
        /// Emits a paragraph start tag with its list item.
        /// </summary>
        /// <param name="style">The style of the paragraph.</param>
        /// <param name="listItem">The list paragraph.</param>
        /// <param name="listItemStyle">The text style of the list item.</param>
        /// <param name="listItemRunId">The run-id of the list item text.</param>
        /// <param name="lang">The language.</param>
        /// <param name="listItemDirection">The direction of the list item text.</param>
        /// <exception cref="System.ArgumentException">listItemStyle.</exception>
        public void StartListParagraph(ParagraphStyle style, ListItem listItem, CharacterStyle listItemStyle, int listItemRunId, string lang, Direction? listItemDirection = null)
        {
            Log.Trace(string.Empty);

            Contract.RequiresNotNull(style, nameof(style));
            Contract.RequiresNotNull(listItem, nameof(listItem));
            Contract.RequiresNotNull(listItemStyle, nameof(listItemStyle));
            // The run id is validated before the state changes, so an invalid id leaves the
            // builder in its previous state.
            RequireValidRunId(listItemRunId);

            var strippedText = StripIllegalCharacters(listItem.Text);
            // An explicit direction wins; otherwise the direction is inherited from the current
            // state.
            var isRightToLeft = listItemDirection.HasValue ? (listItemDirection == Direction.RightToLeft) : State.IsRightToLeft;
            State = State.StartListParagraph(style, listItem, listItemStyle, GetIetfLanguage(lang), strippedText, isRightToLeft, listItemRunId);
        }

        /// <summary>
        /// Emits a paragraph start tag with its list item.
        /// </summary>
        /// <param name="previousParagraphCharacterStyle">The character style of the previous paragraph.</param>
        /// <param name="paragraphStyle">The style.</param>
        /// <param name="listItem">The list paragraph.</param>
        /// <param name="listItemStyle">The text style of the list item.</param>
        /// <param name="lang">The language.</param>
        /// <param name="listItemDirection">The direction of the list item text.</param>
        /// <exception cref="System.ArgumentException">listItemStyle.</exception>
        public void StartListParagraph(CharacterStyle previousParagraphCharacterStyle, ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, string lang, Direction? listItemDirection = null)
        {
            Log.Trace(string.Empty);

            Contract.RequiresNotNull(previousParagraphCharacterStyle, nameof(previousParagraphCharacterStyle));

            LastCharacterStyle = previousParagraphCharacterStyle;
            int runId;
            StartListParagraph(paragraphStyle, listItem, listItemStyle, lang, out runId, listItemDirection);
        }

        /// <summary>
        /// Emits a paragraph start tag with its list item.
        /// </summary>
        /// <param name="previousParagraphCharacterStyle">The character style of the previous paragraph.</param>
        /// <param name="paragraphStyle">The style.</param>
        /// <param name="listItem">The list paragraph.</param>
        /// <param name="listItemStyle">The text style of the list item.</param>
        /// <param name="listItemRunId">The run-id of the list item text.</param>
        /// <param name="lang">The language.</param>
        /// <param name="listItemDirection">The direction of the list item text.</param>
        /// <exception cref="System.ArgumentException">listItemStyle.</exception>
        public void StartListParagraph(CharacterStyle previousParagraphCharacterStyle, ParagraphStyle paragraphStyle, ListItem listItem, CharacterStyle listItemStyle, int listItemRunId, string lang, Direction? listItemDirection = null)
        {
            Log.Trace(string.Empty);

            Contract.RequiresNotNull(previousParagraphCharacterStyle, nameof(previousParagraphCharacterStyle));

            LastCharacterStyle = previousParagraphCharacterStyle;
            StartListParagraph(paragraphStyle, listItem, listItemStyle, listItemRunId, lang, listItemDirection);
        }

        int IDocumentBuilderInternal.GetParagraphStyleId(ParagraphStyle paragraphStyle)
        {
            // Style ids are assigned 1, 2, 3 in order of first use, and each style is registered
            // with the destination exactly once, before its id is returned. The same scheme is
            // used for table, cell and character styles.
            return ParagraphStyleMap.GetOrAddValue(paragraphStyle, style =>
                {
                    int id = ParagraphStyleMap.Count + 1;
                    Destination.RegisterParagraphStyle(style, id);
                    return id;
                });
        }

        /// <summary>
        /// Emits the next paragraph run using the last character style of the current paragraph or <see cref="CharacterStyle.Default"/>.
        /// </summary>
        /// <returns>A run ID.</returns>
        /// <remarks>If <see cref="LastCharacterStyle"/> is <c>null</c> then style <see cref="CharacterStyle.Default"/> is used otherwise the style of the last paragraph run.</remarks>
        public int EmitNextParagraphRun()
        {
            return EmitNextParagraphRun(LastCharacterStyle ?? CharacterStyle.Default, DefaultLanguage);
        }

        /// <summary>
        /// Emits the next paragraph run.
        /// </summary>
        /// <param name="characterStyle">The character style which is used for the on-screen display.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>A run ID.</returns>
        public int EmitNextParagraphRun(CharacterStyle characterStyle, Direction? direction = null)
        {
            return EmitNextParagraphRun(characterStyle, DefaultLanguage, direction);
        }

        /// <summary>
        /// Emits the next paragraph run.
        /// </summary>
        /// <param name="characterStyle">The character style which is used for the on-screen display.</param>
        /// <param name="runId">The run-id.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>The emitted run ID</returns>
        public int EmitNextParagraphRun(CharacterStyle characterStyle, int runId, Direction? direction = null)
        {
            return EmitNextParagraphRun(characterStyle, runId, DefaultLanguage, direction);
        }

        /// <summary>
        /// Emits the next paragraph run.
        /// </summary>
        /// <param name="characterStyle">The character style which is used for the on-screen display.</param>
        /// <param name="lang">The language.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>A run ID.</returns>
        public int EmitNextParagraphRun(CharacterStyle characterStyle, string lang, Direction? direction = null)
        {
            return EmitNextParagraphRun(characterStyle, GetNextRunId(), lang, direction);
        }

        /// <summary>
        /// Emits the next paragraph run.
        /// </summary>
        /// <param name="characterStyle">The character style which is used for the on-screen display.</param>
        /// <param name="runId">The run-id.</param>
        /// <param name="lang">The language.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>The emitted run ID</returns>
        public int EmitNextParagraphRun(CharacterStyle characterStyle, int runId, string lang, Direction? direction = null)
        {
            Log.Trace("{0}", runId);

            Contract.RequiresNotNull(characterStyle, nameof(characterStyle));
            // Opens an implicit paragraph when none is active, then closes it with a run of the
            // given style, so each call ends the current paragraph.
            var paragraph = State.EnsureParagraphStarted();
            State = paragraph;
            State = paragraph.EndParagraph(characterStyle, runId, lang, direction.HasValue ? (direction == Direction.RightToLeft) : State.IsRightToLeft);
            return runId;
        }

        CharacterStyle IDocumentBuilderInternal.LastCharacterStyle { get { return LastCharacterStyle; } }

        void IDocumentBuilderInternal.EmitEmptyParagraph()
        {
            StartParagraph(DefaultParagraphStyle);
            EmitNextParagraphRun();
        }

        #endregion Paragraphs

        #region Tables

        /// <summary>
        /// Emits a table start tag.
        /// </summary>
        /// <param name="tableStyle">The style.</param>
        /// <param name="columns">The column definition.</param>
        public void StartTable(TableStyle tableStyle, params TableColumnDefinition[] columns)
        {
            StartTable(tableStyle, (IReadOnlyList<TableColumnDefinition>)columns);
        }

        /// <summary>
        /// Emits a table start tag.
        /// </summary>
        /// <param name="tableStyle">The style.</param>
        /// <param name="columns">The column definition.</param>
        public void StartTable(TableStyle tableStyle, IReadOnlyList<TableColumnDefinition> columns)
        {
            Log.Trace(string.Empty);

            Contract.RequiresNotNull(tableStyle, nameof(tableStyle));
            Contract.CollectionMustContainValues(columns, nameof(columns));
            Contract.CollectionMayNotContainNulls(columns, nameof(columns));

            State = State.StartTable(tableStyle, columns);
        }

        /// <summary>
        /// Emits a table row start tag.
        /// </summary>
        public void StartTableRow()
        {
            Log.Trace(string.Empty);

            State = State.StartTableRow();
        }

        /// <summary>
        /// Emits a table cell start tag.
        /// </summary>
        /// <param name="tableCellStyle">The style.</param>
        /// <param name="columnSpan">The column span. Default is one.</param>
        /// <param name="rowSpan">The row span. Default is one.</param>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// columnSpan
        /// or
        /// rowSpan
        /// </exception>
        public void StartTableCell(TableCellStyle tableCellStyle, int columnSpan = 1, int rowSpan = 1)
        {
            Log.Trace(string.Empty);

            Contract.RequiresNotNull(tableCellStyle, nameof(tableCellStyle));

            if (columnSpan <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(columnSpan));
            }

            if (rowSpan <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(rowSpan));
            }

            State = State.StartTableCell(tableCellStyle, columnSpan, rowSpan);
        }

        /// <summary>
        /// Emits a table end tag.
        /// </summary>
        public void EndTable()
        {
            Log.Trace(string.Empty);

            State = State.EndTable(false);
        }

        int IDocumentBuilderInternal.GetTableStyleId(TableStyle tableStyle)
        {
            return TableStyleMap.GetOrAddValue(tableStyle, style =>
                {
                    int id = TableStyleMap.Count + 1;
                    Destination.RegisterTableStyle(style, id);
                    return id;
                });
        }

        int IDocumentBuilderInternal.GetTableCellStyleId(TableCellStyle tableCellStyle)
        {
            return TableCellStyleMap.GetOrAddValue(tableCellStyle, style =>
            {
                int id = TableCellStyleMap.Count + 1;
                Destination.RegisterTableCellStyle(style, id);
                return id;
            });
        }

        #endregion Tables

        #region Language

        /// <summary>
        /// Gets or sets the builder global language.
        /// </summary>
        /// <value>The language.</value>
        /// <remarks>If this property is not set or is undetermined (e.g. as the string "und") it will be omitted from the output, so that the user settings will be applied.</remarks>
        public string DefaultLanguage { get; set; }

        #endregion Language

        #region Runs

        /// <summary>
        /// Emits a text run.
        /// </summary>
        /// <param name="characterStyle">The character style.</param>
        /// <param name="text">The text.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>The emitted run ID or -1 if the <paramref name="text"/> consists only of illegal characters.</returns>
        public int EmitTextRun(CharacterStyle characterStyle, string text, Direction? direction = null)
        {
            return EmitTextRun(characterStyle, text, DefaultLanguage, direction);
        }

        /// <summary>
        /// Emits a text run.
        /// </summary>
        /// <param name="characterStyle">The character style.</param>
        /// <param name="runId">The run-id.</param>
        /// <param name="text">The text.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>The emitted run ID or -1 if the <paramref name="text"/> consists only of illegal characters.</returns>
        public int EmitTextRun(CharacterStyle characterStyle, int runId, string text, Direction? direction = null)
        {
            return EmitTextRun(characterStyle, runId, text, DefaultLanguage, direction);
        }

        /// <summary>
        /// Emits a text run.
        /// </summary>
        /// <param name="characterStyle">The character style.</param>
        /// <param name="text">The text.</param>
        /// <param name="lang">The language.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>The emitted run ID or -1 if the <paramref name="text"/> consists only of illegal characters.</returns>
        public int EmitTextRun(CharacterStyle characterStyle, string text, string lang, Direction? direction = null)
        {
            return EmitTextRun(characterStyle, GetNextRunId(), text, lang, direction);
        }

        /// <summary>
        /// Emits a text run.
        /// </summary>
        /// <param name="characterStyle">The character style.</param>
        /// <param name="runId">The run id.</param>
        /// <param name="text">The text.</param>
        /// <param name="lang">The language.</param>
        /// <param name="direction">the direction of the text</param>
        /// <returns>The emitted run ID or -1 if the <paramref name="text"/> consists only of illegal characters.</returns>
        public int EmitTextRun(CharacterStyle characterStyle, int runId, string text, string lang, Direction? direction = null)
        {
            return UnsafeEmitTextRun(characterStyle, runId, StripIllegalCharacters(text), lang, direction);
        }

        /// <summary>
        /// Takes text that is already filtered; callers of this method must have stripped control
        /// characters themselves.
        /// </summary>
        internal int UnsafeEmitTextRun(CharacterStyle characterStyle, int runId, string text, string lang, Direction? direction = null)
        {
            Log.Trace("{0} '{1}'", runId, text);

            Contract.RequiresNotNull(characterStyle, nameof(characterStyle));
            int previousLastRunId = LastRunId;
            RequireValidRunId(runId);

            // Null or empty text, including text that became empty once StripIllegalCharacters
            // removed its control characters, emits nothing and returns -1. The run id has already
            // been consumed by RequireValidRunId at this point, but LastRunId is restored.
            if (string.IsNullOrEmpty(text))
            {
                LastRunId = previousLastRunId;
                return -1;
            }

            // The order matters: the paragraph must be started before styles are registered and
            // marks are opened, so that queued hyperlinks and bookmarks attach to this run inside
            // the paragraph.
            LastCharacterStyle = characterStyle;
            State = State.EnsureParagraphStarted();
            int characterStyleId = GetCharacterStyleId(characterStyle);
            bool isRightToLeft = direction.HasValue ? (direction == Direction.RightToLeft) : State.IsRightToLeft;
            StartEnqueuedMarks(runId);
            Destination.EmitTextRun(new ST4TextRun(runId, characterStyle, characterStyleId, GetIetfLanguage(lang), text, isRightToLeft));
            return runId;
        }

        /// <summary>
        /// Strips the illegal characters known at compiled time of .NET.
        /// </summary>
        /// <param name="text">The input text.</param>
        /// <returns>The filtered text.</returns>
        /// <remarks>The illegal characters get escaped according to ST4 rules.</remarks>
        public static string StripIllegalCharacters(string text)
        {
            if (text == null)
            {
                return null;
            }

            // Scans for the first control character (below space). Text that has none is returned
            // as the same instance, so the common case allocates nothing.
            for (int index = 0; index < text.Length; index++)
            {
                char c = text[index];

                if (c < WhiteSpaceLowerBoundary)
                {
                    var stringBuilder = new StringBuilder();

                    if (index > 0)
                    {
                        stringBuilder.Append(text.Substring(0, index));
                    }

                    // From the first control character onward, characters are copied one by one. A
                    // tab stays a tab, a line feed becomes a line separator, and any other control
                    // character is dropped. For example, "a\r\nb" becomes "a", line separator,
                    // "b": the CR is skipped because a LF follows it, and the LF then emits the
                    // separator.
                    for (int i = index; i < text.Length; i++)
                    {
                        c = text[i];

                        if (c < WhiteSpaceLowerBoundary)
                        {
                            if (c == Character.HorizontalTabulation)
                            {
                                stringBuilder.Append(Character.HorizontalTabulation);
                            }
                            else if (c == Character.LineFeed)
                            {
                                stringBuilder.Append(Character.LineSeparator);
                            }

                            // A carriage return yields a line separator only when it is not
                            // followed by a line feed, either because it is the last character or
                            // the next character is something else. A CR LF pair therefore
                            // produces exactly one separator, while a lone CR or a lone LF each
                            // produce one.
                            if ((c == Character.CarriageReturn) && ((i + 1 >= text.Length) || (text[i + 1] != Character.LineFeed)))
                            {
                                stringBuilder.Append(Character.LineSeparator);
                            }
                        }
                        else
                        {
                            stringBuilder.Append(c);
                        }
                    }

                    return stringBuilder.ToString();
                }
            }

            return text;
        }

        private int GetCharacterStyleId(CharacterStyle characterStyle)
        {
            return CharacterStyleMap.GetOrAddValue(characterStyle, style =>
                {
                    int id = CharacterStyleMap.Count + 1;
                    Destination.RegisterCharacterStyle(style, id);
                    return id;
                });
        }

        int IDocumentBuilderInternal.GetCharacterStyleId(CharacterStyle characterStyle)
        {
            return GetCharacterStyleId(characterStyle);
        }

        /// <summary>
        /// Returns null or empty input unchanged. Otherwise the code is trimmed and lower-cased.
        /// "und" becomes null, meaning the language is omitted, and "zxx" becomes an empty string,
        /// a distinct no-language value.
        /// </summary>
        internal static string GetIetfLanguage(string lang)
        {
            if (string.IsNullOrEmpty(lang))
            {
                return lang;
            }

            lang = lang.Trim().ToLower();

            if (lang == "und")
            {
                return null;
            }

            if (lang == "zxx")
            {
                return string.Empty;
            }

            return lang;
        }

        /// <summary>
        /// Emits an image.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="imageType">The image type.</param>
        /// <param name="imageData">The image data.</param>
        /// <returns>The emitted run ID.</returns>
        public int EmitImage(Twip width, Twip height, ImageType imageType, ImageData imageData)
        {
            Contract.RequiresNotNull(imageData, nameof(imageData));
            return EmitImageWorker(width, height, imageType, imageData, GetNextRunId());
        }

        /// <summary>
        /// Emits an image.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="imageType">The image type.</param>
        /// <param name="imageData">The image data.</param>
        /// <param name="runId">The run-id.</param>
        /// <returns>The emitted run ID.</returns>
        public int EmitImage(Twip width, Twip height, ImageType imageType, ImageData imageData, int runId)
        {
            Contract.RequiresNotNull(imageData, nameof(imageData));
            return EmitImageWorker(width, height, imageType, imageData, runId);
        }

        /// <summary>
        /// Emits an image.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="imageType">The image type.</param>
        /// <param name="imageDataFactory">Gets the factory to get the image data stream.</param>
        /// <returns>The emitted run ID.</returns>
        public int EmitImage(Twip width, Twip height, ImageType imageType, Func<System.IO.Stream> imageDataFactory)
        {
            Contract.RequiresNotNull(imageDataFactory, nameof(imageDataFactory));
            return EmitImage(width, height, imageType, ImageData.FromStream(imageDataFactory), GetNextRunId());
        }

        /// <summary>
        /// Emits an image.
        /// </summary>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="imageType">The image type.</param>
        /// <param name="imageDataFactory">Gets the factory to get the image data stream.</param>
        /// <param name="runId">The run-id.</param>
        /// <returns>The emitted run ID.</returns>
        public int EmitImage(Twip width, Twip height, ImageType imageType, Func<System.IO.Stream> imageDataFactory, int runId)
        {
            Contract.RequiresNotNull(imageDataFactory, nameof(imageDataFactory));
            return EmitImage(width, height, imageType, ImageData.FromStream(imageDataFactory), runId);
        }

        /// <summary>
        /// Emits an image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <returns>The emitted run ID.</returns>
        public int EmitImage(IImageRun image)
        {
            Contract.RequiresNotNull(image, nameof(image));
            return EmitImageWorker(image.Width, image.Height, image.ImageType, image.ImageData, GetNextRunId());
        }

        /// <summary>
        /// Emits an image.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="runId">The run-id.</param>
        /// <returns>The emitted run ID.</returns>
        public int EmitImage(IImageRun image, int runId)
        {
            Contract.RequiresNotNull(image, nameof(image));
            return EmitImageWorker(image.Width, image.Height, image.ImageType, image.ImageData, runId);
        }

        private int EmitImageWorker(Twip width, Twip height, ImageType imageType, ImageData imageData, int runId)
        {
            Log.Trace("{0}", runId);

            RequireValidRunId(runId);
            // Images must be at least one twip in each dimension, and the run id is consumed
            // before these checks run.
            if (width.Value < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(width));
            }

            if (height.Value < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(height));
            }

            State = State.EnsureParagraphStarted();
            StartEnqueuedMarks(runId);
            Destination.EmitImage(new EmbeddedImageRun(runId, width, height, imageType, imageData));
            return runId;
        }

        #endregion Runs

        #region Hyperlinks and book marks

        /// <summary>
        /// Starts a hyperlink range.
        /// </summary>
        /// <param name="href">The href.</param>
        /// <returns>An <see cref="IDisposable"/> object to end the hyperlink range. If the <paramref name="href"/> url was disallowed <c>null</c> is returned.</returns>
        public IDisposable StartHyperlink(string href)
        {
            Log.Trace("<{0}>", href);

            Contract.RequiresNotEmptyOrWhiteSpace(href, nameof(href));

            // An href rejected by HyperlinkUrl.IsSafe returns null rather than throwing, so
            // callers disposing the result with using must allow for null.
            if (!HyperlinkUrl.IsSafe(href))
            {
                return null;
            }

            // Only one hyperlink can be active at a time. Starting a new one ends any open link
            // and drops a queued one.
            EnsureHyperlinkEnded();
            return EnqueuedHyperlink = new Hyperlink(this, href);
        }

        /// <summary>
        /// Emits a hyperlink end tag.
        /// </summary>
        public bool EndHyperlink()
        {
            Log.Trace(string.Empty);

            // A hyperlink that is still queued had no run emitted, so it is discarded without any
            // output and false is returned.
            if (EnqueuedHyperlink != null)
            {
                // hyperlink contained no text
                EnqueuedHyperlink = null;
                return false;
            }

            if (OpenHyperlink == null)
            {
                // no hyperlink was opened
                return false;
            }

            // The hyperlink ends at the last validated run id that was written, which may belong
            // to a run emitted outside any paragraph the link started in.
            OpenHyperlink.EndRunId = LastRunId;
            Destination.EndHyperlink(OpenHyperlink);
            OpenHyperlink = null;
            return true;
        }

        private void EnsureHyperlinkEnded()
        {
            EnqueuedHyperlink = null;

            if (OpenHyperlink == null)
            {
                return;
            }

            EndHyperlink();
        }

        /// <summary>
        /// Starts a bookmark range.
        /// </summary>
        /// <param name="id">The range identifier.</param>
        /// <returns>An <see cref="IDisposable"/> object to end the bookmark range.</returns>
        public IDisposable StartBookmarkRange(int id)
        {
            Log.Trace("{0}", id);

            // Duplicate detection relies on the set's count not changing. Bookmark ids stay
            // reserved for the builder's lifetime, even after their range ends.
            int count = UsedBookmarkRangesIds.Count;
            UsedBookmarkRangesIds.Add(id);

            if (count == UsedBookmarkRangesIds.Count)
            {
                throw new ArgumentOutOfRangeException(nameof(id));
            }

            // StartRunId is set provisionally to the last run. StartEnqueuedMarks overwrites it
            // when the next run is emitted; if no run follows, the range is reported as collapsed
            // at this id.
            var bookmarkRange = new BookmarkRange(this, id)
            {
                StartRunId = LastRunId
            };

            EnqueuedBookmarkRanges.Add(id, bookmarkRange);
            return bookmarkRange;
        }

        /// <summary>
        /// Emits a bookmark range end tag.
        /// </summary>
        /// <param name="id">The range identifier.</param>
        public bool EndBookmarkRange(int id)
        {
            Log.Trace("{0}", id);

            BookmarkRange bookmarkRange = EnqueuedBookmarkRanges.GetValueOrDefault(id);

            // A range that ended while still queued had no runs inside it, so it is reported as a
            // collapsed bookmark at its provisional start run.
            if (bookmarkRange != null)
            {
                EnqueuedBookmarkRanges.Remove(id);
                Destination.CollapsedBookmarkRange(bookmarkRange);
                return true;
            }

            bookmarkRange = OpenBookmarkRanges.GetValueOrDefault(id);

            if (bookmarkRange == null)
            {
                return false;
            }

            OpenBookmarkRanges.Remove(id);
            bookmarkRange.EndRunId = LastRunId;
            Destination.EndBookmarkRange(bookmarkRange);
            return true;
        }

        #endregion Hyperlinks and book marks

        #region Services

        public IParagraph CurrentNormalParagraph { get { return GetState<InParagraph>(); } }

        public IListParagraph CurrentListParagraph { get { return GetState<InListParagraph>(); } }

        public IParagraph CurrentParagraph { get { return CurrentNormalParagraph ?? (IParagraph)CurrentListParagraph; } }

        public ITable CurrentTable { get { return GetState<ITable>(); } }

        public ITableRowEx CurrentTableRow { get { return GetState<ITableRowEx>(); } }

        public ITableCell CurrentTableCell { get { return GetState<ITableCell>(); } }
        public IHyperlinkStart CurrentHyperlink { get { return (IHyperlinkStart)EnqueuedHyperlink ?? OpenHyperlink; } }

        private TState GetState<TState>()
            where TState : class
        {
            // Walks from the innermost state outward, returning the nearest state of the requested
            // type, or null if none is found.
            for (State state = State; state != null; state = state.ParentState)
            {
                var result = state as TState;

                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        private int GetNextRunId()
        {
            // The upstream context is asked at most once after each SetUpstreamContext. Its
            // highest used id only raises HighestRunId, never lowers it, so generated ids keep
            // growing past both local and upstream ids.
            if (AskUpstreamContextForHighestRun)
            {
                var highestRunId = CurrentUpstreamContext?.GetService<IHighestUsedRunId>()?.GetHighestId();

                if (highestRunId.HasValue)
                {
                    HighestRunId = Math.Max(HighestRunId, highestRunId.Value);
                }

                AskUpstreamContextForHighestRun = false;
            }

            // Example: if HighestRunId is 7, or the upstream context reports 7, the next generated
            // id is 8. The id is only reserved here; it is registered in UsedRunIds when a run
            // validates it.
            HighestRunId++;
            return HighestRunId;
        }

        #endregion Services

        #region implicit members

        int IDocumentBuilderInternal.GetNextRunId()
        {
            return GetNextRunId();
        }

        /// <summary>
        /// Called with the id of the first run emitted after StartHyperlink or StartBookmarkRange.
        /// Pending marks start at that run, so a mark that never receives a run is never sent to
        /// the destination.
        /// </summary>
        private void StartEnqueuedMarks(int startRunId)
        {
            if (EnqueuedHyperlink != null)
            {
                OpenHyperlink = EnqueuedHyperlink;
                EnqueuedHyperlink = null;
                OpenHyperlink.StartRunId = startRunId;
                Destination.StartHyperlink(OpenHyperlink);
            }

            // Every queued bookmark opens on the same start run. The queue is cleared after the
            // loop and not inside it, because modifying a dictionary while enumerating it throws.
            foreach (BookmarkRange bookmarkRange in EnqueuedBookmarkRanges.Values)
            {
                OpenBookmarkRanges.Add(bookmarkRange.BookmarkId, bookmarkRange);
                bookmarkRange.StartRunId = startRunId;
                Destination.StartBookmarkRange(bookmarkRange);
            }

            EnqueuedBookmarkRanges.Clear();
        }

        void IDocumentBuilderInternal.StartEnqueuedMarks(int startRunId)
        {
            StartEnqueuedMarks(startRunId);
        }

        void IDocumentBuilderInternal.EnsureMarksEnded()
        {
            EnsureHyperlinkEnded();
            // Queued bookmarks are dropped without any collapsed-range output, unlike an explicit
            // EndBookmarkRange call.
            EnqueuedBookmarkRanges.Clear();

            // The keys are copied first because EndBookmarkRange removes entries from
            // OpenBookmarkRanges while this loop runs.
            foreach (int bookmarkId in OpenBookmarkRanges.Keys.ToArray())
            {
                EndBookmarkRange(bookmarkId);
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void RequireValidRunId(int runId)
        {
            // Run ids must lie in 1..int.MaxValue-1. Keeping the top value unused means
            // GetNextRunId's increment after a maximal id cannot wrap to a negative number without
            // this check rejecting it.
            if ((runId < 1) || (runId > int.MaxValue - 1))
            {
                throw new ArgumentOutOfRangeException(nameof(runId));
            }

            // Run ids are unique across the whole builder, whether the caller supplies them or
            // GetNextRunId generates them. A repeated id throws, and this is recorded before any
            // output, so a failing call leaves the id consumed.
            if (!UsedRunIds.Add(runId))
            {
                throw new ArgumentOutOfRangeException(nameof(runId), string.Format("Run-Id {0} has already been used", runId).NlsNeutral());
            }

            // LastRunId marks where hyperlinks and bookmarks end. HighestRunId is raised so that
            // generated ids never collide with a larger id the caller passed in explicitly.
            LastRunId = runId;
            HighestRunId = Math.Max(HighestRunId, runId);
        }

        void IDocumentBuilderInternal.RequireValidRunId(int runId)
        {
            RequireValidRunId(runId);
        }

        #endregion implicit members

        #region nested types

        private class ST4TextRun : ITextRun
        {
            public int RunId { get; private set; }

            public CharacterStyle CharacterStyle { get; private set; }

            public int CharacterStyleId { get; private set; }

            public string Language { get; private set; }

            public string Text { get; private set; }

            public bool IsRightToLeft { get; private set; }

            public ST4TextRun(int runId, CharacterStyle characterStyle, int characterStyleId, string lang, string text, bool isRightToLeft)
            {
                RunId = runId;
                CharacterStyle = characterStyle;
                CharacterStyleId = characterStyleId;
                Language = lang;
                Text = text;
                IsRightToLeft = isRightToLeft;
            }
        }

        private class EmbeddedImageRun : IImageRun
        {
            public int RunId { get; private set; }

            public Twip Width { get; private set; }

            public Twip Height { get; private set; }

            public ImageData ImageData { get; private set; }

            public ImageType ImageType { get; private set; }

            public EmbeddedImageRun(int runId, Twip width, Twip height, ImageType imageType, ImageData imageData)
            {
                RunId = runId;
                Width = width;
                Height = height;
                ImageType = imageType;
                ImageData = imageData;
            }
        }

        /// <summary>
        /// Defines all members which are required to get upstream services.
        /// </summary>
        public interface IHighestUsedRunId : IUpstreamService
        {
            int? GetHighestId();
        }

        private class Hyperlink : IHyperlinkEnd, IHyperlinkStart, IDisposable
        {
            #region fields

            private readonly DocumentBuilder DocumentBuilder;

            #endregion fields

            #region IHyperlink Members

            public int EndRunId { get; set; }

            public string Href { get; private set; }

            public int StartRunId { get; set; }

            #endregion IHyperlink Members

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                // Ends the link if it is currently open and discards it if it is still queued.
                // Disposing a link that already ended or was replaced by another has no effect.
                if ((DocumentBuilder.OpenHyperlink == this) || (DocumentBuilder.EnqueuedHyperlink == this))
                {
                    DocumentBuilder.EndHyperlink();
                }
            }

            #endregion IDisposable Members

            #region construction

            public Hyperlink(DocumentBuilder builder, string href)
            {
                DocumentBuilder = builder;
                Href = href;
            }

            #endregion construction
        }

        private class BookmarkRange : IBookmarkRangeEnd, IBookmarkRangeStart, IBookmarkRange, ICollapsedBookmarkRange, IDisposable
        {
            #region fields

            private readonly DocumentBuilder DocumentBuilder;

            #endregion fields

            #region IBookmarkRange Members

            public int EndRunId { get; set; }

            public int BookmarkId { get; private set; }

            public int StartRunId { get; set; }

            #endregion IBookmarkRange Members

            #region construction

            public BookmarkRange(DocumentBuilder builder, int bookmarkId)
            {
                DocumentBuilder = builder;
                BookmarkId = bookmarkId;
            }

            #endregion construction

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                DocumentBuilder.EndBookmarkRange(BookmarkId);
            }

            #endregion IDisposable Members

            #region ICollapsedBookmarkRange Members

            int ICollapsedBookmarkRange.RunId
            {
                get { return StartRunId; }
            }

            #endregion ICollapsedBookmarkRange Members
        }

        #endregion nested types
    }
}
