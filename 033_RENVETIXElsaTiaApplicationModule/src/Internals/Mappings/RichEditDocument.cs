/*
 * Keeps a mirror of a DevExpress rich-edit PieceTable as paragraphs, runs and per-run mappings,
 * and updates it as the editor reports structural edits. The constructor builds the mirror and
 * registers the object as an editing listener. Each listener callback then reshapes paragraphs,
 * runs and mappings under SyncLock and bumps Version. Run removals store undo commands under a
 * history id, and a later run insertion with the same id replays them; run splits reported inside
 * a multiple-split batch are queued until the batch ends. Queries translate between text positions
 * and rich-edit document positions by binary searching the lazily sorted run-mapping list or by
 * walking the paragraph, run and mapping tree.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings;

/// <summary>
/// The listener callbacks take SyncLock before touching the paragraph, run or mapping lists, so
/// queries that also lock see either the state before an edit or the state after it.
/// </summary>
internal sealed class RichEditDocument : IDocumentEditingListener, IRichEditDocumentDiagnostics
    {
        /// <summary>
        /// Creates one RichEditParagraph per piece-table paragraph, in order, so Paragraphs[i]
        /// mirrors pieceTable.Paragraphs[i]. The mappingsProvider is used only here; paragraphs
        /// created later by OnParagraphInserted are built without it.
        /// </summary>
        public RichEditDocument(PieceTable pieceTable, IRichEditMappingsProvider mappingsProvider)
        {
            // Both arguments must be non-null before any state is built.
            Contract.RequiresNotNull(pieceTable, nameof(pieceTable));
            Contract.RequiresNotNull(mappingsProvider, nameof(mappingsProvider));
            PieceTable = pieceTable;

            var paragraphs = new List<RichEditParagraph>();
            foreach (DevExpress.XtraRichEdit.Model.Paragraph? paragraph in pieceTable.Paragraphs)
            {
                paragraphs.Add(new RichEditParagraph(this, paragraph, mappingsProvider));
            }

            Paragraphs = paragraphs;

            var runMappings = new List<IRunMapping>();
            // Collects every IRunMapping reachable from the freshly built tree; other mapping
            // kinds the visitor meets are ignored. Accept holds SyncLock for the whole walk.
            Accept(
                new DelegatingRichEditVisitor(
                    onVisitMapping: mapping =>
                    {
                        if (mapping is IRunMapping mapping1)
                        {
                            runMappings.Add(mapping1);
                        }
                    }));
              
            // At this point RunMappings is in visit order, not sorted; the sort flag is left
            // false, so the first read through RunMappingsSorted sorts it.
            RunMappings = runMappings;

            // We don't need to do this here because we sort it anyway whenever we access it.
            // However, we do want to make sure that the list is sorted prior to allowing edits into
            // the document.
            InvalidateRunMappingsSort();

            ((pieceTable.DocumentModel as AtlasDocumentModel))?.AddDocumentEditingListener(this);
        }

        /// <summary>
        /// The editor's piece table that this mirror follows; callbacks for any other piece table
        /// are ignored.
        /// </summary>
        public PieceTable PieceTable { get; }

        /// <summary>
        /// Kept in the same order as pieceTable.Paragraphs. Callbacks insert and remove at the
        /// indexes the editor reports, so an editor ParagraphIndex can be used directly as a list
        /// index.
        /// </summary>
        private List<RichEditParagraph> Paragraphs { get; }

        /// <summary>
        /// Flat list of every IRunMapping across all runs. New entries are appended unsorted, so
        /// code that binary searches it must read it through RunMappingsSorted.
        /// </summary>
        private List<IRunMapping> RunMappings { get; }

        // All modifications to the Paragraphs, Runs, and Mappings must be governed by this lock
        // so that we can have a consistent document structure while handling text editing events 
        // and mapping requests.
        internal readonly object SyncLock = new();

        /// <summary>
        /// All modifications to the document sort order must be protected by the <see cref="SyncLock"/>.
        /// </summary>
        private List<IRunMapping> RunMappingsSorted
        {
            // Sorts lazily: callbacks that append to RunMappings only clear
            // RunMappingsSortIsValid, and the first read afterwards pays for one Sort. The same
            // list instance is returned, so RemoveAt or index assignment through this property
            // changes RunMappings itself.
            get
            {
                lock (SyncLock)
                {
                    if (!RunMappingsSortIsValid)
                        SortRunMappings();
                    return RunMappings;
                }
            }
        }

        /// <summary>
        /// False after any unsorted append to RunMappings and true right after SortRunMappings.
        /// Replacing an element with one that compares equal, as OnRunRemoved does, keeps the list
        /// sorted, so the flag stays true.
        /// </summary>
        private bool RunMappingsSortIsValid;

        /// <summary>
        /// This version has an invariant associated with it that is very important.  Every time you
        /// increment the version, the old version and all versions BEFORE it must either have NEVER
        /// BEEN VISIBLE to the program.
        ///
        /// This means that they must have never been handed out as public APIs or they'll cause bugs
        /// in third parties.  You can only increment the version or delta versions at state change points
        /// where the states are not exposed through APIs.  Otherwise, the caching performed by third
        /// parties will not work correctly.  Sample violation: Raising a EditingFinished event between
        /// changing this variable and changing the text so that the text change state is unobservable.
        /// </summary>
        public int Version { get; private set; }

        /// <summary>
        /// Maps an editor history notification id to the undo commands captured when a run was
        /// removed under that id. OnRunRemoved replaces any earlier list for the same id, and
        /// OnRunInserted reads it to rebuild the removed run's mappings on the reinserted run.
        /// </summary>
        private readonly Dictionary<int, List<MappingUndoCommand>> UndoInformation = new();

        /// <summary>
        /// Nesting depth of OnBeginMultipleRunSplit and OnEndMultipleRunSplit pairs; while it is
        /// above zero, OnRunSplit only queues into DeferredSplits.
        /// </summary>
        private int MultipleRunSplits;
        /// <summary>
        /// Splits in the order the editor reported them; they are replayed and cleared when the
        /// depth drops back to zero.
        /// </summary>
        private readonly List<SplitInfo> DeferredSplits = new();

        /// <summary>
        /// Snapshot of the arguments of one OnRunSplit call made during a multiple-split batch.
        /// </summary>
        private struct SplitInfo
        {
            public SplitInfo(int paragraphIndex, RunIndex runIndex, int splitOffset)
            {
                ParagraphIndex = paragraphIndex;
                RunIndex = runIndex;
                SplitOffset = splitOffset;
            }

            public int ParagraphIndex { get; }
            public RunIndex RunIndex { get; }
            public int SplitOffset { get; }

            public override string ToString()
            {
                return $"Split Para: #{ParagraphIndex} Run: #{RunIndex} SplitOffset: {SplitOffset}";
            }
        }

        /// <summary>
        /// Visits the document first, then each paragraph in order, and stops at the first false.
        /// Returns false if the document visit or any paragraph visit returned false, and true
        /// otherwise, including when there are no paragraphs.
        /// </summary>
        public bool Accept(RichEditVisitor visitor)
        {
            Contract.RequiresNotNull(visitor, nameof(visitor));

            lock (SyncLock)
            {
                // Returning false here skips the paragraphs entirely.
                bool result = visitor.Visit(this);
                if (!result)
                    return false;
                foreach (RichEditParagraph paragraph in Paragraphs)
                {
                    result = paragraph.Accept(visitor);
                    if (!result)
                        break;
                }
                return result;
            }
        }

        /// <summary>
        /// Mirrors a new paragraph at paragraphIndex and moves runs into it from a neighbour.
        /// runIndex is the editor's run index at the split point; subtracting a paragraph's
        /// FirstRunIndex turns it into a position within that paragraph's Runs list.
        /// </summary>
        void IDocumentEditingListener.OnParagraphInserted
        (
            PieceTable pieceTable,
            SectionIndex sectionIndex,
            ParagraphIndex paragraphIndex,
            RunIndex runIndex,
            TableCell cell,
            bool isParagraphMerged,
            ParagraphIndex actualParagraphIndex,
            int historyNotificationId
        )
        {
            // Notifications for any other piece table of the same document model are ignored;
            // every callback below starts with this check.
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnParagraphInserted Section: #{sectionIndex} Para #{paragraphIndex} Run: #{runIndex} IsMerged: {isParagraphMerged} Actual: #{actualParagraphIndex} HistoryId: {historyNotificationId}");
            // The version bump and all list changes happen under one lock, so a query never sees
            // the new version with the old structure.
            lock (SyncLock)
            {
                IncrementVersion();
                // Wraps the editor's paragraph at the same index; the runs this paragraph owns are
                // moved in below.
                RichEditParagraph paragraph = new(this, pieceTable.Paragraphs[paragraphIndex]);
                Paragraphs.Insert(paragraphIndex.ToInt(), paragraph);
                // Merged case: the new paragraph takes the tail of the paragraph to its left. For
                // example, with the left FirstRunIndex at 10, runIndex 13 and 6 runs on the left,
                // the runs at list positions 3, 4 and 5 move over and the left paragraph keeps 3.
                if (isParagraphMerged)
                {
                    int leftIndex = paragraphIndex.ToInt() - 1;
                    // When the new paragraph is first there is no left neighbour, and no runs are
                    // moved.
                    if (leftIndex >= 0)
                    {
                        RichEditParagraph leftParagraph = Paragraphs[leftIndex];
                        int splitIndex = runIndex - leftParagraph.Paragraph.FirstRunIndex;
                        for (int i = splitIndex; i < leftParagraph.Runs.Count; i++)
                        {
                            RichEditRun run = leftParagraph.Runs[i];
                            run.Reparent(paragraph);
                            paragraph.Runs.Add(run);
                        }
                        leftParagraph.Runs.RemoveRange(splitIndex, leftParagraph.Runs.Count - splitIndex);
                    }
                }
                else
                {
                    // Otherwise the new paragraph takes the head of the paragraph to its right.
                    // For example, if the new paragraph starts at run 20 and runIndex is 22, the
                    // first two runs of the right paragraph move over in order.
                    int rightIndex = paragraphIndex.ToInt() + 1;
                    if (rightIndex < Paragraphs.Count)
                    {
                        RichEditParagraph rightParagraph = Paragraphs[rightIndex];
                        int moveCount = runIndex - paragraph.Paragraph.FirstRunIndex;
                        for (int i = 0; i < moveCount; i++)
                        {
                            RichEditRun run = rightParagraph.Runs[i];
                            run.Reparent(paragraph);
                            paragraph.Runs.Add(run);
                        }
                        rightParagraph.Runs.RemoveRange(0, moveCount);
                    }
                }
                // Starts and run indexes are stale from the inserted paragraph onward after the
                // moves.
                InvalidateRunIndexes(paragraphIndex.ToInt());
            }
        }

        /// <summary>
        /// Removes paragraph paragraphIndex and appends all its runs, in order, to the paragraph
        /// before it; paragraphIndex must therefore be at least 1, because index - 1 is read.
        /// </summary>
        void IDocumentEditingListener.OnParagraphMerged(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnParagraphMerged Section: #{sectionIndex} Para #{paragraphIndex} Run: #{runIndex} HistoryId: {historyNotificationId}");
            lock (SyncLock)
            {
                IncrementVersion();
                int index = paragraphIndex.ToInt();
                RichEditParagraph paragraph0 = Paragraphs[index - 1];
                RichEditParagraph paragraph1 = Paragraphs[index];
                Paragraphs.RemoveAt(index);
                foreach (RichEditRun runs in paragraph1.Runs)
                {
                    runs.Reparent(paragraph0);
                    paragraph0.Runs.Add(runs);
                }
                // Empties the removed paragraph, so no run stays listed under two paragraphs.
                paragraph1.Runs.Clear();
            }
        }

        /// <summary>
        /// Hands the removed paragraph's runs to a neighbour before dropping it. When a following
        /// paragraph exists, the runs are put in front of its own and the list is cleared, so the
        /// preceding-paragraph branch then moves nothing. Only the last paragraph's runs go to the
        /// paragraph before it, and with no neighbour at all the runs are dropped with the
        /// paragraph.
        /// </summary>
        void IDocumentEditingListener.OnParagraphRemoved(PieceTable pieceTable, SectionIndex sectionIndex, ParagraphIndex paragraphIndex, RunIndex runIndex, int historyNotificationId)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnParagraphRemoved Section: #{sectionIndex} Para #{paragraphIndex} Run: #{runIndex} HistoryId: {historyNotificationId}");
            lock (SyncLock)
            {
                IncrementVersion();
                int index = paragraphIndex.ToInt();
                RichEditParagraph removedParagraph = Paragraphs[index];
                if (index + 1 < Paragraphs.Count) // There's a following paragraph
                {
                    RichEditParagraph followingParagraph = Paragraphs[index + 1];
                    foreach (RichEditRun runs in removedParagraph.Runs)
                    {
                        runs.Reparent(followingParagraph);
                    }
                    // InsertRange at 0 keeps the moved runs in order, ahead of the following
                    // paragraph's own runs.
                    followingParagraph.Runs.InsertRange(0, removedParagraph.Runs);
                    removedParagraph.Runs.Clear();
                }
                if (index > 0) // There's a preceding paragraph
                {
                    RichEditParagraph precedingParagraph = Paragraphs[index - 1];
                    foreach (RichEditRun runs in removedParagraph.Runs)
                    {
                        runs.Reparent(precedingParagraph);
                    }
                    precedingParagraph.Runs.AddRange(removedParagraph.Runs);
                    removedParagraph.Runs.Clear();
                }
                Paragraphs.RemoveAt(index);
            }
        }

        /// <summary>
        /// Mirrors a new run and gives it mappings. DeletedRunMapping placeholders that
        /// OnRunRemoved left under the same historyNotificationId are first removed from every run
        /// and from the sorted mapping list. The undo commands stored under that id then recreate
        /// mappings on the new run, and any length left over is covered by an UnmappedMapping.
        /// </summary>
        void IDocumentEditingListener.OnRunInserted(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex newRunIndex, int length, int historyNotificationId)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnRunInserted Para #{paragraphIndex} NewRun: #{newRunIndex} Len: {length} HistoryId: {historyNotificationId}");
            lock (SyncLock)
            {
                IncrementVersion();
                RichEditParagraph paragraph = Paragraphs[paragraphIndex.ToInt()];
                // The run's position inside its paragraph's Runs list.
                int index = newRunIndex - paragraph.Paragraph.FirstRunIndex;
                // Wraps the editor's run at newRunIndex, which the editor has already inserted.
                RichEditRun newRun = new(paragraph, pieceTable.Runs[newRunIndex]);
                paragraph.Runs.Insert(index, newRun);
                // We first remove all deletion mappings (one at a time) for the run we are about to insert.
                // Since multiple deletion mappings are possible, we track the offsets.
                foreach (var run in Paragraphs.SelectMany(p => p.Runs))
                {
                    // Walks each run's mappings backwards so that RemoveAt does not shift entries
                    // still to be checked.
                    for (int i = run.Mappings.Count - 1; i >= 0; i--)
                    {
                        if (run.Mappings[i] is DeletedRunMapping deletedRunMapping &&
                            deletedRunMapping.HistoryId == historyNotificationId)
                        {
                            run.Mappings.RemoveAt(i);
                            if (deletedRunMapping is IRunMapping deletedRunMapping1)
                            {
                                // The placeholder is found through the sorted list's own ordering
                                // and must still be present, because RemoveAt uses the index
                                // found. index is reused here only after the insert above has used
                                // it.
                                index = RunMappingsSorted.BinarySearch(deletedRunMapping1);
                                RunMappingsSorted.RemoveAt(index);
                            }
                        }
                    }
                }
                // With no commands stored for this id, an empty list is used and the whole new run
                // becomes one unmapped region.
                IReadOnlyList<MappingUndoCommand> undoInformation = (IReadOnlyList<MappingUndoCommand>?)UndoInformation.GetValueOrDefault(historyNotificationId) ?? Array.Empty<MappingUndoCommand>();
                // Mappings are laid end to end: each recreated mapping starts where the previous
                // one ended and reduces the length left. For example, with length 10 and commands
                // that recreate mappings of 4 and 3, the offsets are 0 and 4, followed by an
                // UnmappedMapping at offset 7 of length 3.
                int offset = 0;
                bool any = false;
                foreach (MappingUndoCommand undoItem in undoInformation)
                {
                    // A command may return null; it then adds nothing and uses up no length.
                    MappingBase? mapping2 = undoItem.RecreateMapping(newRun, offset, length.AtLeast(0));
                    if (mapping2 is not null)
                    {
                        newRun.Mappings.Add(mapping2);
                        length -= mapping2.RichEditLength;
                        offset += mapping2.RichEditLength;
                        if (mapping2 is IRunMapping runMapping)
                        {
                            // Appended unsorted; the sort flag is cleared after the loop when
                            // anything was added.
                            RunMappings.Add(runMapping);
                            any = true;
                        }
                    }
                }
                // Nothing is added when the commands used up the whole length or more.
                if (length > 0)
                {
                    newRun.Mappings.Add(new UnmappedMapping(newRun, offset, length));
                }

                if (any)
                {
                    InvalidateRunMappingsSort();
                }
                InvalidateRunIndexes(paragraphIndex.ToInt());
            }
        }

        /// <summary>
        /// Mirrors the editor joining the run after joinedRunIndex into it. The tail run's mappings
        /// are appended after the existing run's last mapping, and neighbouring mappings are then
        /// merged pairwise through JoinWith. splitOffset and tailRunLength are only logged.
        /// </summary>
        void IDocumentEditingListener.OnRunJoined(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex joinedRunIndex, int splitOffset, int tailRunLength)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnRunJoined Para #{paragraphIndex} NewRun: #{joinedRunIndex} SplitOffset: {splitOffset} TailLength: {tailRunLength}");
            lock (SyncLock)
            {
                IncrementVersion();
                RichEditParagraph paragraph = Paragraphs[paragraphIndex.ToInt()];
                int index = joinedRunIndex - paragraph.Paragraph.FirstRunIndex;
                RichEditRun existingRun = paragraph.Runs[index];
                RichEditRun tailRun = paragraph.Runs[index + 1];
                paragraph.Runs.RemoveAt(index + 1);
                // Requires the existing run to have at least one mapping. For example, if its last
                // mapping ends at offset 7, the tail mappings start at 8, then at 8 plus the first
                // tail mapping's length, and so on.
                int offset = existingRun.Mappings[existingRun.Mappings.Count - 1].RichEditRunEndOffset + 1;
                foreach (MappingBase mapping in tailRun.Mappings)
                {
                    mapping.Reparent(existingRun, offset);
                    existingRun.Mappings.Add(mapping);
                    offset += mapping.RichEditLength;
                }
                // The removed tail run keeps no mappings.
                tailRun.Mappings.Clear();
                // When JoinWith returns true, the later mapping leaves both the run and the sorted
                // list, and i-- retries the same slot, so chains of three or more mappings also
                // collapse.
                for (int i = 1; i < existingRun.Mappings.Count; i++)
                {
                    MappingBase prevMapping = existingRun.Mappings[i - 1];
                    MappingBase mapping = existingRun.Mappings[i];
                    if (prevMapping.JoinWith(mapping))
                    {
                        existingRun.Mappings.RemoveAt(i);
                        if (mapping is IRunMapping mapping1)
                        {
                            index = RunMappingsSorted.BinarySearch(mapping1);
                            RunMappingsSorted.RemoveAt(index);
                        }
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// The run grew by deltaRunLength characters at its end. They are covered by an
        /// UnmappedMapping that starts right after the last mapping, or folded into that mapping
        /// when JoinWith accepts it. For example, if the last mapping ends at 9 and delta is 3, the
        /// unmapped part covers offsets 10 to 12.
        /// </summary>
        void IDocumentEditingListener.OnRunMerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnRunMerged Para #{paragraphIndex} Run: #{runIndex} DeltaLen: {deltaRunLength}");
            lock (SyncLock)
            {
                IncrementVersion();
                RichEditParagraph paragraph = Paragraphs[paragraphIndex.ToInt()];
                int index = runIndex - paragraph.Paragraph.FirstRunIndex;
                RichEditRun run = paragraph.Runs[index];
                MappingBase lastMapping = run.Mappings[run.Mappings.Count - 1];
                UnmappedMapping unmapped = new(run, lastMapping.RichEditRunEndOffset + 1, deltaRunLength);
                if (!lastMapping.JoinWith(unmapped))
                    run.Mappings.Add(unmapped);
                InvalidateRunIndexes(paragraphIndex.ToInt());
            }
        }

        /// <summary>
        /// Drops the run from its paragraph but keeps its mappings in two forms. DeletedRunMapping
        /// placeholders are placed on a neighbouring run, and undo commands are stored under
        /// historyNotificationId for OnRunInserted to replay.
        /// </summary>
        void IDocumentEditingListener.OnRunRemoved(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int length, int historyNotificationId)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnRunRemoved Para #{paragraphIndex} Run: #{runIndex} Len: {length} HistoryId: {historyNotificationId}");
            lock (SyncLock)
            {
                IncrementVersion();
                RichEditParagraph paragraph = Paragraphs[paragraphIndex.ToInt()];
                int index = runIndex - paragraph.Paragraph.FirstRunIndex;
                RichEditRun existingRun = paragraph.Runs[index];
                paragraph.Runs.RemoveAt(index);
                // Looks for the nearest run before the removed one: index - 1 in the same
                // paragraph, or else the last run of the nearest earlier paragraph that has runs.
                // The placeholders then go at the end of that run.
                int paragraphIter = paragraphIndex.ToInt();
                int runIter = index - 1;
                bool atEndOfPara = true;
                while (runIter < 0)
                {
                    paragraphIter--;
                    if (paragraphIter < 0)
                        break;
                    runIter = Paragraphs[paragraphIter].Runs.Count - 1;
                }
                // No earlier run exists, so the second loop scans forward from paragraph 0 for the
                // first paragraph with runs. Its first run is used and the placeholders go at its
                // start. For example, removing the only run of paragraph 0 when paragraph 1 has
                // runs picks paragraph 1's first run.
                if (paragraphIter < 0)
                {
                    runIter = -1;
                }
                while (runIter < 0)
                {
                    paragraphIter++;
                    if (paragraphIter >= Paragraphs.Count)
                        break;
                    if (Paragraphs[paragraphIter].Runs.Count != 0)
                        runIter = 0;
                    atEndOfPara = false;
                }
                // Reached when no paragraph has any run left.
                if (runIter < 0)
                    throw new NotImplementedException();
                RichEditRun previousRun = Paragraphs[paragraphIter].Runs[runIter];
                int previousStart;
                // At a run's end, placeholders begin one past the previous run's last mapping end;
                // at a run's start they begin at offset 0.
                if (atEndOfPara)
                    previousStart = previousRun.Mappings[previousRun.Mappings.Count - 1].RichEditRunEndOffset + 1;
                else
                    previousStart = 0;
                // Any earlier command list for this id is replaced.
                List<MappingUndoCommand> commands = UndoInformation[historyNotificationId] = new List<MappingUndoCommand>();
                foreach (MappingBase mapping in existingRun.Mappings)
                {
                    MappingUndoCommand command = mapping.CreateUndoCommand();
                    commands.Add(command);
                    // Every mapping yields an undo command. Those that also yield a placeholder
                    // must be IRunMappings, because the cast below assumes it.
                    DeletedRunMapping? deletedRunMapping = mapping.CreateDeletedRunMapping(previousRun, previousStart, historyNotificationId);
                    if (deletedRunMapping is not null)
                    {
                        if (atEndOfPara)
                        {
                            previousRun.Mappings.Add(deletedRunMapping);
                        }
                        else
                        {
                            previousRun.Mappings.Insert(0, deletedRunMapping);
                        }
                        // The placeholder takes the removed mapping's slot in the sorted list
                        // instead of being appended, which keeps the list sorted without a resort.
                        // The check below requires that both compare equal.
                        index = RunMappingsSorted.BinarySearch((IRunMapping)mapping);
                        RunMappingsSorted[index] = deletedRunMapping;
                        if (deletedRunMapping.CompareTo((IRunMapping)mapping) != 0)
                        {
                            throw new Exception("Both mappings should compare to 0.".NlsNeutral());
                        }
                    }
                }
                // The removed run object keeps no mappings.
                existingRun.Mappings.Clear();
                InvalidateRunIndexes(paragraphIndex.ToInt());
            }
        }

        /// <summary>
        /// Mirrors the editor splitting a run at splitOffset into itself and a new run at runIndex
        /// + 1, and hands the mappings after the split to the new run. Inside a multiple-split
        /// batch the call is only recorded, and Version is not bumped.
        /// </summary>
        void IDocumentEditingListener.OnRunSplit(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int splitOffset)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnRunSplit Para #{paragraphIndex} Run: #{runIndex} SplitOffset: {splitOffset}");
            lock (SyncLock)
            {
                if (MultipleRunSplits > 0)
                {
                    DeferredSplits.Add(new SplitInfo(paragraphIndex.ToInt(), runIndex, splitOffset));
                    return;
                }
                IncrementVersion();
                RichEditParagraph paragraph = Paragraphs[paragraphIndex.ToInt()];
                int index = runIndex - paragraph.Paragraph.FirstRunIndex;
                RichEditRun existingRun = paragraph.Runs[index];
                // The editor has already created the right-hand run, so it is read at runIndex +
                // 1.
                RichEditRun newRun = new(paragraph, pieceTable.Runs[runIndex + 1]);
                paragraph.Runs.Insert(index + 1, newRun);
                if (SplitRunMappings(existingRun, newRun, splitOffset))
                {
                    InvalidateRunMappingsSort();
                }
            }
        }

        /// <summary>
        /// Finds the first entry of type Mapping whose end offset reaches splitOffset and calls
        /// Split on it with newRun. The returned mapping's length becomes the starting offset for
        /// the entries moved after it. When Split returns no Mapping, i is not advanced, so the
        /// found mapping itself moves to newRun at offset 0. Returns true if an IRunMapping was
        /// appended to RunMappings, and the caller must then invalidate the sort. If no entry
        /// qualifies, nothing moves.
        /// </summary>
        private bool SplitRunMappings(RichEditRun existingRun, RichEditRun newRun, int splitOffset)
        {
            bool any = false;
            for (int i = 0; i < existingRun.Mappings.Count; i++)
            {
                if (existingRun.Mappings[i] is Mapping existingMapping && existingMapping.RichEditRunEndOffset >= splitOffset)
                {
                    int offset = 0;
                    if (existingMapping.Split(newRun, splitOffset) is Mapping addMapping)
                    {
                        offset += addMapping.RichEditLength;
                        // Skips the mapping that was split, so it stays in existingRun; the loop
                        // below moves the entries after it.
                        i++;
                        if (addMapping is IRunMapping runMapping)
                        {
                            RunMappings.Add(runMapping);
                            any = true;
                        }
                    }
                    // RemoveAt(i) shifts the next entry into slot i, so i stays fixed until the
                    // list ends there. For example, if the split-off part has length 5, the moved
                    // entries are reparented at 5, then at 5 plus each length.
                    while (i < existingRun.Mappings.Count)
                    {
                        MappingBase mapping = existingRun.Mappings[i];
                        existingRun.Mappings.RemoveAt(i);
                        newRun.Mappings.Add(mapping);
                        mapping.Reparent(newRun, offset);
                        offset += mapping.RichEditLength;
                    }
                    // Only the first qualifying mapping is split.
                    break;
                }
            }
            return any;
        }

        /// <summary>
        /// Reverses a merge by trimming deltaRunLength characters from the run's end. Only
        /// UnmappedMapping entries may be trimmed; a different entry at the tail throws, and so
        /// does running out of mappings. A trailing unmapped entry that lies wholly inside the
        /// trimmed part is removed; otherwise it is split at splitOffset and the loop runs again.
        /// </summary>
        void IDocumentEditingListener.OnRunUnmerged(PieceTable pieceTable, ParagraphIndex paragraphIndex, RunIndex runIndex, int deltaRunLength)
        {
            if (!ReferenceEquals(pieceTable, PieceTable))
                return;
            LogDocumentModelModification($"OnRunUnmerged Para #{paragraphIndex} Run: #{runIndex} DeltaLen: {deltaRunLength}");
            lock (SyncLock)
            {
                IncrementVersion();
                RichEditParagraph paragraph = Paragraphs[paragraphIndex.ToInt()];
                int index = runIndex - paragraph.Paragraph.FirstRunIndex;
                RichEditRun run = paragraph.Runs[index];
                int deltaInt = deltaRunLength;
                while (deltaInt > 0)
                {
                    if (run.Mappings.Count == 0)
                        throw new InvalidOperationException();
                    if (run.Mappings[run.Mappings.Count - 1] is not UnmappedMapping unmapped)
                        throw new InvalidOperationException();
                    // For example, if the unmapped entry covers 5 to 14 and delta is 3,
                    // splitOffset is 12 and the entry is split. With delta 10 or more, splitOffset
                    // is at most 5, so the whole entry goes and delta drops by 10.
                    int splitOffset = (unmapped.RichEditRunEndOffset - deltaInt) + 1;
                    if (splitOffset <= unmapped.RichEditRunStartOffset)
                    {
                        run.Mappings.RemoveAt(run.Mappings.Count - 1);
                        deltaInt -= unmapped.RichEditLength;
                    }
                    else
                    {
                        // The next pass reads the run's last entry again, so the loop progresses
                        // only if Split leaves the part from splitOffset as that last entry.
                        unmapped.Split(run, splitOffset);
                    }
                }

                InvalidateRunIndexes(paragraphIndex.ToInt());
            }
        }

        /// <summary>
        /// Calls may nest; each one deepens the batch by one level.
        /// </summary>
        void IDocumentEditingListener.OnBeginMultipleRunSplit(PieceTable pieceTable)
        {
            LogDocumentModelModification("OnBeginMultipleRunSplit");
            lock (SyncLock)
            {
                MultipleRunSplits++;
            }
        }

        /// <summary>
        /// Replays the queued splits once the outermost batch ends, in the order they were
        /// reported, so every editor run they refer to already exists.
        /// </summary>
        void IDocumentEditingListener.OnEndMultipleRunSplit(PieceTable pieceTable)
        {
            LogDocumentModelModification("OnEndMultipleRunSplit");
            lock (SyncLock)
            {
                MultipleRunSplits--;
                if (MultipleRunSplits <= 0)
                {
                    // Now that all the runs have been properly split, go ahead and perform the deferred mapping split.
                    bool any = false;
                    // Replay state: lastAddedNewRun is the paragraph taken from the first queued
                    // split and reused for all later ones, lastExistingRun is the run to split
                    // next, and previousRun is that run's editor run index.
                    bool firstTime = true;
                    RunIndex previousRun = RunIndex.Zero;
                    int index = 0;
                    RunIndex splitRun = RunIndex.Zero;
                    RichEditParagraph? lastAddedNewRun = null;
                    RichEditRun? lastExistingRun = null;
                    foreach (SplitInfo info in DeferredSplits)
                    {
                        if (firstTime)
                        {
                            // We don't know the index anchor, so initialize from the current split.
                            firstTime = false;
                            lastAddedNewRun = Paragraphs[info.ParagraphIndex];
                            index = info.RunIndex - lastAddedNewRun.Paragraph.FirstRunIndex;
                            previousRun = splitRun = info.RunIndex;
                            lastExistingRun = lastAddedNewRun.Runs[index];
                        }
                        else if (splitRun != info.RunIndex)
                        {
                            // A different run is split, so recalculate the run index.
                            index = info.RunIndex - lastAddedNewRun.Paragraph.FirstRunIndex;
                            previousRun = splitRun = info.RunIndex;
                            lastExistingRun = lastAddedNewRun.Runs[index];
                        }
                        else
                        {
                            // A repeated split of the same run index is applied to the run just
                            // created, one position further right. For example, with FirstRunIndex
                            // 2 and two splits of run 5, the first wraps editor run 6 at list slot
                            // 4, and the second splits that run and wraps editor run 7 at slot 5.
                            previousRun++;
                            index++;
                        }

                        // The new run wraps the editor run right after the one being split,
                        // matching what OnRunSplit does.
                        RichEditRun newRun = new(lastAddedNewRun, pieceTable.Runs[previousRun + 1]);
                        lastAddedNewRun.Runs.Insert(index + 1, newRun);
                        any |= SplitRunMappings(lastExistingRun, newRun, info.SplitOffset);
                        lastExistingRun = newRun;
                    }
                    if (any)
                    {
                        InvalidateRunMappingsSort();
                    }
                    // Forces the depth to zero, even when End was called more often than Begin.
                    MultipleRunSplits = 0;
                    DeferredSplits.Clear();
                }
            }
        }

        /// <summary>
        /// Has an empty body, so the messages the callbacks build are discarded.
        /// </summary>
        private void LogDocumentModelModification(string message)
        {
        }

        /// <summary>
        /// Translates a text position into a rich-edit document position. direction defaults to
        /// Source and may be changed by the matched mapping. RunId 0 at the start of an atomic run
        /// maps to 0, and at the end maps to one past the last run of the last paragraph, or null
        /// when there is none. Any other position is binary searched in the sorted run mappings
        /// with CompareToTextPosition, and no match returns null.
        /// </summary>
        public int? GetPosition(TextPosition textPosition, out Direction direction)
        {
            lock (SyncLock)
            {
                direction = Direction.Source;
                if (textPosition.RunId == 0)
                {
                    if (textPosition.IsAtAtomicRunStart)
                        return 0;
                    if (textPosition.IsAtAtomicRunEnd)
                        return Paragraphs.LastOrDefault()?.Runs.LastOrDefault()?.End + 1;
                }

                // Reading RunMappingsSorted sorts first if needed, so the search never runs on an
                // unsorted list.
                int index = RunMappingsSorted.BinarySearchIndex(mapping => mapping.CompareToTextPosition(textPosition));
                if (index < 0)
                    return null;
                return RunMappingsSorted[index].GetRichEditDocumentPosition(textPosition, out direction);
            }
        }

        /// <summary>
        /// Keeps the range's offsets and adds a direction for each end, Target when its run is
        /// right-to-left. The end is looked up at End - 1, the last position inside the range, and
        /// an empty range reuses that lookup for its start. For example, Start 10 and End 15 are
        /// decided by positions 10 and 14, while Start = End = 10 is decided by position 9 at both
        /// ends.
        /// </summary>
        public DocumentPositionRange GetDocumentPositionRange(DocumentRange documentRange)
        {
            lock (SyncLock)
            {
                var exclusiveEndRef = GetMappingReference(documentRange.End.ToInt() - 1).Item1;
                var inclusiveStartRef = documentRange.Length == 0 ? exclusiveEndRef : GetMappingReference(documentRange.Start.ToInt()).Item1;
                return new DocumentPositionRange(documentRange.Start.ToInt(), documentRange.End.ToInt(), inclusiveStartRef.Direction, exclusiveEndRef.Direction);
            }
        }

        /// <summary>
        /// Converts a document range to a text range through the mappings at its start and at End -
        /// 1, and returns null when either end has no text position. With
        /// expandLocationsInUnmappedRegions, an end with no position takes the start of the next
        /// mapping that has one, or failing that the end of an earlier one. A start looks backward
        /// first and then forward, so the range widens outward around unmapped text.
        /// </summary>
        internal TextRange? GetTextLocation(DocumentRange documentRange, bool expandLocationsInUnmappedRegions)
        {
            var (exclusiveEndRef, exclusiveEndOffset) = GetMappingReference(documentRange.End.ToInt() - 1);
            if (!exclusiveEndRef.IsValid)
                return null;
            // The clamped position returned by GetMappingReference is the offset converted here.
            TextPosition? exclusiveEndPos = exclusiveEndRef.Mapping.GetTextPosition(Located.RunEnd, exclusiveEndOffset);
            if (expandLocationsInUnmappedRegions && exclusiveEndPos is null)
            {
                var r = exclusiveEndRef.GetNext();
                while (r.IsValid)
                {
                    // The position passed is absolute: the mapping's offset in its run plus the
                    // run's document start.
                    exclusiveEndPos = r.Mapping.GetTextPosition(Located.RunStart, r.Mapping.RichEditRunStartOffset + r.Run.Start);
                    if (exclusiveEndPos is not null)
                        break;
                    r = r.GetNext();
                }
                if (exclusiveEndPos is null)
                {
                    r = exclusiveEndRef.GetPrevious();
                    while (r.IsValid)
                    {
                        exclusiveEndPos = r.Mapping.GetTextPosition(Located.RunEnd, r.Mapping.RichEditRunEndOffset + r.Run.Start);
                        if (exclusiveEndPos is not null)
                            break;
                        r = r.GetPrevious();
                    }
                }
            }
            if (exclusiveEndPos is null)
                return null;
            TextPosition? startPos = null;
            // An empty range collapses onto the end's position, as in GetDocumentPositionRange.
            if (documentRange.Length == 0)
            {
                startPos = exclusiveEndPos;
            }
            else
            {
                // The start is looked up at Start itself, because the start offset is inclusive.
                var (inclusiveStartRef, inclusiveStartOffset) = GetMappingReference(documentRange.Start.ToInt());
                startPos = inclusiveStartRef.IsValid ? inclusiveStartRef.Mapping.GetTextPosition(Located.RunStart, inclusiveStartOffset) : null;
                if (expandLocationsInUnmappedRegions && startPos is null)
                {
                    var r = inclusiveStartRef.GetPrevious();
                    while (r.IsValid)
                    {
                        startPos = r.Mapping.GetTextPosition(Located.RunEnd, r.Mapping.RichEditRunEndOffset + r.Run.Start);
                        if (startPos is not null)
                            break;
                        r = r.GetPrevious();
                    }
                    if (startPos is null)
                    {
                        r = inclusiveStartRef.GetNext();
                        while (r.IsValid)
                        {
                            startPos = r.Mapping.GetTextPosition(Located.RunStart, r.Mapping.RichEditRunStartOffset + r.Run.Start);
                            if (startPos is not null)
                                break;
                            r = r.GetNext();
                        }
                    }
                }
                if (startPos is null)
                    return null;
            }
            return new TextRange(startPos.Value, exclusiveEndPos.Value);
        }

        /// <summary>
        /// Addresses one mapping by paragraph, run and mapping index within a document. Paragraph,
        /// Run and Mapping read the document's lists each time they are used, so a reference
        /// describes whatever sits at those indexes when it is read.
        /// </summary>
        private readonly struct MappingReference : IEquatable<MappingReference>, IComparable<MappingReference>
        {
            /// <summary>
            /// The default value has no document and so reports IsValid as false.
            /// </summary>
            public static readonly MappingReference Invalid = new();

            public readonly RichEditDocument? Document;
            public readonly int ParagraphIndex;
            public readonly int RunIndex;
            public readonly int MappingIndex;

            public bool IsValid => Document is not null;

            public RichEditParagraph Paragraph => Document!.Paragraphs[ParagraphIndex];
            public RichEditRun Run => Paragraph.Runs[RunIndex];
            public Mapping Mapping => (Mapping)Run.Mappings[MappingIndex];
            /// <summary>
            /// Invalid references report Source.
            /// </summary>
            public Direction Direction => IsValid
                ? Run.Run.RightToLeft ? Direction.Target : Direction.Source
                : Direction.Source;

            public MappingReference(RichEditDocument document, int paragraphIndex, int runIndex, int mappingIndex)
            {
                Document = document;
                ParagraphIndex = paragraphIndex;
                RunIndex = runIndex;
                MappingIndex = mappingIndex;
            }

            public override int GetHashCode()
            {
                // XOR of the indexes, so references whose indexes are a permutation of each other
                // share a hash; Equals still tells them apart.
                return (Document?.GetHashCode() ?? default) ^ ParagraphIndex ^ RunIndex ^ MappingIndex;
            }

            public bool Equals(MappingReference other)
            {
                return ReferenceEquals(Document, other.Document) && ParagraphIndex == other.ParagraphIndex && RunIndex == other.RunIndex &&
                    MappingIndex == other.MappingIndex;
            }

            public override bool Equals(object? obj)
            {
                if (obj is not MappingReference other)
                    return false;
                return Equals(other);
            }

            public static bool operator ==(MappingReference left, MappingReference right) => left.Equals(right);
            public static bool operator !=(MappingReference left, MappingReference right) => !left.Equals(right);

            /// <summary>
            /// Orders by paragraph, then run, then mapping index, which is document order. Throws
            /// when the two references belong to different documents, including one valid reference
            /// compared with Invalid.
            /// </summary>
            public int CompareTo(MappingReference other)
            {
                if (!ReferenceEquals(Document, other.Document))
                    throw new InvalidOperationException();
                int ret = ParagraphIndex.CompareTo(other.ParagraphIndex);
                if (ret != 0)
                    return ret;
                ret = RunIndex.CompareTo(other.RunIndex);
                if (ret != 0)
                    return ret;
                ret = MappingIndex.CompareTo(other.MappingIndex);
                return ret;
            }

            public static bool operator <(MappingReference left, MappingReference right) => left.CompareTo(right) < 0;
            public static bool operator >(MappingReference left, MappingReference right) => left.CompareTo(right) > 0;
            public static bool operator <=(MappingReference left, MappingReference right) => left.CompareTo(right) <= 0;
            public static bool operator >=(MappingReference left, MappingReference right) => left.CompareTo(right) >= 0;

            public override string ToString()
            {
                if (!IsValid)
                    return "Invalid".NlsNeutral();

                return string.Format("#{0}: {1} ==> #{2}: {3} ==> #{4}: {5}".NlsNeutral(),
                    ParagraphIndex, Paragraph,
                    RunIndex, Run,
                    MappingIndex, Mapping);
            }

            /// <summary>
            /// Steps back one entry across run and paragraph boundaries, passing over empty runs,
            /// empty paragraphs and entries that are not Mapping. Returns Invalid before the first
            /// paragraph, and an Invalid reference returns itself.
            /// </summary>
            public MappingReference GetPrevious()
            {
                if (!IsValid)
                    return this;
                int paragraphIter = ParagraphIndex;
                int runIter = RunIndex;
                int mapIter = MappingIndex;
                while (true)
                {
                    mapIter--;
                    // Moving to an earlier run or paragraph starts at its last mapping; an empty
                    // run gives -1, and the loop steps back again.
                    while (mapIter < 0)
                    {
                        runIter--;
                        while (runIter < 0)
                        {
                            paragraphIter--;
                            if (paragraphIter < 0)
                                return Invalid;
                            runIter = Document!.Paragraphs[paragraphIter].Runs.Count - 1;
                        }
                        mapIter = Document.Paragraphs[paragraphIter].Runs[runIter].Mappings.Count - 1;
                    }
                    if (Document!.Paragraphs[paragraphIter].Runs[runIter].Mappings[mapIter] is Mapping)
                        return new MappingReference(Document, paragraphIter, runIter, mapIter);
                }
            }

            /// <summary>
            /// If this reference is valid, return the next valid reference.  Otherwise, return itself.
            /// </summary>
            public MappingReference GetNext()
            {
                if (!IsValid)
                    return this;
                int paragraphIter = ParagraphIndex;
                int runIter = RunIndex;
                int mapIter = MappingIndex;
                while (true)
                {
                    mapIter++;
                    // Mirror of GetPrevious toward the end: empty runs and paragraphs fail these
                    // bounds checks at once and are skipped, and Invalid comes back once the last
                    // paragraph is passed.
                    while (mapIter >= Document!.Paragraphs[paragraphIter].Runs[runIter].Mappings.Count)
                    {
                        mapIter = 0;
                        runIter++;
                        while (runIter >= Document.Paragraphs[paragraphIter].Runs.Count)
                        {
                            runIter = 0;
                            paragraphIter++;
                            if (paragraphIter >= Document.Paragraphs.Count)
                                return Invalid;
                        }
                    }
                    if (Document!.Paragraphs[paragraphIter].Runs[runIter].Mappings[mapIter] is Mapping)
                        return new MappingReference(Document, paragraphIter, runIter, mapIter);
                }
            }
        }

        /// <summary>
        /// Locates the mapping that contains a document position through three nested binary
        /// searches: the paragraph, then the run inside it, then the mapping inside the run. The
        /// position is clamped to the document's span first, and the clamped value is returned with
        /// the reference so callers convert the same position they located. For example, End 0
        /// gives End - 1 = -1, which clamps to the first paragraph's start.
        /// </summary>
        private (MappingReference, int) GetMappingReference(int documentPosition)
        {
            lock (SyncLock)
            {
                // Without paragraphs there is nothing to clamp to, so callers get Invalid and -1.
                if (Paragraphs.Count == 0)
                    return (MappingReference.Invalid, -1);
                documentPosition = GetClampedDocumentPosition(documentPosition);
                int paragraph = Paragraphs.BinarySearchIndex(para => para.CompareToDocumentPosition(documentPosition));
                RichEditParagraph richEditParagraph = Paragraphs[paragraph];
                int run = richEditParagraph.Runs.BinarySearchIndex(r => r.CompareToDocumentPosition(documentPosition));
                RichEditRun richEditRun = richEditParagraph.Runs[run];
                int mapping = richEditRun.Mappings.BinarySearchIndex(r => r.CompareToRichEditDocumentPosition(documentPosition));
                if (mapping < 0)
                    throw new NotImplementedException("There is a bug in our implementation. Some paragraph / run / mapping offsets are wrong.".NlsNeutral());
                return ((new MappingReference(this, paragraph, run, mapping), documentPosition));
            }
        }

        // All changes to the sort status must be protected by the SyncLock.
        private void InvalidateRunMappingsSort()
        {
            // Only clears the flag; the sort waits until the next read of RunMappingsSorted.
            lock (SyncLock)
            {
                RunMappingsSortIsValid = false;
            }
        }

        /// <summary>
        /// All modifications to the sort order must be protected by the <see cref="SyncLock"/>.
        /// </summary>
        private void SortRunMappings()
        {
            // Sorts in place using IRunMapping's own ordering, which every BinarySearch on
            // RunMappingsSorted relies on.
            lock (SyncLock)
            {
                RunMappings.Sort();
                RunMappingsSortIsValid = true;
            }
        }

        /// <summary>
        /// All accesses must be protected by the <see cref="SyncLock"/>.
        /// </summary>
        private void InvalidateRunIndexes(int startParagraph = 0)
        {
            // Negative starts are treated as 0, so the whole document is invalidated.
            if (startParagraph < 0)
                startParagraph = 0;
            lock (SyncLock)
            {
                // Paragraphs before startParagraph keep their starts. Each later paragraph gets
                // SetStart(-1) and has its run indexes invalidated, because an edit at
                // startParagraph can shift only text at or after it.
                for (int i = startParagraph; i < Paragraphs.Count; i++)
                {
                    RichEditParagraph paragraph = Paragraphs[i];
                    paragraph.SetStart(-1);
                    paragraph.InvalidateRunIndexes();
                }
            }
        }

        /// <summary>
        /// Takes an input document position, possibly outside the bounds of the document, and returns a position within the legal bounds.  This only
        /// returns the start or end of the entire document; it returns nothing in between.  The returned position will exist directly in the document.
        /// </summary>
        private int GetClampedDocumentPosition(int documentPosition)
        {
            lock (SyncLock)
            {
                // Returns 0 for an empty document. Otherwise the position is clamped between the
                // first paragraph's Start and the last paragraph's End; for example, with a span
                // of 0 to 120, -5 gives 0, 50 stays 50 and 300 gives 120.
                if (Paragraphs.Count == 0)
                    return 0;
                int minPosition = Paragraphs[0].Start;
                int maxPosition = Paragraphs[^1].End;
                return documentPosition.Clamp(minPosition, maxPosition);
            }
        }

        /// <summary>
        /// All modifications to the version must be protected by the <see cref="SyncLock"/>.
        /// </summary>
        private void IncrementVersion()
        {
            // Called by each structural callback while it holds SyncLock.
            Version++;
        }

        internal void ResetVersion()
        {
            // Does not take SyncLock itself.
            Version = 0;
        }

        #region IRichEditDocumentDiagnostics implementation and related

        /// <summary>
        /// Dumps each paragraph, its runs indented four spaces and their mappings indented eight,
        /// one per line, using each object's ToString.
        /// </summary>
        public string DiagnosticString
        {
            get
            {
                var builder = new StringBuilder();
                foreach (RichEditParagraph p in Paragraphs)
                {
                    builder.AppendLine(p.ToString());
                    foreach (RichEditRun r in p.Runs)
                    {
                        builder.Append("    ".NlsNeutral());
                        builder.AppendLine(r.ToString());
                        foreach (MappingBase mapping in r.Mappings)
                        {
                            builder.Append("        ".NlsNeutral());
                            builder.AppendLine(mapping.ToString());
                        }
                    }
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// Exposes the live list itself, not a copy.
        /// </summary>
        [ExcludeFromCodeCoverage]
        List<RichEditParagraph> IRichEditDocumentDiagnostics.Paragraphs => Paragraphs;

        /// <summary>
        /// Exposes the live RunMappings list, whether or not it is currently sorted.
        /// </summary>
        [ExcludeFromCodeCoverage]
        List<IRunMapping> IRichEditDocumentDiagnostics.RunMappings => RunMappings;

        #endregion
    }
