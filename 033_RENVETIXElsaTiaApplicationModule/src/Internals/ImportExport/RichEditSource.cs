/*
 * Builds a document through a DocumentBuilder from the content of a rich text editor control, and
 * records how each piece of the new document relates to the runs of an earlier document mapping.
 * The constructor flattens the optional mapping into lists of RunMaping entries, one list per run.
 * It then passes a command sink to the control's SaveDocument. The sink records deferred commands
 * for paragraphs, list paragraphs, text runs, atomic runs and paragraph runs. Emit resets the
 * shared state and replays those commands in order; each command writes to the builder, then calls
 * back into the source to append ContentMapping entries and to register positions with a fresh
 * mappings provider. LastInsertionPoint carries across commands, so replay order decides where
 * added and deleted content is anchored.
 */
using System;
using System.Collections.Generic;
using DevExpress.Office.Utils;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Versioning;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;

/// <summary>
/// Emit may be called more than once; every call rebuilds ContentMappings and the mappings provider
/// from the same recorded commands.
/// </summary>
internal class RichEditSource : ISource
{
    /// <summary>
    /// Flattened mapping entries per run of the control, taken from the document mapping given to
    /// the constructor, in the order the run's mappings were visited. Runs without an entry give
    /// null on lookup, and the commands then map them as wholly added content. The lists are shared
    /// with the recorded commands, so an entry blanked by list item handling is seen by every
    /// command that holds the same list.
    /// </summary>
    private readonly Dictionary<TextRunBase, List<RunMaping>> RunMappings = new();
    /// <summary>
    /// Output of the last Emit; cleared at its start and filled in the order the commands run.
    /// </summary>
    private readonly List<ContentMapping> _ContentMappings = new();
    /// <summary>
    /// List item entries overwritten with default during the current Emit, kept with their list and
    /// index so that the next Emit can put them back before it replays.
    /// </summary>
    private readonly List<(IList<RunMaping> Mappings, int Index, RunMaping Mapping)> ConsumedListItems = new();
    private readonly RichEditExporterCommandSink CommandSink;
    /// <summary>
    /// Position in the earlier document just after the last piece that was matched, deleted or
    /// passed; added content and skipped content are anchored here. It is either a text offset
    /// within a run or a position relative to a run, told apart by IsText. Each Emit starts it at
    /// run 0 with an unknown relative position.
    /// </summary>
    private TextPosition LastInsertionPoint;

    /// <summary>
    /// Replaced by a new instance on each Emit; null until the first Emit.
    /// </summary>
    private RichEditMappingsProvider MappingsProvider;

    public IReadOnlyList<ContentMapping> ContentMappings => _ContentMappings;

    /// <summary>
    /// A new identifier per instance; the command sink reports this value as its document version
    /// id.
    /// </summary>
    public Guid TargetDocumentVersionId { get; set; }

    public RichEditSource(RichEditControl richEditControl, bool forAnalysis,
        RichEditDocument documentMapping = null)
    {
        Contract.RequiresNotNull(richEditControl, nameof(richEditControl));

        TargetDocumentVersionId = Guid.NewGuid();

        // Without a document mapping, RunMappings stays empty and every written run is mapped as
        // added content.
        if (documentMapping != null)
        {
            // Only the run callback is supplied; Dictionary.Add throws if the visitor reports the
            // same run twice.
            documentMapping.Accept(new DelegatingRichEditVisitor(null, null,
                run => { RunMappings.Add(run.Run, RunMaping.FromRun(run)); }, null));
        }

        CommandSink = new RichEditExporterCommandSink(this, forAnalysis);

        // The sink's Emit methods only record commands, so nothing reaches a DocumentBuilder until
        // Emit is called.
        richEditControl.SaveDocument(CommandSink);
    }


