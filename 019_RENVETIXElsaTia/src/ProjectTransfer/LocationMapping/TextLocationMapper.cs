using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectImport;

namespace RENVETIX.ElsaTia.ProjectTransfer.LocationMapping;

/// <summary>
/// This class encapsulates the logic needed to map (transfer) legacy location indices to locations, useful in modern environments.
/// The background is that digital text is represented in different ways over time.
/// </summary>
public class TextLocationMapper
{
    #region members

    internal ParagraphEntry[] ParagraphSegmentTable = new ParagraphEntry[] { };

    #endregion members

    #region constructor

    public TextLocationMapper(FileInfo file)
    {
        InitFromFile(file);
    }

    #endregion constructor

    #region initialization

    private void InitFromFile(FileInfo file)
    {
        var tempParagraphSegmentList = new List<ParagraphEntry>();

        if (file.Exists == false)
        {
            SignalSourceFileUnavailable();
        }

        var stream = file.OpenRead();
        try
        {
            if (ReadAndValidateText(stream, "IDPT".NlsNeutral()) == false)
            {
                SignalInvalidSourceFormat();
            }

            var headerSize = ReadUShort(stream);
            if (file.Length < headerSize)
            {
                SignalInvalidSourceFormat();
            }

            uint version = ReadUShort(stream);
            if (version is < 1 or > 2)
            {
                SignalUnsupportedSourceVersion();
            }

            var numSegments = ReadUInt(stream);
            var numAnomalies = version > 1 ? ReadUInt(stream) : 0;
            // Version 1 files carry no anomaly count, so the header read so far is 12 bytes; from
            // version 2 on it is 16. Each segment record is four uints (16 bytes) and each anomaly
            // record a uint plus a short (6 bytes). Example: header 16, 3 segments, 2 anomalies
            // gives a file of 16 + 48 + 12 = 76 bytes.
            if (file.Length != headerSize + (numSegments * 16 /*ScreenIndexTableEntry*/) + (numAnomalies * 6 /*ScreenAnomalyEntry*/))
            {
                SignalInvalidSourceFormat();
            }

            // Skips header bytes beyond those already read (12 or 16) so that segment records
            // start at headerSize.
            var headerBytesRead = version > 1 ? 16 : 12;
            if (headerSize > headerBytesRead) /* swallow existing (currently undocumented) reserve area */
            {
                stream.Seek(headerSize - headerBytesRead, SeekOrigin.Current);
            }

            var backStepParagraphEntries = new List<KeyValuePair<ParagraphEntry, ParagraphEntry>>();
            ParagraphEntry currentParaEntry = null;
            // Makes sure currentParaEntry is the paragraph numbered nextParaNr, creating any
            // missing paragraphs up to it. A number below the current count means a step back to
            // an earlier paragraph; the pair (previous, revisited) is recorded in that case.
            void AdvanceToNextParaIfRequired(uint nextParaNr, uint paraStartIndex)
            {
                // insert dummy paragraphs if needed
                var loopCounter = (uint)tempParagraphSegmentList.Count;
                // Positive means paragraphs nextParaNr - delta + 1 .. nextParaNr do not exist yet;
                // negative means nextParaNr was already created.
                var delta = (int)(nextParaNr - loopCounter);
                if (delta == 0)
                {
                    // still within current paragraph
                    return; /* no new paragraph */
                }

                // new paragraph started, create dummy paragraphs for possibly existing gaps
                var lastParaEntry = currentParaEntry;
                if (delta > 0)
                {
                    for (var i = 0; i < delta; i++)
                    {
                        loopCounter++;
                        // dummy paragraph in between possible gap
                        currentParaEntry = new ParagraphEntry(loopCounter, paraStartIndex, currentParaEntry);
                        tempParagraphSegmentList.Add(currentParaEntry);
                    }
                }

                // Paragraph numbers start at 1, so number n sits at list index n - 1. A paragraph
                // number of 0 gives index -1 here and throws.
                currentParaEntry = tempParagraphSegmentList.ElementAt((int)nextParaNr - 1);
                if (delta < 0)
                {
                    // already inserted paragraph lies backwards, store startIndex and remember the step back
                    currentParaEntry.StartIndex = paraStartIndex;
                    backStepParagraphEntries.Add(new KeyValuePair<ParagraphEntry, ParagraphEntry>(lastParaEntry, currentParaEntry));
                }
            }

            SegmentEntry lastSegmentEntry = null;
            // Segment ids start at 1 and follow file order, because they become the Id of mapped
            // positions.
            for (uint loopCounter = 1; loopCounter <= numSegments; loopCounter++)
            {
                var paraNr = ReadUInt(stream);
                var paraStartIndex = ReadUInt(stream);

                AdvanceToNextParaIfRequired(paraNr, paraStartIndex);

                var segStartIndex = ReadUInt(stream);
                var segEndIndex = ReadUInt(stream);

                var newSegEntry = new SegmentEntry(lastSegmentEntry, loopCounter, segStartIndex, segEndIndex);
                currentParaEntry.AddSegment(newSegEntry);
                lastSegmentEntry = newSegEntry;
            }

            // The table must be built before anomalies are read, because AssignAnomaly searches
            // it.
            ParagraphSegmentTable = tempParagraphSegmentList.ToArray();

            // now resolve/store anomalies if existing
            ParagraphEntry lastParaEntryWithAnomaly = null;
            var lastParaEntryIndex = -1;
            for (uint loopCounter = 0; loopCounter < numAnomalies; loopCounter++)
            {
                var anomalyIndex = ReadUInt(stream);
                var delta = ReadShort(stream);
                var anomalyEntry = new AnomalyEntry(anomalyIndex, delta);
                AssignAnomaly(anomalyEntry, ref lastParaEntryWithAnomaly, ref lastParaEntryIndex);
            }
        }
        finally
        {
            stream.Close();
        }
    }

