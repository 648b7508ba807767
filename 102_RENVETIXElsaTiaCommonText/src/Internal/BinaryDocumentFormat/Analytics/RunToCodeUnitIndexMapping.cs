using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
    // Implements mapping from runs to string indexes. For non-text runs, there
    // are two valid indexes: either the start string index or (start index + 1).
    struct RunToCodeUnitIndexMapping : IComparable<RunToCodeUnitIndexMapping>
    {
        // Initializes a text run to string index mapping.
        public static RunToCodeUnitIndexMapping CreateTextRun(int runId, Range codeUnitRange)
        {
            // A zero length is allowed, so empty text runs still map to a position.
            if (runId < 0)
                throw new ArgumentOutOfRangeException(nameof(runId));
            if (codeUnitRange.Start < 0)
                throw new ArgumentOutOfRangeException(nameof(codeUnitRange));
            if (codeUnitRange.Length < 0)
                throw new ArgumentOutOfRangeException(nameof(codeUnitRange));

            return new RunToCodeUnitIndexMapping(runId,
                codeUnitRange.Start, codeUnitRange.Length);
        }
        // Initializes a run to string index mapping of a non text run. Handles
        // both ends (text before and text after).
        public static RunToCodeUnitIndexMapping CreateNonTextRun(int runId, Range codeUnitRange)
        {
            if (runId < 0)
                throw new ArgumentOutOfRangeException(nameof(runId));
            if (codeUnitRange.Start < 0)
                throw new ArgumentOutOfRangeException(nameof(codeUnitRange));
            // A non-text run needs at least one code unit, because a zero length complements to -1
            // and would be read back as a text run of length 0.
            if (codeUnitRange.Length <= 0)
                throw new ArgumentOutOfRangeException(nameof(codeUnitRange));

            // Storing the complemented length makes the sign mark the run as non-text. For
            // example, length 1 is stored as -2.
            return new RunToCodeUnitIndexMapping(runId,
                codeUnitRange.Start, ~codeUnitRange.Length);
        }

        public readonly int RunId;

        internal readonly int CodeUnitIndex;
        internal readonly int EncodedLength;

        int CodeUnitLength => IsTextRun ? EncodedLength : ~EncodedLength;
        int NextCodeUnitIndex => CodeUnitIndex + CodeUnitLength;
        bool IsTextRun => EncodedLength >= 0;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        internal RunToCodeUnitIndexMapping(
            int runId, int codeUnitIndex, int encodedLength)
        {
            CodeUnitIndex = codeUnitIndex;
            RunId = runId;
            EncodedLength = encodedLength;
        }

        public int CodeUnitIndexForPosition(TextPosition position)
        {
            if (position.IsText)
            {
                Debug.Assert(position.TextOffset >= 0, "Did not expect negative text offset.");
                // map text strings if we have an actual string run,
                // otherwise select index closer to index or next index position.
                // The only edge case is when text offset exactly matches the length.
                if (IsTextRun)
                {
                    return CodeUnitIndex +
                        position.TextOffset.AtMost(CodeUnitLength);
                }
                else
                {
                    // Inside an atomic run, the offset snaps to the nearer boundary, with ties
                    // going to the start. For example, for a run at 10 of length 1, offset 0 gives
                    // 10 and offset 1 gives 11.
                    var match = CodeUnitIndex +
                        position.TextOffset.AtMost(CodeUnitLength);
                    return (CodeUnitIndex - match).Abs() > (NextCodeUnitIndex - match).Abs() ?
                        NextCodeUnitIndex : CodeUnitIndex;
                }
            }
            else
            {
                return position.IsAtAtomicRunStart ? CodeUnitIndex : NextCodeUnitIndex;
            }
        }

        /// <summary>
        /// Mappings sort by run id alone, so after sorting they can be searched by id.
        /// </summary>
        int IComparable<RunToCodeUnitIndexMapping>.CompareTo(RunToCodeUnitIndexMapping other)
        {
            return RunId.CompareTo(other.RunId);
        }

        public override string ToString()
        {
            return IsTextRun ? $"#{RunId}: {CodeUnitIndex}|...λ{CodeUnitLength}...|{NextCodeUnitIndex}" :
                $"#{RunId}: {CodeUnitIndex}| λ{CodeUnitLength} |{NextCodeUnitIndex}";
        }
    }
}