    private void CreateNewTextRunMapping(int newRunId, IReadOnlyList<RunMaping> mappings)
    {
        var newLength = 0;
        foreach (var mapping in mappings)
        {
            switch (mapping.Type)
            {
                case RunMaping.TypeEnum.Text:
                    _ContentMappings.Add(ContentMapping.MapMatchingTextContent(mapping.RunId, mapping.TextOffset,
                        newRunId, newLength,
                        mapping.Length));
                    newLength += mapping.Length;
                    // Moving the anchor to the end of the matched old piece makes a following New
                    // entry attach right after it.
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                // A text run cannot be backed by an atomic run of the earlier document.
                case RunMaping.TypeEnum.Atomic:
                    throw new InvalidOperationException();
                // Added content does not move LastInsertionPoint, so several added pieces in a row
                // share one anchor.
                case RunMaping.TypeEnum.New:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId, LastInsertionPoint.TextOffset,
                            newRunId,
                            newLength, mapping.Length)
                        : ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId,
                            LastInsertionPoint.RelativePosition,
                            newRunId,
                            newLength, mapping.Length));
                    newLength += mapping.Length;
                    break;
                case RunMaping.TypeEnum.DeletedText:
                    _ContentMappings.Add(ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                        mapping.Length,
                        newRunId, newLength));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                case RunMaping.TypeEnum.DeletedAtomic:
                    _ContentMappings.Add(ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                        newRunId,
                        newLength));
                    // After a deleted atomic run, the anchor becomes a position relative to that
                    // run instead of a text offset.
                    LastInsertionPoint = new TextPosition(mapping.RunId, RelativePosition.After);
                    break;
                // A list item entry still present in a plain text run is recorded like
                // DeletedText: deleted, anchored at newLength.
                case RunMaping.TypeEnum.ListItem:
                    _ContentMappings.Add(ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                        mapping.Length,
                        newRunId, newLength));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                // Reached only for a TypeEnum value not listed here.
                default:
                    throw new NotImplementedException();
                // Invalid is the type of default(RunMaping), the value left behind once a list
                // paragraph has consumed a list item entry, so such entries are passed over.
                case RunMaping.TypeEnum.Invalid:
                    break;
            }
        }

        // ignore case where newLength is shorter than new run content
        // this will be a currently unsupported feature where exporting ranges might lead to inconsistent document states
    }

    /// <summary>
    /// Used when the run command got a start position of zero or less, meaning the run counts as
    /// not written. Every earlier piece of the run is recorded as deleted, anchored at
    /// LastInsertionPoint, which then moves past that piece. New entries are skipped, because they
    /// have no earlier content to delete.
    /// </summary>
    private void CreateSkippedTextRunMapping(IReadOnlyList<RunMaping> mappings)
    {
        foreach (var mapping in mappings)
        {
            switch (mapping.Type)
            {
                case RunMaping.TypeEnum.Text:
                    // Text, DeletedText and ListItem entries are recorded identically here.
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                            mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset, mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                case RunMaping.TypeEnum.Atomic:
                    throw new InvalidOperationException();
                case RunMaping.TypeEnum.DeletedText:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                            mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset, mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                case RunMaping.TypeEnum.DeletedAtomic:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                            LastInsertionPoint.RunId,
                            LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                            LastInsertionPoint.RunId,
                            LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, RelativePosition.After);
                    break;
                case RunMaping.TypeEnum.ListItem:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                            mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset, mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                default:
                    throw new NotImplementedException();
                case RunMaping.TypeEnum.Invalid:
                    break;
                case RunMaping.TypeEnum.New:
                    break;
            }
        }
    }

    /// <summary>
    /// Maps a run that has no earlier entries as added content from offset 0 of the new run,
    /// anchored at LastInsertionPoint. A length of zero or less records nothing, and
    /// LastInsertionPoint is never moved.
    /// </summary>
    private void CreateAddedTextRunMapping(int newRunId, int textLength)
    {
        if (textLength <= 0)
        {
            return;
        }

        _ContentMappings.Add(LastInsertionPoint.IsText
            ? ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId, LastInsertionPoint.TextOffset,
                newRunId, 0, textLength)
            : ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition,
                newRunId, 0, textLength));
    }

    /// <summary>
    /// Atomic counterpart of CreateAddedTextRunMapping, with the same rule for zero or negative
    /// length.
    /// </summary>
    private void CreateAddedAtomicRunMapping(int newRunId, int length)
    {
        if (length <= 0)
        {
            return;
        }

        _ContentMappings.Add(LastInsertionPoint.IsText
            ? ContentMapping.MapAddedAtomicRun(LastInsertionPoint.RunId, LastInsertionPoint.TextOffset,
                newRunId, length)
            : ContentMapping.MapAddedAtomicRun(LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition,
                newRunId, length));
    }

    /// <summary>
    /// Maps an atomic run or paragraph run written at newRunId against its earlier entries. Deleted
    /// pieces are anchored relative to the new run: at Unknown until a matched or added atomic
    /// entry is seen, and at After from then on. So deletions listed before and after the atomic
    /// piece land on different sides. Example: DeletedText, Atomic, DeletedAtomic gives a deletion
    /// at Unknown, a match, then a deletion at After.
    /// </summary>
    private void CreateNewAtomicRunMapping(int newRunId, IReadOnlyList<RunMaping> mappings)
    {
        var newAtomicRunRelativePosition = RelativePosition.Unknown;
        foreach (var mapping in mappings)
        {
            switch (mapping.Type)
            {
                // NextParagraphRunCommand also ends up here, so a paragraph run whose entries
                // include Text throws as well.
                case RunMaping.TypeEnum.Text:
                    throw new InvalidOperationException();
                case RunMaping.TypeEnum.Atomic:

                    // since the runs are displayed after eachother a reordering not following the run order would create a totally ugly displayd structure
                    // we might use matching relative positions for 0-length first runs after atomic runs 
                    // -> setting here a free begin flag (only evaluates to true if relative position is unknown)
                    _ContentMappings.Add(ContentMapping.MapMatchingAtomicRun(mapping.RunId, newRunId, mapping.Length));
                    newAtomicRunRelativePosition = RelativePosition.After;
                    LastInsertionPoint = new TextPosition(mapping.RunId, RelativePosition.After);
                    break;
                // Unlike the Atomic case, LastInsertionPoint stays where it was.
                case RunMaping.TypeEnum.New:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapAddedAtomicRun(LastInsertionPoint.RunId, LastInsertionPoint.TextOffset,
                            newRunId, mapping.Length)
                        : ContentMapping.MapAddedAtomicRun(LastInsertionPoint.RunId,
                            LastInsertionPoint.RelativePosition, newRunId, mapping.Length));
                    newAtomicRunRelativePosition = RelativePosition.After;
                    break;
                case RunMaping.TypeEnum.DeletedText:
                    _ContentMappings.Add(ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                        mapping.Length,
                        newRunId, newAtomicRunRelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                case RunMaping.TypeEnum.DeletedAtomic:
                    _ContentMappings.Add(ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                        newRunId, newAtomicRunRelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, RelativePosition.After);
                    break;
                case RunMaping.TypeEnum.ListItem:
                    _ContentMappings.Add(ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                        mapping.Length,
                        newRunId, newAtomicRunRelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                default:
                    throw new NotImplementedException();
                case RunMaping.TypeEnum.Invalid:
                    break;
            }
        }
    }

    /// <summary>
    /// Skipped counterpart for atomic and paragraph runs. Atomic entries become deleted atomic
    /// runs, and other earlier content becomes deletions; each is anchored at LastInsertionPoint,
    /// which then moves past the piece. Text entries throw, as they do in
    /// CreateNewAtomicRunMapping.
    /// </summary>
    private void CreateSkippedAtomicRunMapping(IReadOnlyList<RunMaping> mappings)
    {
        foreach (var mapping in mappings)
        {
            switch (mapping.Type)
            {
                case RunMaping.TypeEnum.Text:
                    throw new InvalidOperationException();
                case RunMaping.TypeEnum.Atomic:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                            LastInsertionPoint.RunId,
                            LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                            LastInsertionPoint.RunId,
                            LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, RelativePosition.After);
                    break;
                case RunMaping.TypeEnum.DeletedText:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                            mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset, mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                case RunMaping.TypeEnum.DeletedAtomic:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                            LastInsertionPoint.RunId,
                            LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedAtomicRun(mapping.RunId, mapping.Length,
                            LastInsertionPoint.RunId,
                            LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, RelativePosition.After);
                    break;
                case RunMaping.TypeEnum.ListItem:
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset,
                            mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.TextOffset)
                        : ContentMapping.MapDeletedTextContent(mapping.RunId, mapping.TextOffset, mapping.Length,
                            LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                    break;
                default:
                    throw new NotImplementedException();
                case RunMaping.TypeEnum.Invalid:
                    break;
                case RunMaping.TypeEnum.New:
                    break;
            }
        }
    }

    /// <summary>
    /// Maps the list item text of a list paragraph written at newRunId, using only the first
    /// ListItem entry found across the paragraph's runs. The common prefix matches; a surplus of
    /// old text is deleted after it; a surplus of new text is added at LastInsertionPoint. Example:
    /// an old item of length 4 and new text of length 2 give a match of 2 and a deletion of 2 at
    /// offset+2. An old length 3 and new length 5 give a match of 3 and 2 added characters anchored
    /// at offset+3.
    /// </summary>
    private void CreateListItemRunMapping(int newRunId, int textLength, IList<RunMaping>[] paragraphRunMappings)
    {
        // 1. try to find list item already in the runs with offset 0 -> split into removed, unmatched should not happen but handle as added
        // 2. if not, handle as added 
        foreach (var mappings in paragraphRunMappings)
        {
            for (var i = 0; i < mappings.Count; i++)
            {
                var mapping = mappings[i];
                if (mapping.Type != RunMaping.TypeEnum.ListItem)
                {
                    continue;
                }

                var newTextPos = 0;
                // matchedText is zero when the new text is empty; then only a deletion of the
                // whole old item follows.
                var matchedText = Math.Min(mapping.Length, textLength);
                // import matching length
                if (matchedText > 0)
                {
                    _ContentMappings.Add(ContentMapping.MapMatchingTextContent(mapping.RunId, mapping.TextOffset,
                        newRunId, newTextPos, matchedText));
                    newTextPos += matchedText;
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + matchedText);
                }

                // At most one of deletedText and addedText is positive, and both are zero when the
                // lengths are equal.
                var deletedText = mapping.Length - textLength;
                if (deletedText > 0)
                {
                    _ContentMappings.Add(ContentMapping.MapDeletedTextContent(mapping.RunId,
                        mapping.TextOffset + matchedText, deletedText,
                        newRunId, newTextPos));
                    LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);
                }

                // The anchor used for the surplus is the end of the match, or the earlier anchor
                // when nothing matched.
                var addedText = textLength - mapping.Length;
                if (addedText > 0)
                {
                    _ContentMappings.Add(LastInsertionPoint.IsText
                        ? ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId, LastInsertionPoint.TextOffset,
                            newRunId,
                            newTextPos, addedText)
                        : ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId,
                            LastInsertionPoint.RelativePosition,
                            newRunId,
                            newTextPos, addedText));
                }

                // Blanking the entry leaves an Invalid entry in the list shared with the run
                // commands, so later text or atomic run commands skip it instead of mapping it a
                // second time; Emit restores it before the next replay.
                ConsumedListItems.Add((mappings, i, mapping));
                mappings[i] = default;
                return;
            }
        }

        // Reached when no run of the paragraph has a ListItem entry, including when none of the
        // runs had entries; the whole text is then added from offset 0, with no check on its
        // length.
        _ContentMappings.Add(LastInsertionPoint.IsText
            ? ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId, LastInsertionPoint.TextOffset, newRunId,
                0, textLength)
            : ContentMapping.MapAddedTextContent(LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition,
                newRunId, 0, textLength));
    }

    /// <summary>
    /// Used when the list paragraph counts as not written. The first ListItem entry found is
    /// recorded as deleted at LastInsertionPoint and consumed as in CreateListItemRunMapping; if
    /// there is none, nothing is recorded.
    /// </summary>
    private void CreateSkippedListItemRunMapping(IList<RunMaping>[] paragraphRunMappings)
    {
        foreach (var mappings in paragraphRunMappings)
        {
            for (var i = 0; i < mappings.Count; i++)
            {
                var mapping = mappings[i];
                if (mapping.Type != RunMaping.TypeEnum.ListItem)
                {
                    continue;
                }

                _ContentMappings.Add(LastInsertionPoint.IsText
                    ? ContentMapping.MapDeletedTextContent(mapping.RunId,
                        mapping.TextOffset, mapping.Length,
                        LastInsertionPoint.RunId, LastInsertionPoint.TextOffset)
                    : ContentMapping.MapDeletedTextContent(mapping.RunId,
                        mapping.TextOffset, mapping.Length,
                        LastInsertionPoint.RunId, LastInsertionPoint.RelativePosition));
                LastInsertionPoint = new TextPosition(mapping.RunId, mapping.TextOffset + mapping.Length);

                // remove processed mapping to prevent it from being applied twice (as the exporter cannot distinguish here)
                ConsumedListItems.Add((mappings, i, mapping));
                mappings[i] = default;
                return;
            }
        }
    }


    /// <summary>
    /// Replays the recorded commands into builder. Every call starts from the same state: a new
    /// mappings provider, the anchor at run 0 with an unknown relative position, no content
    /// mappings, and the list item entries blanked by the previous replay put back.
    /// </summary>
    public void Emit(DocumentBuilder builder)
    {
        MappingsProvider = new RichEditMappingsProvider();
        LastInsertionPoint = new TextPosition(0, RelativePosition.Unknown);
        _ContentMappings.Clear();
        // Restoring must come before the replay; otherwise entries blanked by the previous call
        // would read as Invalid and be neither matched nor deleted.
        foreach (var (consumedMappings, index, mapping) in ConsumedListItems)
        {
            consumedMappings[index] = mapping;
        }

        ConsumedListItems.Clear();
        CommandSink.Emit(this, builder);
    }

    /// <summary>
    /// Returns the provider filled by the last Emit, or null if Emit has not run yet.
    /// </summary>
    internal IRichEditMappingsProvider GetMappingsProvider()
    {
        return MappingsProvider;
    }

    /// <summary>
    /// Flattened form of one entry of a run's mapping: its kind, the earlier run id, the text
    /// offset within that run, and the length. RunId is -1 for New entries. TextOffset is -1 for
    /// Atomic, DeletedAtomic and New entries.
    /// </summary>
    private struct RunMaping
    {
        /// <summary>
        /// Each callback passes its argument to the FromMapping overload matching the callback's
        /// parameter type, so every mapping kind the visitor reports is converted, in the order of
        /// run.Mappings.
        /// </summary>
        public static List<RunMaping> FromRun(RichEditRun run)
        {
            List<RunMaping> result = new List<RunMaping>();

            var mappingVisitor = new DelegatingMappingVisitor(
                mapping => { result.Add(FromMapping(mapping)); },
                mapping => { result.Add(FromMapping(mapping)); },
                mapping => { result.Add(FromMapping(mapping)); },
                mapping => { result.Add(FromMapping(mapping)); },
                mapping => { result.Add(FromMapping(mapping)); },
                mapping => { result.Add(FromMapping(mapping)); });

            foreach (var mapping in run.Mappings)
            {
                mapping.Accept(mappingVisitor);
            }

            return result;
        }

        public static RunMaping FromMapping(TextRunMapping mapping)
        {
            return new RunMaping(TypeEnum.Text, mapping.RunId, mapping.ATextRunOffset, mapping.ATextLength);
        }

        public static RunMaping FromMapping(AtomicRunMapping mapping)
        {
            return new RunMaping(TypeEnum.Atomic, mapping.RunId, -1, mapping.ATextLength);
        }

        public static RunMaping FromMapping(UnmappedMapping mapping)
        {
            // New content has no earlier run, so its length is taken from the editor side.
            return new RunMaping(TypeEnum.New, -1, -1, mapping.RichEditLength);
        }

        public static RunMaping FromMapping(DeletedTextRunMapping mapping)
        {
            return new RunMaping(TypeEnum.DeletedText, mapping.RunId, mapping.ATextRunOffset, mapping.ATextLength);
        }

        public static RunMaping FromMapping(DeletedAtomicRunMapping mapping)
        {
            return new RunMaping(TypeEnum.DeletedAtomic, mapping.RunId, -1, mapping.ATextLength);
        }

        public static RunMaping FromMapping(ListItemRunMapping mapping)
        {
            return new RunMaping(TypeEnum.ListItem, mapping.RunId, mapping.ATextRunOffset, mapping.ATextLength);
        }

        private RunMaping(TypeEnum type, int runId, int textOffset, int length)
        {
            this = default;
            Type = type;
            RunId = runId;
            TextOffset = textOffset;
            Length = length;
        }

        public TypeEnum Type { get; }
        public int RunId { get; }
        public int TextOffset { get; }
        public int Length { get; }

        /// <summary>
        /// Invalid must remain the member with value 0, because default(RunMaping) stands for a
        /// consumed list item entry and has to read as Invalid.
        /// </summary>
        public enum TypeEnum
        {
            Invalid,
            Text,
            Atomic,
            New,
            DeletedText,
            DeletedAtomic,
            ListItem
        }

        public override string ToString()
        {
            return $"{Type} #{RunId} @{TextOffset} λ{Length}";
        }
    }

    /// <summary>
    /// Collects deferred commands while the control saves, and replays them in the same order
    /// against a builder on each Emit of the source.
    /// </summary>
    private class RichEditExporterCommandSink : IRichEditExporterCommandSink
    {
        private readonly List<Command> Commands = new List<Command>();
        private readonly RichEditSource Source;

        public bool ForAnalysis { get; }

        /// <summary>
        /// Read from the source on each access rather than copied at construction.
        /// </summary>
        Guid IRichEditExporterCommandSink.DocumentVersionId => Source.TargetDocumentVersionId;
        List<KeyValuePair<string, string>> IRichEditExporterCommandSink.DocumentMetaInformation => null;

        public RichEditExporterCommandSink(RichEditSource source, bool forAnalysis)
        {
            Source = source;
            ForAnalysis = forAnalysis;
        }

        public void EmitCommand(RichEditExporterCommand command)
        {
            Commands.Add(new SimpleCommand(command));
        }

        /// <summary>
        /// The paragraph argument is not kept; the command only writes to the builder and records
        /// no mappings.
        /// </summary>
        public void EmitParagraphCommand(Paragraph paragraph, RichEditExporterParagraphCommand command)
        {
            Commands.Add(new SimpleCommand(builder => command(builder)));
        }

        /// <summary>
        /// Gathers the mapping lists of every run of the paragraph, from FirstRunIndex to
        /// LastRunIndex inclusive; for example, runs 4 to 6 give three entries. A run without
        /// entries gets an empty array, so the list item methods can scan every slot without null
        /// checks. The lists are the same objects held in RunMappings, not copies.
        /// </summary>
        public void EmitListParagraphCommand(Paragraph paragraph, RichEditExporterListParagraphCommand command)
        {
            var trackedRunCount = paragraph.LastRunIndex - paragraph.FirstRunIndex + 1;
            var runMappings = new IList<RunMaping>[trackedRunCount];
            var i = paragraph.FirstRunIndex;
            for (var index = 0; index < trackedRunCount; index++, i++)
            {
                var run = paragraph.PieceTable.Runs[i];
                IList<RunMaping> mappings = Source.RunMappings.GetValueOrDefault(run);
                runMappings[index] = mappings ?? Array.Empty<RunMaping>();
            }

            Commands.Add(new ListParagraphRunCommand(command, runMappings, paragraph.Index));
        }

        /// <summary>
        /// The lookup may return null, and NextParagraphRunCommand then maps the paragraph run as
        /// wholly added.
        /// </summary>
        public void EmitNextParagraphCommand(ParagraphRun run, RichEditExporterNextParagraphCommand command)
        {
            var mappings = Source.RunMappings.GetValueOrDefault(run);
            Commands.Add(new NextParagraphRunCommand(command, mappings, run));
        }

        /// <summary>
        /// Entries are looked up at recording time; a null result means the run is mapped as added
        /// text.
        /// </summary>
        public void EmitTextRunCommand(TextRunBase run, RichEditExporterTextRunCommand command)
        {
            var mappings = Source.RunMappings.GetValueOrDefault(run);
            Commands.Add(new TextRunCommand(command, mappings, run));
        }

        public void EmitAtomicRunCommand(TextRunBase run, RichEditExporterAtomicRunCommand command)
        {
            var mappings = Source.RunMappings.GetValueOrDefault(run);
            Commands.Add(new AtomicRunCommand(command, mappings, run));
        }

        /// <summary>
        /// Commands run in recorded order, which is what lets LastInsertionPoint carry from one run
        /// to the next.
        /// </summary>
        public void Emit(RichEditSource source, DocumentBuilder builder)
        {
            foreach (var command in Commands)
            {
                command.Invoke(source, builder);
            }
        }

        /// <summary>
        /// Deferred action that runs against the source and a builder during Emit.
        /// </summary>
        private abstract class Command
        {
            public abstract void Invoke(RichEditSource source, DocumentBuilder builder);
        }

        /// <summary>
        /// Writes to the builder only; no content mappings or positions are produced.
        /// </summary>
        private class SimpleCommand : Command
        {
            private readonly RichEditExporterCommand Command;

            public SimpleCommand(RichEditExporterCommand command)
            {
                this.Command = command;
            }

            public override void Invoke(RichEditSource source, DocumentBuilder builder)
            {
                Command(builder);
            }
        }

        /// <summary>
        /// Holds the run's list from RunMappings, or null when the run had none.
        /// </summary>
        private abstract class RunCommand : Command
        {
            protected readonly List<RunMaping> Mappings;

            public RunCommand(List<RunMaping> mappings)
            {
                Mappings = mappings;
            }
        }

        private class TextRunCommand : RunCommand
        {
            private readonly RichEditExporterTextRunCommand Command;
            private readonly TextRunBase Run;
            /// <summary>
            /// Run length captured when the command was recorded.
            /// </summary>
            private readonly int RunLength;

            public TextRunCommand(RichEditExporterTextRunCommand command, List<RunMaping> mappings,
                TextRunBase run) : base(mappings)
            {
                Command = command;
                Run = run;
                RunLength = run.Length;
            }

            /// <summary>
            /// The builder returns the position where the run was written, plus its text. Illegal
            /// characters are removed before the length is used, so text.Length can be shorter than
            /// RunLength. A start position of zero or less counts as not written: earlier content
            /// becomes deletions and no position is registered.
            /// </summary>
            public override void Invoke(RichEditSource source, DocumentBuilder builder)
            {
                var (startPos, text) = Command(builder);
                text = DocumentBuilder.StripIllegalCharacters(text);
                if (startPos <= 0)
                {
                    if (Mappings != null)
                    {
                        source.CreateSkippedTextRunMapping(Mappings);
                    }

                    return;
                }

                if (Mappings != null)
                {
                    source.CreateNewTextRunMapping(startPos, Mappings);
                }
                else
                {
                    source.CreateAddedTextRunMapping(startPos, text.Length);
                }

                // Registers text.Length characters at startPos against the run's positions 0 to
                // RunLength - 1; the false flag is the only difference from the call in
                // AtomicRunCommand.
                source.MappingsProvider.MapRunPosition(startPos, text.Length, false, Run, 0, RunLength - 1);
            }
        }

        private class AtomicRunCommand : RunCommand
        {
            private readonly RichEditExporterAtomicRunCommand Command;
            private readonly TextRunBase Run;
            private readonly int RunLength;

            public AtomicRunCommand(RichEditExporterAtomicRunCommand command, List<RunMaping> mappings,
                TextRunBase run) : base(mappings)
            {
                Command = command;
                Run = run;
                RunLength = run.Length;
            }

            /// <summary>
            /// Same flow as TextRunCommand.Invoke, but it uses the atomic mapping methods and
            /// passes true to MapRunPosition.
            /// </summary>
            public override void Invoke(RichEditSource source, DocumentBuilder builder)
            {
                var (startPos, text) = Command(builder);
                text = DocumentBuilder.StripIllegalCharacters(text);
                if (startPos <= 0)
                {
                    if (Mappings != null)
                    {
                        source.CreateSkippedAtomicRunMapping(Mappings);
                    }

                    return;
                }

                if (Mappings != null)
                {
                    source.CreateNewAtomicRunMapping(startPos, Mappings);
                }
                else
                {
                    source.CreateAddedAtomicRunMapping(startPos, text.Length);
                }

                source.MappingsProvider.MapRunPosition(startPos, text.Length, true, Run, 0, RunLength - 1);
            }
        }

        private class NextParagraphRunCommand : RunCommand
        {
            private readonly RichEditExporterNextParagraphCommand Command;
            private readonly ParagraphRun ParagraphRun;
            private readonly int ParagraphRunLength;

            public NextParagraphRunCommand(RichEditExporterNextParagraphCommand command, List<RunMaping> mappings,
                ParagraphRun paragraphRun) : base(mappings)
            {
                Command = command;
                ParagraphRun = paragraphRun;
                ParagraphRunLength = paragraphRun.Length;
            }

            /// <summary>
            /// Content mappings go through the atomic methods, while positions are registered with
            /// MapParagraphRunPosition using the length captured at recording time.
            /// </summary>
            public override void Invoke(RichEditSource source, DocumentBuilder builder)
            {
                var (startPos, text) = Command(builder);
                text = DocumentBuilder.StripIllegalCharacters(text);
                if (startPos <= 0)
                {
                    if (Mappings != null)
                    {
                        source.CreateSkippedAtomicRunMapping(Mappings);
                    }

                    return;
                }

                if (Mappings != null)
                {
                    source.CreateNewAtomicRunMapping(startPos, Mappings);
                }
                else
                {
                    source.CreateAddedAtomicRunMapping(startPos, text.Length);
                }

                source.MappingsProvider.MapParagraphRunPosition(startPos, text.Length, ParagraphRun,
                    ParagraphRunLength);
            }
        }

        /// <summary>
        /// Not a RunCommand: it holds one mapping list per run of the paragraph instead of a single
        /// list, and identifies the paragraph by its index.
        /// </summary>
        private class ListParagraphRunCommand : Command
        {
            private readonly RichEditExporterListParagraphCommand Command;
            private readonly IList<RunMaping>[] ParagraphRunMappings;
            private ParagraphIndex ParagraphIndex;

            public ListParagraphRunCommand(RichEditExporterListParagraphCommand command,
                IList<RunMaping>[] paragraphRunMappings, ParagraphIndex paragraphIndex)
            {
                this.Command = command;
                this.ParagraphRunMappings = paragraphRunMappings;
                ParagraphIndex = paragraphIndex;
            }

            /// <summary>
            /// Unlike the run commands, both paths are taken even when no run had entries:
            /// CreateListItemRunMapping then adds the whole text, and the skipped path records
            /// nothing.
            /// </summary>
            public override void Invoke(RichEditSource source, DocumentBuilder builder)
            {
                var (startPos, text) = Command(builder);
                text = DocumentBuilder.StripIllegalCharacters(text);
                if (startPos <= 0)
                {
                    source.CreateSkippedListItemRunMapping(ParagraphRunMappings);
                    return;
                }

                source.CreateListItemRunMapping(startPos, text.Length, ParagraphRunMappings);
                // Registers the list text range against the paragraph index rather than against a
                // run.
                source.MappingsProvider.MapListTextPosition(startPos, text.Length, ParagraphIndex);
            }
        }
    }
}