    /// <summary>
    /// Anomalies are expected in ascending position order: the search only moves forward from the
    /// last matching paragraph, and an anomaly lying before it, or in no paragraph at all, ends the
    /// search with an "Inconsistent table data" exception.
    /// </summary>
    private void AssignAnomaly(AnomalyEntry entry, ref ParagraphEntry lastParaEntryWithAnomaly, ref int indexOfLastParaEntryWithAnomaly)
    {
        /* Optimization: Many locations will be near by previous locations, so store last known index
         and search from last known entry (if available)
         */
        while (lastParaEntryWithAnomaly == null || lastParaEntryWithAnomaly.CheckAndAssignAnomaly(entry) == false)
        {
            indexOfLastParaEntryWithAnomaly++;
            if (indexOfLastParaEntryWithAnomaly >= ParagraphSegmentTable.Length)
            {
                throw new TextLocationMapperException("Inconsistent table data".NlsNeutral());
            }

            lastParaEntryWithAnomaly = ParagraphSegmentTable[indexOfLastParaEntryWithAnomaly];
        }
    }

    #endregion initialization

    #region stream access helpers

    private uint ReadUInt(Stream str)
    {
        var numbers = new byte[4];
        if (str.Read(numbers, 0, 4) != 4)
        {
            SignalInvalidSourceFormat();
        }

        // BitConverter uses machine byte order, so the file is read as little-endian on the usual
        // platforms.
        return BitConverter.ToUInt32(numbers, 0);
    }

    private ushort ReadUShort(Stream str)
    {
        var numbers = new byte[2];
        if (str.Read(numbers, 0, 2) != 2)
        {
            SignalInvalidSourceFormat();
        }

        return BitConverter.ToUInt16(numbers, 0);
    }

    private short ReadShort(Stream str)
    {
        var numbers = new byte[2];
        if (str.Read(numbers, 0, 2) != 2)
        {
            SignalInvalidSourceFormat();
        }

        return BitConverter.ToInt16(numbers, 0);
    }

    private bool ReadAndValidateText(Stream str, string text)
    {
        var buffer = new byte[text.Length];
        if (str.Read(buffer, 0, text.Length) != text.Length)
        {
            SignalInvalidSourceFormat();
        }

        // The marker is compared byte by byte as ASCII; a mismatch returns false rather than
        // throwing.
        return buffer.SequenceEqual(Encoding.ASCII.GetBytes(text));
    }

    private ParagraphEntry ParagraphEntryWithNr(int paraNr)
    {
        // Numbers start at 1; 0, negative or too large numbers give null.
        return ParagraphSegmentTable.ElementAtOrDefault(paraNr - 1);
    }

    #endregion stream access helpers

    #region mapping

    #region internal offset mapping

    /// <summary>
    /// Segment of a paragraph. Segments can have zero length.
    /// </summary>
    internal class SegmentEntry
    {
        #region members

        /// <summary>
        /// Segment number
        /// </summary>
        internal uint Id;

        /// <summary>
        /// Paragraph entry this segment belongs to
        /// </summary>
        internal ParagraphEntry ParaEntry;

        /// <summary>
        /// Start index of segment, relative to artefact's beginning
        /// </summary>
        /// <remarks>
        /// i.e. <see cref="StartIndex"/> != <see cref="StartOffset"/>
        /// </remarks>
        internal uint StartIndex;

