/*
 * Collects run-to-offset entries for DevExpress text runs and later turns them into Mapping
 * objects on RichEditRun wrappers. MapRunPosition and MapParagraphRunPosition append compact
 * entries keyed by the run, with offsets relative to that run. MapSplitRun moves entries to a tail
 * run when a run is split, and MapListTextPosition records list-item ids per paragraph.
 * CreateMappings then reads both dictionaries for one run, so the mapping calls for a run have to
 * happen before CreateMappings reads it. Entries keep their append order, and CreateMappings
 * treats that order as ascending offset order.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;
using RENVETIX.RtfModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Mappings.RichEditMappings
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Common;
    using DevExpress.XtraRichEdit.Model;
    
    internal class RichEditMappingsProvider : IRichEditMappingsProvider
    {
        /// <summary>
        /// Keyed by run reference; each list holds that run's entries with inclusive run-relative
        /// start and end offsets.
        /// </summary>
        private readonly Dictionary<TextRunBase, List<NativeRunOffsetMapping>> RunOffsetMappings = new Dictionary<TextRunBase, List<NativeRunOffsetMapping>>();

        // For ListItemRuns with a run id, the ref id is different, therefore we need to map this separately
        private readonly Dictionary<ParagraphIndex, (int runId, int atextLength)> UnmappedListItemRuns = new Dictionary<ParagraphIndex, (int runId, int atextLength)>();

        #region ---- Public Methods ---------------------------------------------------- 

        // The position should contain the start and end location of the run (not the mark)

        public void MapRunPosition(int runId, int atextLength, bool isAtomic, TextRunBase run, int richEditStartOffset, int richEditEndOffset)
        {
            // Entries are appended as given; CreateMappings expects them in ascending,
            // non-overlapping order.
            var runMappings = RunOffsetMappings.GetOrAddValue(run, (_) => new List<NativeRunOffsetMapping>(1));

            if (isAtomic)
                runMappings.Add(NativeRunOffsetMapping.CreateAtomicRun(runId, atextLength, richEditStartOffset, richEditEndOffset));
            else
                runMappings.Add(NativeRunOffsetMapping.CreateTextRun(runId, atextLength, richEditStartOffset, richEditEndOffset));
        }

        public void MapSplitRun(TextRunBase run, TextRunBase tailRun, int offset)
        {
            // Entries are walked in place; RemoveAt(i--) followed by i++ keeps the index on the
            // element that moved into the removed slot.
            var runMappings = RunOffsetMappings.GetValueOrDefault(run);
            var i = 0;
            while (i < runMappings.Count)
            {
                var mapping = runMappings[i];
                if (mapping.IsTextRun)
                {
                    // Text entries that end before the split offset stay entirely in the original
                    // run.
                    if (mapping.RichEditEndOffset >= offset)
                    {
                        if (mapping.RichEditStartOffset < offset)
                        {
                            // A text entry straddling the split is cut in two. Example: entry 2..9
                            // split at 5 gives the tail run 0..4 with atext length 5, and the
                            // original run keeps 2..4 with atext length 3.
                            mapping = NativeRunOffsetMapping.CreateTextRun(mapping.RunId, mapping.RichEditEndOffset - offset + 1, 0, mapping.RichEditEndOffset - offset);
                            RunOffsetMappings.GetOrAddValue(tailRun).Add(mapping);

                            mapping = runMappings[i];
                            mapping = NativeRunOffsetMapping.CreateTextRun(mapping.RunId, offset - mapping.RichEditStartOffset, mapping.RichEditStartOffset, offset - 1);
                            runMappings[i] = mapping;
                        }
                        else
                        {
                            runMappings.RemoveAt(i--);
                            // Entries lying entirely at or after the split move to the tail with
                            // their offsets shifted down, so 6..9 split at 5 becomes 1..4 and
                            // keeps its atext length.
                            mapping = NativeRunOffsetMapping.CreateTextRun(mapping.RunId, mapping.AtextLength, mapping.RichEditStartOffset - offset, mapping.RichEditEndOffset - offset);
                            RunOffsetMappings.GetOrAddValue(tailRun).Add(mapping);
                        }
                    }
                }
                else
                {
                    // Atomic entries are never cut; one that starts before the split offset stays
                    // whole in the original run, even if it extends past that offset.
                    if (mapping.RichEditStartOffset >= offset)
                    {
                        runMappings.RemoveAt(i--);
                        mapping = NativeRunOffsetMapping.CreateAtomicRun(mapping.RunId, mapping.AtextLength, mapping.RichEditStartOffset - offset, mapping.RichEditEndOffset - offset);
                        RunOffsetMappings.GetOrAddValue(tailRun).Add(mapping);
                    }
                }
                i++;
            }
        }

        public void MapListTextPosition(int runId, int textLength, ParagraphIndex paragraphIndex)
        {
            // A later call for the same paragraph replaces the earlier pair.
            UnmappedListItemRuns[paragraphIndex] = (runId, textLength);
        }

        public void MapParagraphRunPosition(int runId, int atextLength, TextRunBase run, int length)
        {
            // A paragraph run is mapped as a single atomic entry over run offsets 0..length-1.
            MapRunPosition(runId, atextLength, true, run, 0, length - 1);
        }

        public int GetMappingsCount(TextRunBase run)
        {
            // Runs without any entries report 0.
            return RunOffsetMappings.GetValueOrDefault(run)?.Count ?? 0;
        }

        public int CreateMappings(RichEditRun run)
        {
            // The list-item mapping is attached only to the first run of its paragraph, found by
            // comparing references with the run at the paragraph's first run index.
            if (object.ReferenceEquals(run.Run.Paragraph.PieceTable.Runs[run.Run.Paragraph.FirstRunIndex], run.Run))
            {
                var pi = run.Paragraph.Paragraph.Index;
                if (UnmappedListItemRuns.TryGetValue(pi, out var pair))
                {
                    // It is added at offset 0 without advancing the cursor below, so the entries
                    // that follow are still laid out from offset 0.
                    run.Mappings.Add(new ListItemRunMapping(run, 0, pair.runId, pair.atextLength));
                }
            }

            var richEditStartOffset = 0;
            var runMappings = RunOffsetMappings.GetValueOrDefault(run.Run);
            if (runMappings != null)
            {
                foreach (var richMap in runMappings)
                {
                    // Any gap before the next entry is filled with an UnmappedMapping, so the
                    // created mappings cover the run contiguously from offset 0.
                    if (richMap.RichEditStartOffset != richEditStartOffset)
                    {
                        run.Mappings.Add(new UnmappedMapping(run, richEditStartOffset, richMap.RichEditStartOffset - richEditStartOffset));
                        richEditStartOffset = richMap.RichEditStartOffset;
                    }

                    if (richMap.IsTextRun)
                        run.Mappings.Add(new TextRunMapping(run, richMap.RichEditStartOffset, richMap.RichEditLength, richMap.RunId, richMap.AtextLength, 0));
                    else
                        run.Mappings.Add(new AtomicRunMapping(run, richMap.RichEditStartOffset, richMap.RichEditLength, richMap.RunId, richMap.AtextLength));

                    richEditStartOffset += richMap.RichEditLength;
                }

            }

            // Returns the offset just past the last mapped entry, not the run length. Example:
            // text 0..2 and atomic 5..5 add a text mapping of length 3, an unmapped mapping 3..4
            // and an atomic mapping of length 1, and the call returns 6.
            return richEditStartOffset;
        }


        #endregion
        #region ---- Public Diagnostic ------------------------------------------------- 

        /// <summary>
        /// Writes both dictionaries out as text for diagnostics, one line per run and per entry.
        /// </summary>
        public string GetDiagnosticInfo()
        {
            var diagnostic = new StringBuilder();
            diagnostic.AppendLine("MappingProvider.RunOffsetMappings:".NlsNeutral());
            foreach (var o in RunOffsetMappings)
            {
                diagnostic.AppendLine($"   - §{o.Key.Paragraph?.Index}.{o.Key.GetRunIndex()} Mapped:");
                if (o.Value != null)
                    foreach (var map in o.Value)
                        diagnostic.AppendLine($"       - {map}");
            }

            diagnostic.AppendLine("MappingProvider.UnmappedListItemRuns:".NlsNeutral());
            foreach (var o in UnmappedListItemRuns)
            {
                diagnostic.AppendLine($"   -§{o.Key} Unmapped: {o.Value.runId}..{o.Value.atextLength}");
            }

            return diagnostic.ToString();
        }

        #endregion
        #region ---- Nested Type ------------------------------------------------- 

        /// <summary>
        /// Compact per-run entry that stores whether it maps a text run or an atomic run in the
        /// sign of the run id.
        /// </summary>
        private struct NativeRunOffsetMapping
        {
            // If the EncodedRunId is non-negative, it is a text-run. Otherwise it represents an atomic-run with the bitwise-negated value
            private readonly int EncodedRunId;

            public int RunId
            {
                get
                {
                    if (IsTextRun)
                        return EncodedRunId;
                    // Atomic ids are stored complemented: run id 5 is stored as -6, and ~(-6)
                    // restores 5. Run id 0 stays 0 for text and becomes -1 for atomic, so only
                    // non-negative run ids round-trip.
                    return ~EncodedRunId;
                }
            }

            public int AtextLength { get; }
            public int RichEditStartOffset { get;}
            public int RichEditEndOffset { get;}

            /// <summary>
            /// Offsets are inclusive, so 2..4 has length 3.
            /// </summary>
            public int RichEditLength => RichEditEndOffset - RichEditStartOffset + 1;

            public bool IsTextRun => EncodedRunId >= 0;

            private NativeRunOffsetMapping(int encodedRunId, int atextLength, int richEditStartOffset,
                int richEditEndOffset)
            {
                EncodedRunId = encodedRunId;
                AtextLength = atextLength;
                RichEditStartOffset = richEditStartOffset;
                RichEditEndOffset = richEditEndOffset;
            }


            public static NativeRunOffsetMapping CreateTextRun(int runId, int atextLength, int richEditStartOffset,
                int richEditEndOffset)
            {
                return new NativeRunOffsetMapping(runId, atextLength, richEditStartOffset, richEditEndOffset);
            }

            public static NativeRunOffsetMapping CreateAtomicRun(int runId, int atextLength, int richEditStartOffset,
                int richEditEndOffset)
            {
                return new NativeRunOffsetMapping(~runId, atextLength, richEditStartOffset, richEditEndOffset);
            }

            public override string ToString()
            {
                return string.Format("#{0} = @{1}..{2} {3}".NlsNeutral(), RunId, RichEditStartOffset,
                    RichEditEndOffset, IsTextRun ? "Text".NlsNeutral() : "Atomic".NlsNeutral());
            }
        }
        #endregion

    }
}
