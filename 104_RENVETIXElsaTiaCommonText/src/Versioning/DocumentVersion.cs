/*
 * Models one version in a doubly linked chain of document versions. It holds the tables that map
 * this version's code-unit indexes to content runs, which the bookmark and text-position helpers
 * query through the interfaces. It can also hold the content mappings that carry positions from
 * this version into the next one. One internal constructor takes the run tables already built. The
 * other derives them from a list of content mappings and also builds a sorted index over those
 * mappings. That index lets FromThisVersionToNextVersion find every mapping for a run by binary
 * search. The owner links versions with SetNextVersion and attaches bookmark ranges with
 * SetBookmarkRanges after construction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.Internal;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    public sealed class DocumentVersion : IDocumentWithBookmarks, IDocumentWithTextContent, IDiagnosticInformation
    {
        /// <summary>
        ///     The id of this version, computed from document data.
        /// </summary>
        public Guid Id { get; }

        /// <summary>
        /// Fixed at construction; null marks the initial version.
        /// </summary>
        public DocumentVersion PreviousVersion { get; }
        /// <summary>
        /// Starts as null and can be set only once, through SetNextVersion, so a version counts as
        /// current until a successor is linked.
        /// </summary>
        public DocumentVersion NextVersion { get; private set; }

        public bool IsInitialVersion => PreviousVersion is null;
        public bool IsCurrentVersion => NextVersion is null;

        /// <summary>
        ///     The Document to which this version belongs.
        /// </summary>
        public VersionedDocument Document { get; }

        /// <summary>
        ///     A collection of strings providing information about this version.
        /// </summary>
        public IReadOnlyList<KeyValuePair<string, string>> MetaInformation { get; }

        /// <summary>
        /// On the precomputed-table path this is empty. On the mapping path it keeps the caller's
        /// list in its given order, and that order also drives the order of the run-info array.
        /// </summary>
        private readonly IReadOnlyList<ContentMapping> Mappings;
        /// <summary>
        /// Holds indexes into Mappings, ordered by CreateMappingSearchIndexes so that mappings
        /// sharing an OriginalRunId sit next to each other. It is only assigned on the mapping
        /// path; otherwise it stays null, which the diagnostic output tolerates.
        /// </summary>
        private readonly Int32[]                       MappingSearchIndexes;

        /// <summary>
        /// On the mapping path this is the summed length of every non-added mapping; otherwise it
        /// is taken as given.
        /// </summary>
        public int   CodeUnitLength                                    { get; }
        /// <summary>
        /// The explicit interface members expose the private arrays themselves, without copying
        /// them, to code that sees this version only through the interfaces.
        /// </summary>
        CodeUnitIndexContentRunInfo[] IDocumentWithTextContent.CodeUnitIndexContentRunInfos => CodeUnitIndexContentRunInfos;
        RunToCodeUnitIndexMapping[]                   IDocumentWithTextContent.RunToCodeUnitIndexMappings       => RunToCodeUnitIndexMappings;

        BookmarkRange[]              IDocumentWithBookmarks.BookmarkRanges                    => BookmarkRanges;

        private readonly CodeUnitIndexContentRunInfo[] CodeUnitIndexContentRunInfos;
        private readonly RunToCodeUnitIndexMapping[]   RunToCodeUnitIndexMappings;
        /// <summary>
        /// Not readonly: it stays null until SetBookmarkRanges is called, and a later call replaces
        /// it.
        /// </summary>
        private          BookmarkRange[]               BookmarkRanges;

        private DocumentVersion
        (
            VersionedDocument                                document,
            Guid                                             id,
            DocumentVersion                                  previousVersion,
            IReadOnlyList<KeyValuePair<String, String>> metaInformation
        )
        {
            // previousVersion is not checked, because null is the valid value for an initial
            // version.
            Contract.RequiresNotNull(document, nameof(document));
            Contract.RequiresNotNull(metaInformation,     nameof(metaInformation));

            Document        = document;
            Id              = id;
            PreviousVersion = previousVersion;
            MetaInformation = metaInformation;
        }

        internal DocumentVersion
        (
            VersionedDocument                                document,
            Guid                                             id,
            DocumentVersion                                  previousVersion,
            IReadOnlyList<KeyValuePair<String, String>> metaInformation,
            Int32                                            codeUnitLength,
            CodeUnitIndexContentRunInfo[]                    codeUnitIndexContentRunInfos,
            RunToCodeUnitIndexMapping[]                      runToCodeUnitIndexMappings
        )
            : this(document, id, previousVersion, metaInformation)
        {
            Contract.RequiresNotNull(codeUnitIndexContentRunInfos, nameof(codeUnitIndexContentRunInfos));
            Contract.RequiresNotNull(runToCodeUnitIndexMappings,   nameof(runToCodeUnitIndexMappings));

            // Array.Sort reorders the caller's array in place, using the element type's own
            // comparison. Both constructors sort it, so RunToCodeUnitIndexMappings is ordered the
            // same way whichever path built it.
            Array.Sort(runToCodeUnitIndexMappings);

            // No mappings to the next version exist on this path, so MappingSearchIndexes is left
            // unassigned.
            Mappings             = Array.Empty<ContentMapping>();
            CodeUnitLength       = codeUnitLength;
            CodeUnitIndexContentRunInfos   = codeUnitIndexContentRunInfos;
            RunToCodeUnitIndexMappings     = runToCodeUnitIndexMappings;
        }

        internal DocumentVersion
        (
            VersionedDocument                                document,
            Guid                                             id,
            DocumentVersion                                  previousVersion,
            IReadOnlyList<KeyValuePair<String, String>> metaInformation,
            IReadOnlyList<ContentMapping>                    mappings
        )
            : this(document, id, previousVersion, metaInformation)
        {
            Contract.RequiresNotNull(mappings, nameof(mappings));
            Mappings             = mappings;
            MappingSearchIndexes = CreateMappingSearchIndexes(mappings);

            // Both arrays are sized to the full mapping count and indexed by mapping position.
            // Slots for added mappings are skipped and so keep the element type's default value.
            var codeUnitIndexContentRunInfos   = new CodeUnitIndexContentRunInfo[mappings.Count];
            var runToCodeUnitIndexMappings     = new RunToCodeUnitIndexMapping[mappings.Count];

            var codeUnitLength = 0;

            for (var i = 0; i < mappings.Count; i++)
            {
                var mapping = mappings[i];
                // Added content exists only in the next version, so it takes no code units in this
                // version and does not advance codeUnitLength.
                if (mapping.IsAdded)
                {
                    continue;
                }

                var length     = 0;

                Int32  runId         = 0;
                Boolean isNonTextRun = false;

                // Text content contributes its text length; anything else is treated as an atomic
                // run and contributes AtomicRunLength.
                if (mapping.IsOriginalTextContent)
                {
                    length = mapping.TextLength;

                    runId = mapping.OriginalRunId;
                }
                else
                {
                    length = mapping.AtomicRunLength;

                    isNonTextRun = true;
                    runId        = mapping.OriginalRunId;
                }

                // Ranges are laid end to end in mapping order. For example, text of length 3, then
                // an atomic run of length 1, then text of length 4 give ranges starting at 0, 3
                // and 4, with a total CodeUnitLength of 8.
                var range = Range.StartLength(codeUnitLength, length);

                if (isNonTextRun)
                {
                    codeUnitIndexContentRunInfos[i] = CodeUnitIndexContentRunInfo.CreateImageContent(runId, range);
                }
                else
                {
                    codeUnitIndexContentRunInfos[i] = CodeUnitIndexContentRunInfo
                                                      .CreateTextContent(runId, range,
                                                                         0,           // Not correct, but doesn't matter.
                                                                         false);      // We don't want to compute real formatting differences on 'Original' contents.
                }

                if (isNonTextRun)
                {
                    runToCodeUnitIndexMappings[i] = RunToCodeUnitIndexMapping.CreateNonTextRun(runId, range);
                }
                else
                {
                    runToCodeUnitIndexMappings[i] = RunToCodeUnitIndexMapping.CreateTextRun(runId, range);
                }

                codeUnitLength += length;
            }

            // Only the run-to-index array is sorted; CodeUnitIndexContentRunInfos stays in mapping
            // order.
            Array.Sort(runToCodeUnitIndexMappings);

            CodeUnitLength                 = codeUnitLength;
            CodeUnitIndexContentRunInfos   = codeUnitIndexContentRunInfos;
            RunToCodeUnitIndexMappings     = runToCodeUnitIndexMappings;
        }

        /// <summary>
        /// Passing null leaves NextVersion unset, so a later call can still link a real successor.
        /// A second non-null link throws.
        /// </summary>
        internal void SetNextVersion(DocumentVersion next)
        {
            if (NextVersion != null)
            {
                throw new InvalidOperationException();
            }

            NextVersion = next;
        }

        internal void SetBookmarkRanges(BookmarkRange[] bookmarkRanges)
        {
            // No check is made against ranges set before; the new array simply replaces them.
            Contract.RequiresNotNull(bookmarkRanges, nameof(bookmarkRanges));

            BookmarkRanges = bookmarkRanges;
        }

        public override String ToString() => $"{nameof(DocumentVersion)} = {Id}";

        /// <summary>
        /// Each end is mapped on its own. If both fall inside the same deleted mapping, both
        /// collapse to that mapping's single edited anchor, and the resulting range is empty.
        /// </summary>
        internal TextRange FromThisVersionToNextVersion(TextRange range)
        {
            var start = FromThisVersionToNextVersion(range.Start, out _);
            var end   = FromThisVersionToNextVersion(range.End,   out _);

            return new TextRange(start, end);
        }

        /// <summary>
        /// Finds the mapping that covers position in this version and returns the matching position
        /// in the next version, along with that mapping. Added mappings are skipped. A run with no
        /// usable mapping raises UnmappableTextRangeException. A covering mapping that is neither
        /// matching nor deleted raises NotImplementedException.
        /// </summary>
        internal TextPosition FromThisVersionToNextVersion(TextPosition position, out ContentMapping mapping)
        {
            // The search runs over the sorted index by OriginalRunId. A negative result means no
            // mapping carries this run.
            var index = MappingSearchIndexes.BinarySearchIndex(position.RunId, i => Mappings[i].OriginalRunId);

            if (index < 0)
            {
                throw new UnmappableTextRangeException();
            }

            // Binary search can land on any of several entries with the same run id, so the index
            // walks back to the first one. Otherwise earlier mappings for the run would be missed.
            while (index > 0 && Mappings[MappingSearchIndexes[index - 1]].OriginalRunId == position.RunId)
            {
                --index;
            }

            // The forward scan stops at the first entry for a different run, which relies on the
            // sort keeping each run's entries contiguous.
            for (; index < MappingSearchIndexes.Length; ++index)
            {
                var candidateMapping = Mappings[MappingSearchIndexes[index]];

                if (candidateMapping.OriginalRunId != position.RunId)
                {
                    break;
                }

                else if (!candidateMapping.IsAdded)
                {
                    if (position.IsText)
                    {
                        // The offset is shifted by its distance into the mapping. For example, a
                        // mapping with original offset 10, length 5, edited run 8 and edited
                        // offset 2 sends text offset 13 to run 8 at offset 2 + 3 = 5.
                        if (candidateMapping.IsOriginalTextContent && position.TextOffset.IsBetween(candidateMapping.OriginalTextOffset, candidateMapping.OriginalTextOffset + candidateMapping.TextLength))
                        {
                            if (candidateMapping.IsMatchingTextContent)
                            {
                                mapping = candidateMapping;

                                return new TextPosition(candidateMapping.EditedRunId, candidateMapping.EditedTextOffset + (position.TextOffset - candidateMapping.OriginalTextOffset));
                            }
                            else if (candidateMapping.IsDeleted)
                            {
                                // Deleted content has no counterpart, so every position inside it
                                // maps to the mapping's single edited anchor, which is either a
                                // text offset or a relative position.
                                mapping = candidateMapping;

                                if (candidateMapping.IsEditedTextContent)
                                {
                                    return new TextPosition(candidateMapping.EditedRunId, candidateMapping.EditedTextOffset);
                                }
                                else if (candidateMapping.IsEditedAtomicRun)
                                {
                                    return new TextPosition(candidateMapping.EditedRunId, candidateMapping.EditedRelativePosition);
                                }
                            }

                            throw new NotImplementedException($"A. Cannot map {position} to {candidateMapping}.");
                        }
                    }
                    else if (candidateMapping.IsOriginalAtomicRun)
                    {
                        if (candidateMapping.IsMatchingAtomicRun)
                        {
                            mapping = candidateMapping;

                            // The relative position within the atomic run is carried over
                            // unchanged.
                            return new TextPosition(candidateMapping.EditedRunId, position.RelativePosition);
                        }
                        else if (candidateMapping.IsDeleted)
                        {
                            mapping = candidateMapping;

                            if (candidateMapping.IsEditedTextContent)
                            {
                                return new TextPosition(candidateMapping.EditedRunId, candidateMapping.EditedTextOffset);
                            }
                            else if (candidateMapping.IsEditedAtomicRun)
                            {
                                return new TextPosition(candidateMapping.EditedRunId, candidateMapping.EditedRelativePosition);
                            }
                        }

                        throw new NotImplementedException($"B. Cannot map {position} to {candidateMapping}.");
                    }
                }
            }

            // Reached when the scan finds no non-added mapping that covers the position, for
            // example a text offset outside every text mapping of the run.
            throw new UnmappableTextRangeException();
        }

        /// <summary>
        ///     Orders indexes of <paramref name="mappings"/> for binary search.
        /// </summary>
        private static Int32[] CreateMappingSearchIndexes(IReadOnlyList<ContentMapping> mappings)
        {
            var indexes = new Int32[mappings.Count];

            for (var i = 0; i < indexes.Length; i++)
            {
                indexes[i] = i;
            }

            // Sort keys, in order: OriginalRunId ascending; non-added before added; original
            // atomic runs before text, because the operands are reversed; then OriginalTextOffset
            // ascending. For one run holding an added entry, text at offset 10, text at offset 0
            // and an atomic run, the result is atomic, text 0, text 10, added. Array.Sort is not
            // stable, so entries that compare equal, such as two added ones, come out in no fixed
            // order.
            Array.Sort(indexes, (a, b) =>
            {
                var A = mappings[a];
                var B = mappings[b];

                var result = A.OriginalRunId.CompareTo(B.OriginalRunId);

                if (result != 0)
                {
                    return result;
                }
                else if (A.IsAdded || B.IsAdded)
                {
                    return A.IsAdded.CompareTo(B.IsAdded);
                }
                else if (A.IsOriginalAtomicRun || B.IsOriginalAtomicRun)
                {
                    return B.IsOriginalAtomicRun.CompareTo(A.IsOriginalAtomicRun);
                }
                else
                {
                    result = A.OriginalTextOffset.CompareTo(B.OriginalTextOffset);

                    return result;
                }
            });

            return indexes;
        }

        /// <summary>
        /// This and the following text-position members forward to TextPositionExtensions, passing
        /// this version as the source of its run tables.
        /// </summary>
        public Int32 CodeUnitIndexForTextPosition(TextPosition position)
        {
            return TextPositionExtensions.CodeUnitIndexForTextPosition(this, position);
        }

        public Range CodeUnitRangeForTextRange(TextRange range)
        {
            return TextPositionExtensions.CodeUnitRangeForTextRange(this, range, false);
        }

        public TextPosition TextPositionForCodeUnitIndex(Located location, Int32 codeUnitIndex)
        {
            return TextPositionExtensions.TextPositionForCodeUnitIndex(this, location, codeUnitIndex);
        }

        public TextRange TextRangeForCodeUnitIndex(Int32 index)
        {
            return TextPositionExtensions.TextRangeForCodeUnitIndex(this, index);
        }

        public TextRange TextRangeForCodeUnitRange(Range range)
        {
            return TextPositionExtensions.TextRangeForCodeUnitRange(this, range);
        }

        public TextRange GetCanonicalTextRange(TextRange range)
        {
            return TextPositionExtensions.GetCanonicalTextRange(this, range);
        }

        /// <summary>
        /// The bookmark queries read BookmarkRanges through IDocumentWithBookmarks, so they see
        /// only the ranges given by the latest SetBookmarkRanges call.
        /// </summary>
        public BookmarkRange? GetBookmarkRange(Int32 bookmarkId)
        {
            return BookmarkExtensions.GetBookmarkRange(this, bookmarkId);
        }

        public Int32? CodeUnitIndexForBookmarkPosition(Int32 bookmarkId, Int32 offset)
        {
            // The cast to the interface is needed. Without it, the call would bind to this
            // same-named instance method and recurse forever, since instance methods take
            // precedence over extension methods.
            return (this as IDocumentWithBookmarks).CodeUnitIndexForBookmarkPosition(bookmarkId, offset);
        }

        public Int32? CodeUnitIndexForBookmarkPosition(Int32 bookmarkId, RelativePosition relativePosition)
        {
            return (this as IDocumentWithBookmarks).CodeUnitIndexForBookmarkPosition(bookmarkId, relativePosition);
        }

        public Range? CodeUnitRangeForBookmarkRange(Int32 startBookmarkId, Int32 startOffset, Int32 endBookmarkId, Int32 endOffset)
        {
            return (this as IDocumentWithBookmarks).CodeUnitRangeForBookmarkRange(startBookmarkId, startOffset, endBookmarkId, endOffset);
        }

        public Range? CodeUnitRangeForBookmarkRange(Int32 startBookmarkId, RelativePosition startRelativePosition, Int32 endBookmarkId, RelativePosition endRelativePosition)
        {
            return (this as IDocumentWithBookmarks).CodeUnitRangeForBookmarkRange(startBookmarkId, startRelativePosition, endBookmarkId, endRelativePosition);
        }

        public Range? CodeUnitRangeForBookmarkRange(Int32 startBookmarkId, Int32 startOffset, Int32 endBookmarkId, RelativePosition endRelativePosition)
        {
            return (this as IDocumentWithBookmarks).CodeUnitRangeForBookmarkRange(startBookmarkId, startOffset, endBookmarkId, endRelativePosition);
        }

        public Range? CodeUnitRangeForBookmarkRange(Int32 startBookmarkId, RelativePosition startRelativePosition, Int32 endBookmarkId, Int32 endOffset)
        {
            return (this as IDocumentWithBookmarks).CodeUnitRangeForBookmarkRange(startBookmarkId, startRelativePosition, endBookmarkId, endOffset);
        }

        public Range? CodeUnitRangeForBookmarkId(Int32 bookmarkId)
        {
            return BookmarkExtensions.CodeUnitRangeForBookmarkId(this, bookmarkId);
        }

        public BookmarkRange[] BookmarksForCodeUnitIndex(Int32 codeUnitIndex)
        {
            return BookmarkExtensions.BookmarksForCodeUnitIndex(this, codeUnitIndex);
        }

        /// <summary>
        /// Dumps every table for troubleshooting. The ?? fallbacks cover arrays that can be null,
        /// such as MappingSearchIndexes on the precomputed path and BookmarkRanges before they are
        /// set.
        /// </summary>
        String IDiagnosticInformation.GetDiagnosticInformation()
        {
            var sb = new StringBuilder();

            sb.AppendLine($"Document-Version: {Id}, Is-initial: {IsInitialVersion}, Is-Current: {IsCurrentVersion}, Prev-Ver: {PreviousVersion?.Id}, Next-Ver: {NextVersion?.Id}, CodeUnit Length: {CodeUnitLength}");
            sb.AppendLine($"Meta Information:");
            foreach (var mi in MetaInformation)
            {
                sb.AppendLine("   - " + mi.Key + " = " + mi.Value);
            }
            sb.AppendLine("Code-Unit-Index to Content/Run Mappings:");
            foreach (var mi in CodeUnitIndexContentRunInfos ?? Array.Empty<CodeUnitIndexContentRunInfo>())
            {
                sb.AppendLine($"   - {mi}");
            }
            sb.AppendLine("Run-Id to Code-Unit-Index Mappings:");
            foreach (var mi in RunToCodeUnitIndexMappings ?? Array.Empty<RunToCodeUnitIndexMapping>())
            {
                sb.AppendLine($"   - {mi}");
            }

            sb.AppendLine("Mappings (from this version to next version):");
            foreach (var mi in Mappings ?? Array.Empty<ContentMapping>())
            {
                sb.AppendLine($"   - {mi}");
            }

            sb.AppendLine("Binary-Search sorted Mapping-Indexes:");
            foreach (var mi in MappingSearchIndexes ?? Array.Empty<Int32>())
            {
                sb.AppendLine($"   - {mi}");
            }

            sb.AppendLine("Bookmark Ranges to Code-Unit-Index Mappings:");
            foreach (var mi in BookmarkRanges ?? Array.Empty<BookmarkRange>())
            {
                sb.AppendLine($"   - {mi}");
            }

            return sb.ToString();
        }
    }
}