        /// <summary>
        /// last index of segment would be <see cref="EndIndex"/> - 1
        /// </summary>
        internal uint EndIndex;

        /// <summary>
        /// Start offset of segment, relative to <see cref="ParaEntry"/> <see cref="ParagraphEntry.StartOffset"/>
        /// </summary>
        internal uint StartOffset;

        /// <summary>
        /// <para>preceding segment entry
        /// </para>
        /// </summary>
        internal SegmentEntry Prev;

        internal SegmentEntry Next;

        /// <summary>
        /// Indicates that this segment is skipped when mapping
        /// </summary>
        internal bool Hidden;

        #endregion members

        #region private properties

        /// <summary>
        /// Start index of paragraph, computed from paragraph entry, relative to artefact beginning
        /// </summary>
        internal uint ParagraphStartIndex => ParaEntry?.StartIndex ?? 0;

        /// <summary>
        /// <see cref="EndIndex"/> - 1.
        /// Last index of the last character. This applies for segments where start index equals end index
        /// as well as for regular segments.
        /// </summary>
        internal uint LastValidIndex => EndIndex - 1;

        /// <summary>
        /// Offset of the last character relative to the segment start. For the last segment of a
        /// paragraph that still has a visible segment after it, one is added so that an end
        /// position reaches past the paragraph boundary. Example: indices 10..15 give 4, or 5 in
        /// that case.
        /// </summary>
        public int LastValidOffset
        {
            get
            {
                // For an empty segment (start equals end) this is -1, or 0 after the increment
                // below.
                var result = (int)(LastValidIndex - StartIndex); // not offset because start of segment may differ from start of paragraph
                if (IsLastSegmentInParagraph() && IsLastValidSegment() == false)
                {
                    result++; // increase offset in case there are more segments in or after this paragraph which will have same index end at this point
                }

                return result;
            }
        }

        #endregion private properties

        #region constructor

        public SegmentEntry(SegmentEntry prevSegmentEntry, uint segmentId, uint startIndex, uint endIndex)
        {
            Id = segmentId;
            StartIndex = startIndex;
            EndIndex = endIndex;
            if (prevSegmentEntry != null)
            {
                Prev = prevSegmentEntry;
                prevSegmentEntry.Next = this;
            }
        }

        #endregion constructor

        #region methods

        internal bool Includes(SegmentEntry otherSegment)
        {
            return StartIndex <= otherSegment.StartIndex && EndIndex >= otherSegment.EndIndex;
        }

        internal SegmentEntry FirstValidSegmentLookForward()
        {
            if (Hidden == false)
            {
                return this;
            }

            if (Next == null)
            {
                return null;
            }

            return Next.FirstValidSegmentLookForward();
        }

        internal SegmentEntry FirstValidSegmentLookBackward()
        {
            if (Hidden == false)
            {
                return this;
            }

            if (Prev == null)
            {
                return null;
            }

            return Prev.FirstValidSegmentLookBackward();
        }

        internal CompareResult CompareOffset(int paraOffset)
        {
            // The paragraph offset is turned into an absolute index so it can be compared with the
            // segment's absolute bounds.
            return CompareIndex((int)ParagraphStartIndex + paraOffset);
        }

        private CompareResult CompareIndex(int index)
        {
            if (index < StartIndex)
            {
                return CompareResult.Before;
            }

            // EndIndex is exclusive, so an index equal to it counts as After.
            if (index >= EndIndex)
            {
                return CompareResult.After;
            }

            return CompareResult.Within;
        }

        /// <summary>
        /// Offset of the given paragraph offset relative to the start of this segment
        /// </summary>
        internal int SegmentOffset(int paraOffset)
        {
            // Do not cache this value, because it is individually computed from paragraph's stored start offset
            return (int)ParagraphStartIndex + paraOffset - (int)StartIndex;
        }

        private bool IsLastSegmentInParagraph()
        {
            return Next == null || Next.ParaEntry != ParaEntry;
        }

        private bool IsLastValidSegment()
        {
            if (Next == null)
            {
                return true;
            }

            return Next.FirstValidSegmentLookForward() == null;
        }

        /// <summary>
        /// Adds the deltas of every anomaly in this paragraph that lies fully inside this segment
        /// and starts at or before the given position. An anomaly not yet passed adds only the
        /// distance up to it. Anomalies must be in ascending order, because the loop stops at the
        /// first one that starts after the position.
        /// </summary>
        internal uint NormalizedStartOffset(uint segmentOffset)
        {
            var anomalies = ParaEntry.Anomalies;
            if (anomalies.Any() == false)
            {
                return segmentOffset;
            }

            var currentDeviation = segmentOffset;
            // Absolute index of the requested position, although it is named paragraphIndex.
            var paragraphIndex = (int)(StartIndex + segmentOffset);
            foreach (var anomaly in anomalies)
            {
                if (anomaly.StartsBehind(paragraphIndex))
                {
                    /* already counted up to calculation offset */
                    return currentDeviation;
                }

                if (anomaly.OccursIn(StartIndex, EndIndex))
                {
                    var delta = anomaly.EndsBefore(paragraphIndex) ? anomaly.Delta : anomaly.StartIndex - 1 - paragraphIndex;
                    // A negative delta is added through unsigned wrap-around; the result is
                    // correct as long as it does not drop below zero.
                    currentDeviation = (uint)(currentDeviation + delta);
                }
            }

            return currentDeviation;
        }

        internal uint NormalizedEndOffsetPlusOne(uint segmentOffset)
        {
            return NormalizedStartOffset(segmentOffset) + 1u;
        }

        #endregion methods
    }

    internal class AnomalyEntry
    {
        #region members

        /// <summary>
        /// Start index of anomaly
        /// </summary>
        internal readonly int StartIndex;

        /// <summary>
        /// <see cref="StartIndex"/> for positive <see cref="Delta"/>, otherwise <see cref="StartIndex"/> - <see cref="Delta"/>
        /// </summary>
        internal readonly int EndIndex;

        /// <summary>
        /// Delta can be positive or negative.
        /// </summary>
        internal readonly int Delta;

        #endregion members


        #region constructor

        public AnomalyEntry(uint startIndex, short delta)
        {
            StartIndex = (int)startIndex;
            Delta = delta;
            // A positive delta takes up no range; a negative one covers |delta| indices. Example:
            // start 100 with delta -3 ends at 103.
            EndIndex = Delta > 0 ? StartIndex : StartIndex - Delta;
        }

        #endregion constructor

        #region methods

        /// <summary>
        /// The whole range of the anomaly must lie within [startIndex, endIndex].
        /// </summary>
        internal bool OccursIn(uint startIndex, uint endIndex)
        {
            return StartIndex >= startIndex && EndIndex <= endIndex;
        }

        internal bool StartsBehind(int originalIndex)
        {
            return StartIndex > originalIndex;
        }

        internal bool EndsBefore(int originalIndex)
        {
            return EndIndex <= originalIndex;
        }

        #endregion methods
    }

    internal enum CompareResult
    {
        Before,
        Within,
        After
    }

    /// <summary>
    /// Result of a scan over a paragraph's segments: either an exact match with its
    /// segment-relative offset, or the nearest neighbours on each side.
    /// </summary>
    private class SegmentSearchMatch
    {
        public SegmentEntry EntryBefore;
        public SegmentEntry EntryAfter;
        public SegmentEntry MatchingEntry;
        public int MatchingOffset;

        /// <summary>
        /// Register the match and reset <see cref="EntryBefore"/> and <see cref="EntryAfter"/>
        /// </summary>
        public void RegisterMatch(SegmentEntry matchingEntry, int matchingOffset)
        {
            MatchingEntry = matchingEntry;
            MatchingOffset = matchingOffset;
            EntryBefore = null;
            EntryAfter = null;
        }
    } // SegmentSearchMatch

    #region ParagraphEntry

    /// <summary>
    /// Paragraph entry holding its segments and anomalies.
    /// </summary>
    internal class ParagraphEntry
    {
        #region members

        /// <summary>
        /// Preceding <see cref="ParagraphEntry"/>
        /// </summary>
        internal ParagraphEntry Prev;

        /// <summary>
        /// Following <see cref="ParagraphEntry"/>
        /// </summary>
        internal ParagraphEntry Next;

        /// <summary>
        /// Paragraph number - list index (enumerated from 1)
        /// </summary>
        internal uint ParagraphNr;

        /// <summary>
        /// Start index of paragraph, relative to artefact's beginning
        /// </summary>
        /// <remarks>
        /// i.e. Usually <see cref="StartIndex"/> != <see cref="StartOffset"/>,
        /// Mappings for locations in paragraph necessitate start offset, because
        /// location offsets are relative to paragraph start and not to artefact start.
        /// </remarks>
        internal uint StartIndex;

        /// <summary>
        /// Offset of the first segment, relative to <see cref="StartIndex"/>
        /// </summary>
        internal int StartOffset;

        /// <summary>
        /// Offset of the last valid index of the last added segment, relative to <see cref="StartIndex"/>
        /// </summary>
        internal int LastOffset;

        /// <summary>
        /// End index of this paragraph, i.e. the start index of the following paragraph if there is one.
        /// <br/>
        /// Last index of this paragraph is <see cref="ParagraphEntry.EndIndex"/> - 1
        /// </summary>
        internal uint EndIndex
        {
            get
            {
                if (Next != null)
                {
                    return Next.StartIndex;
                }

                // with following code we prevent underflow
                return (uint)((long)StartIndex + LastOffset);
            }
        }

        #endregion members

        #region additional properties

        internal List<SegmentEntry> Segments = new();

        public int AmountOfAnomalies => Anomalies.Count;

        internal List<AnomalyEntry> Anomalies = new();

        #endregion additional properties

        #region constructor

        internal ParagraphEntry(uint paragraphNr, uint startIndex, ParagraphEntry prevEntry)
        {
            ParagraphNr = paragraphNr;
            StartIndex = startIndex;
            if (prevEntry != null)
            {
                prevEntry.Next = this;
                Prev = prevEntry;
            }
        }

        #endregion constructor

        /// <summary>
        /// Add a segment entry to this paragraph (thus connecting segments and paragraphs)
        /// </summary>
        /// <remarks>
        /// Called only in initialization-phase
        /// </remarks>
        internal void AddSegment(SegmentEntry segment)
        {
            // Must be worked out before the segment is added.
            var isFirstSegment = HasSegments == false;
            var lastSegment = LastKnownSegmentEntry();
            segment.ParaEntry = this;
            if (isFirstSegment)
            {
                // If the first segment does not start at the paragraph start, it is hidden and
                // moved back to the paragraph start, so the paragraph range has no uncovered
                // lead-in.
                StartOffset = (int)(segment.StartIndex - StartIndex);
                if (StartOffset != 0)
                {
                    segment.Hidden = true;
                    /* Correct start index of segment to start index of paragraph */
                    segment.StartIndex = StartIndex;
                }
            }

            // Only segments of this paragraph are compared; lastSegment may belong to an earlier
            // paragraph.
            if (IsOneSegmentOfOwn(lastSegment))
            {
                // A segment with the same start replaces the previous one. Its Prev/Next links
                // were already set in the constructor and are then reset below.
                if (lastSegment.StartIndex == segment.StartIndex)
                {
                    // remove last segment, since current one has equal start mark
                    Segments = Segments.GetRange(0, Segments.Count - 1);
                    // use next newest segment
                    lastSegment = LastKnownSegmentEntry();
                }
                else
                {
                    foreach (var otherSegment in Segments)
                    {
                        if (otherSegment.Includes(segment))
                        {
                            /* segment is included in another one, therefore mark that entry as hidden */
                            otherSegment.Hidden = true;
                        }
                    }
                }
            }

            if (lastSegment != null)
            {
                lastSegment.Next = segment;
                segment.Prev = lastSegment;
            }

            // The last segment added decides LastOffset, even if an earlier segment reached
            // further.
            LastOffset = (int)(segment.LastValidIndex - StartIndex);
            Segments.Add(segment);
        }

        private bool HasSegments => Segments.Count > 0;

        private bool HasValidSegments => HasSegments;

        private bool IsOneSegmentOfOwn(SegmentEntry segmentEntry)
        {
            if (segmentEntry == null)
            {
                return false;
            }

            return ReferenceEquals(segmentEntry.ParaEntry, this);
        }

        /// <summary>
        /// Last segment of this paragraph or, if it has none, of the preceding paragraphs.
        /// </summary>
        private SegmentEntry LastKnownSegmentEntry()
        {
            // First search current paragraph, in current paragraph search only for segments and not for gaps
            if (HasSegments)
            {
                return Segments.Last();
            }

            if (Prev != null)
            {
                return Prev.LastKnownSegmentEntry();
            }

            return null;
        }

        /// <summary>
        /// Get first non-hidden segment of this paragraph.
        /// </summary>
        private SegmentEntry FirstValidSegment()
        {
            if (HasValidSegments == false)
            {
                return null;
            }

            var result = Segments.First().FirstValidSegmentLookForward();
            // A forward search can run into a later paragraph, so a result that belongs to another
            // paragraph is rejected.
            return IsOneSegmentOfOwn(result) ? result : null;
        }

        /// <summary>
        /// Returns false without storing the anomaly if it does not lie entirely inside this
        /// paragraph's index range.
        /// </summary>
        internal bool CheckAndAssignAnomaly(AnomalyEntry entry)
        {
            if (entry.OccursIn(StartIndex, EndIndex) == false)
            {
                return false;
            }

            Anomalies.Add(entry);
            return true;
        }

        /// <summary>
        /// Get last non-hidden segment of this paragraph.
        /// </summary>
        private SegmentEntry LastValidSegment()
        {
            if (HasValidSegments == false)
            {
                return null;
            }

            var result = Segments.Last().FirstValidSegmentLookBackward();
            return IsOneSegmentOfOwn(result) ? result : null;
        }

        /// <summary>
        /// First valid segment of the next following paragraph that has segments.
        /// </summary>
        private SegmentEntry NextValidSegment()
        {
            if (Next == null)
            {
                return null;
            }

            if (Next.HasValidSegments == false)
            {
                return Next.NextValidSegment(); /* recursion */
            }

            return Next.FirstValidSegment();
        }

        /// <summary>
        /// Last valid segment of the nearest preceding paragraph that has segments.
        /// </summary>
        private SegmentEntry PrevValidSegment()
        {
            if (Prev == null)
            {
                return null;
            }

            if (Prev.HasValidSegments == false)
            {
                return Prev.PrevValidSegment(); /* recursion */
            }

            return Prev.LastValidSegment();
        }

        /// <summary>
        /// Main functional method: implementing methods for
        /// <list type="number">
        /// <item>mapping of start offset in paragraph</item>
        /// <item>mapping of end offset in paragraph</item>
        /// </list>
        /// </summary>
        /// <param name="paraOffset">Paragraph-relative offset</param>
        /// <returns><see cref="SegmentIdWithOffset"/> or null</returns>
        internal SegmentIdWithOffset MapStartOffset(int paraOffset)
        {
            SegmentEntry lastValidSegment; // helper declaration to minimize later single calculations

            if (HasValidSegments == false)
            {
                lastValidSegment = NextValidSegment();
                if (lastValidSegment != null)
                {
                    return MappedStartFor(lastValidSegment);
                }

                lastValidSegment = PrevValidSegment();
                if (lastValidSegment != null)
                {
                    return MappedEndPlusOneFor(lastValidSegment);
                }

                return null;
            }

            // Positions before the first segment move forward to the start of the first visible
            // segment.
            if (paraOffset < StartOffset)
            {
                var firstValidSegment = FirstValidSegment();
                if (firstValidSegment == null)
                {
                    return null;
                }

                return MappedStartFor(firstValidSegment);
            }

            // Positions after the last segment snap to just past the end of the last visible
            // segment.
            if (paraOffset > LastOffset)
            {
                lastValidSegment = LastValidSegment();
                if (lastValidSegment == null)
                {
                    return null;
                }

                return MappedEndPlusOneFor(lastValidSegment);
            }

            var match = SearchMatchForOffset(paraOffset);
            return MappedStartFor(match);
        }

        /// <summary>
        /// Maps an end offset in paragraph to a segment based position.
        /// </summary>
        internal SegmentIdWithOffset MapEndOffset(int paraOffset)
        {
            SegmentEntry lastValidSegment; // helper declaration to minimize later single calculations

            // A paragraph without segments: a start position uses the next paragraph's start, and
            // an end position, checked first here, uses the end of the previous paragraph.
            if (HasValidSegments == false)
            {
                lastValidSegment = PrevValidSegment();
                if (lastValidSegment != null)
                {
                    return MappedEndPlusOneFor(lastValidSegment);
                }

                lastValidSegment = NextValidSegment();
                if (lastValidSegment != null)
                {
                    return MappedStartFor(lastValidSegment);
                }

                return null;
            }

            // An end position before the first segment falls back to the end of the preceding
            // content first, so the range does not run on into this paragraph.
            if (paraOffset < StartOffset)
            {
                lastValidSegment = PrevValidSegment();
                if (lastValidSegment != null)
                {
                    return MappedEndPlusOneFor(lastValidSegment);
                }

                var firstValidSegment = FirstValidSegment();
                if (firstValidSegment == null)
                {
                    return null;
                }

                return MappedStartFor(firstValidSegment);
            }

            if (paraOffset > LastOffset)
            {
                lastValidSegment = LastValidSegment();
                if (lastValidSegment == null)
                {
                    return null;
                }

                return MappedEndPlusOneFor(lastValidSegment);
            }

            var match = SearchMatchForOffset(paraOffset);
            return MappedEndPlusOneFor(match);
        }

        private SegmentIdWithOffset MappedStartFor(SegmentSearchMatch match)
        {
            if (match.MatchingEntry != null)
            {
                return MappedStartFor(match.MatchingEntry, match.MatchingOffset);
            }

            if (match.EntryAfter != null)
            {
                return MappedStartFor(match.EntryAfter);
            }

            if (match.EntryBefore != null)
            {
                return MappedEndPlusOneFor(match.EntryBefore);
            }

            return null;
        }

        private SegmentIdWithOffset MappedStartFor(SegmentEntry desiredSegment)
        {
            if (desiredSegment == null)
            {
                return null;
            }

            return MappedStartFor(desiredSegment, desiredSegment.StartOffset); /* offset is irrelevant (should be 0)*/
        }

        private SegmentIdWithOffset MappedStartFor(SegmentEntry desiredSegment, int segmentOffset)
        {
            return MappedStartFor(desiredSegment, (uint)segmentOffset);
        }

        /// <summary>
        /// Mapping start offset of segment and adapting offset according to hidden segments or anomalies.
        /// </summary>
        private SegmentIdWithOffset MappedStartFor(SegmentEntry desiredSegment, uint segmentOffset)
        {
            if (desiredSegment == null)
            {
                return null;
            }

            // A hidden target moves forward to the next visible segment and is mapped to its
            // start. If there is none, the position becomes the end of the last visible segment.
            var newSegment = desiredSegment.FirstValidSegmentLookForward();
            if (newSegment == null)
            {
                newSegment = desiredSegment.FirstValidSegmentLookBackward();
                if (newSegment == null)
                {
                    return null;
                }

                return MappedEndPlusOneFor(newSegment);
            }

            if (ReferenceEquals(newSegment, desiredSegment) == false)
            {
                return MappedStartFor(newSegment);
            }

            // mapping with normalized offset is needed at least in scenario with delta-anomaly/anomalies
            var normalizedOffset = newSegment.NormalizedStartOffset(segmentOffset);
            return new SegmentIdWithOffset(newSegment.Id, normalizedOffset);
        }

        private SegmentIdWithOffset MappedEndPlusOneFor(SegmentSearchMatch match)
        {
            if (match.MatchingEntry != null)
            {
                return MappedEndPlusOneFor(match.MatchingEntry, match.MatchingOffset);
            }

            if (match.EntryBefore != null)
            {
                return MappedEndPlusOneFor(match.EntryBefore);
            }

            if (match.EntryAfter != null)
            {
                return MappedStartFor(match.EntryAfter);
            }

            return null;
        }

        private SegmentIdWithOffset MappedEndPlusOneFor(SegmentEntry desiredSegment)
        {
            if (desiredSegment == null)
            {
                return null;
            }

            return MappedEndPlusOneFor(desiredSegment, desiredSegment.LastValidOffset);
        }

        private SegmentIdWithOffset MappedEndPlusOneFor(SegmentEntry desiredSegment, int segmentOffset)
        {
            return MappedEndPlusOneFor(desiredSegment, (uint)segmentOffset);
        }

        /// <summary>
        /// Mapping end offset of segment and adapting offset according to hidden segments or anomalies.
        /// </summary>
        private SegmentIdWithOffset MappedEndPlusOneFor(SegmentEntry desiredSegment, uint segmentOffset)
        {
            if (desiredSegment == null)
            {
                return null;
            }

            // A hidden target moves back to the previous visible segment's end. If there is none,
            // the position becomes the start of the next visible one.
            var newSegment = desiredSegment.FirstValidSegmentLookBackward(); // important: go backward, since we are mapping end segment/offset
            if (newSegment == null)
            {
                newSegment = desiredSegment.FirstValidSegmentLookForward();
                if (newSegment == null)
                {
                    return null;
                }

                return MappedStartFor(newSegment);
            }

            if (ReferenceEquals(newSegment, desiredSegment) == false)
            {
                return MappedEndPlusOneFor(newSegment);
            }

            // The result is the exclusive end: the normalized offset plus one.
            var normalizedOffset = newSegment.NormalizedEndOffsetPlusOne(segmentOffset);
            return new SegmentIdWithOffset(newSegment.Id, normalizedOffset);
        }

        /// <summary>
        /// Searches the segments of this paragraph for the given paragraph offset
        /// </summary>
        private SegmentSearchMatch SearchMatchForOffset(int paraOffset)
        {
            var result = new SegmentSearchMatch();
            foreach (var segment in Segments)
            {
                var compare = segment.CompareOffset(paraOffset);
                switch (compare)
                {
                    case CompareResult.After:
                    {
                        /* offset lies behind focus segment -> register entry before */
                        result.EntryBefore = segment;
                        break;
                    }

                    case CompareResult.Within:
                    {
                        /* match found! */
                        /* At this point: we don't know how big the complete space between segment start and offset is relative to other anomalies;
                           it might start behind an anomaly thus pushing the offset to a place which is outside of segment scope or it
                           is in an area ahead of all anomalies (anomalies are cumulative deltas...*/
                        var segmentOffset = segment.SegmentOffset(paraOffset);
                        result.RegisterMatch(segment, segmentOffset);
                        break;
                    }

                    case CompareResult.Before:
                    {
                        /* offset lies ahead of focus segment
                             IMPORTANT: It is hereby ensured that EntryAfter is never set if a matching entry was found before*/
                        if (result.MatchingEntry == null)
                        {
                            result.EntryAfter = segment;
                        }

                        // Segments are in ascending order, so the first segment lying after the
                        // offset ends the scan.
                        return result;
                    }
                } // switch
            }

            // loop terminated (circumstances: offset behind or within last segments)
            return result;
        }
    } // ParagraphEntry

    #endregion ParagraphEntry

    #endregion internal offset mapping

    #region mapping methods

    private SegmentIdWithOffset MapStart(ParagraphColumnTextLocation paragraphBasedLocation)
    {
        return MapStart(new SegmentIdWithOffset(paragraphBasedLocation.StartParagraphNumber, paragraphBasedLocation.StartColumnNumber));
    }

    private SegmentIdWithOffset MapStart(SegmentIdWithOffset positionToBeMapped)
    {
        var paraEntry = ParagraphEntryWithNr(positionToBeMapped.Id);
        if (paraEntry == null)
        {
            SignalMissingParagraphEntry(positionToBeMapped.Id);
        }

        // Columns count from 1, offsets from 0. Example: column 1 becomes offset 0.
        var offsetInParagraph = positionToBeMapped.Offset - 1;
        return paraEntry.MapStartOffset(offsetInParagraph);
    }

    private SegmentIdWithOffset MapEnd(ParagraphColumnTextLocation paragraphBasedLocation)
    {
        return MapEnd(new SegmentIdWithOffset(paragraphBasedLocation.EndParagraphNumber, paragraphBasedLocation.EndColumnNumber));
    }

    private SegmentIdWithOffset MapEnd(SegmentIdWithOffset positionToBeMapped)
    {
        // The "don't care" marker (-1, -1) is passed through without mapping.
        if (positionToBeMapped.IsDoNotCare)
        {
            return positionToBeMapped;
        }

        var paraEntry = ParagraphEntryWithNr(positionToBeMapped.Id);
        if (paraEntry == null)
        {
            SignalMissingParagraphEntry(positionToBeMapped.Id);
        }

        var offsetInParagraph = positionToBeMapped.Offset - 1;
        return paraEntry.MapEndOffset(offsetInParagraph);
    }

    /// <summary>
    /// Main mapping method for class Text Location Mapper. Mapping paragraph-based into segment based locations. 
    /// <br/>
    /// <br/>
    /// </summary>
    public SegmentOffsetTextLocation Map(ParagraphColumnTextLocation paragraphBasedLocation)
    {
        // Returns null if either end cannot be mapped. Unknown paragraph numbers throw instead.
        var mappedStart = MapStart(paragraphBasedLocation);
        if (mappedStart == null)
        {
            return null;
        }

        var mappedEnd = MapEnd(paragraphBasedLocation);
        if (mappedEnd == null)
        {
            return null;
        }

        return new SegmentOffsetTextLocation(mappedStart.Id, mappedStart.Offset, mappedEnd.Id, mappedEnd.Offset, MediaContentType.TextDocument);
    }

    /// <summary>
    /// Mapping a start position given by paragraph number and column to a segment based location.
    /// </summary>
    public SegmentOffsetTextLocation Map(int paragraphNumber,
                                         int column)
    {
        // The location created here holds only a start, so the end part may not need mapping.
        return Map(ParagraphColumnTextLocation.ForStart(paragraphNumber, column));
    }

    #endregion mapping methods

    #endregion mapping

    #region exception handling

    private void SignalMissingParagraphEntry(int paragraphNumber)
    {
        throw new TextLocationMapperException(string.Format("Entry is missing for requested paragraph number: {0}".NlsNeutral(), paragraphNumber));
    }

    private void SignalInvalidSourceFormat()
    {
        throw new TextLocationMapperException("The given (binary) source has an invalid format".NlsNeutral());
    }

    private void SignalUnsupportedSourceVersion()
    {
        throw new TextLocationMapperException("The version of the (binary) source is not supported".NlsNeutral());
    }

    private void SignalSourceFileUnavailable()
    {
        throw new TextLocationMapperException("The given (binary) source file is absent".NlsNeutral());
    }

    #endregion exception handling
}
