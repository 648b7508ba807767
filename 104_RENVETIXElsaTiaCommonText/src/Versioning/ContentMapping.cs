using System;
using System.IO;
using System.Runtime.Serialization;
using RENVETIX.ElsaTia.Common.Text.Exceptions;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    /// <summary>
    /// Defines a pair of text range or atomic run in an original edit sheet with
    /// the matching range or atomic run in a version of this sheet. Certain 
    /// ranges or atomic runs may be added or removed in either the sheet or
    /// its edited version.
    /// </summary>
    public struct ContentMapping : IEquatable<ContentMapping>
    {
        /// <summary>
        /// The offset fields hold a text offset when zero or greater. These negative values mark a
        /// side that carries no text offset. IsOriginalTextContent and IsEditedTextContent test
        /// only the sign, so any new marker must stay negative and distinct from the other two.
        /// </summary>
        private const int AtStartValue = -1;
        private const int AtEndValue = -2;
        /// <summary>
        /// Stored for an atomic-run side whose position is not given. OriginalRelativePosition and
        /// EditedRelativePosition read it back as AtEnd, because only AtStartValue decodes as
        /// AtStart.
        /// </summary>
        private const int NotRelevantValue = -3;

        /// <summary>
        /// A matching side stores its run id as given. A deleted original side or an added edited
        /// side stores the bitwise complement, and IsDeleted and IsAdded test only the sign of
        /// these fields. Complement rather than negation keeps id 0 distinguishable: ~0 is -1 and
        /// ~5 is -6, while -0 would still read as a match.
        /// </summary>
        private readonly int EncodedOriginalRunId;
        private readonly int EncodedEditedRunId;
        private readonly int EncodedOriginalOffsetOrPosition;
        private readonly int EncodedEditedOffsetOrPosition;
        /// <summary>
        /// One length serves both sides. TextLength and AtomicRunLength return this same field and
        /// differ only in which side kinds they accept.
        /// </summary>
        private readonly int EncodedLength;

        /// <summary>
        /// Convenience method to create a matching text content mapping.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="originalTextOffset">Text offset to text range in original run</param>
        /// <param name="editedRunId">Edited run id</param>
        /// <param name="editedTextOffset">Text offset to text range in edited run</param>
        /// <param name="length">Text range length</param>
        /// <returns>Matching text content mapping</returns>
        public static ContentMapping MapMatchingTextContent(int originalRunId, int originalTextOffset, int editedRunId,
            int editedTextOffset, int length)
        {
            // Both run ids must be positive and both offsets non-negative. A length of zero is
            // accepted and gives an empty matched range.
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(originalRunId, originalTextOffset, editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// Convinience method to create a matching atomic run mapping.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="editedRunId">Edited run id</param>
        /// <param name="length">Atomic run length</param>
        /// <returns>Matching atomic run mapping</returns>
        public static ContentMapping MapMatchingAtomicRun(int originalRunId, int editedRunId, int length)
        {
            // Atomic runs take no offsets, so both offset fields get NotRelevantValue and both
            // sides read as atomic runs. Length must be at least 1.
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(originalRunId, NotRelevantValue, editedRunId, NotRelevantValue, length);
        }

        /// <summary>
        /// Convenience method to create a deleted text content mapping.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="originalTextOffset">Text offset to text range in original run</param>
        /// <param name="length">Text range length</param>
        /// <param name="editedRunId">Edited run id (after which the hypothetic deleted part would have been)</param>
        /// <param name="editedTextOffset">Text offset to position in edited run (after which the hypothetic deleted part would have been)</param>
        /// <returns>Deleted text content mapping</returns>
        public static ContentMapping MapDeletedTextContent(int originalRunId, int originalTextOffset, int length,
            int editedRunId,
            int editedTextOffset)
        {
            // Only positive ids are accepted on both sides in this overload. The original id is
            // stored complemented below.
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            // Complementing the original id marks the mapping as deleted. For example, 3 is stored
            // as -4, and OriginalRunId turns it back into 3.
            return new ContentMapping(~originalRunId, originalTextOffset, editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// Convenience method to create a deleted text content mapping.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="originalTextOffset">Text offset to text range in original run</param>
        /// <param name="length">Text range length</param>
        /// <param name="editedRunId">Edited run id (after which the hypothetic deleted part would have been or
        /// negative if the hypothetic deleted text would have been the first text in the edited document, no 
        /// runs before this run)</param>
        /// <param name="editedPosition">Relative position in edited run (after which the hypothetic deleted part would have been)</param>
        /// <returns>Deleted text content mapping</returns>
        public static ContentMapping MapDeletedTextContent(int originalRunId, int originalTextOffset, int length,
            int editedRunId,
            RelativePosition editedPosition)
        {
            // Zero is accepted for editedRunId here, unlike in the offset overload. The result
            // still passes IsValid because the edited offset field then holds -1 or -2, never 0.
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            // Any RelativePosition other than AtStart is stored as AtEndValue. The edited side
            // then reads as an atomic run (IsEditedTextContent false), so EditedTextOffset throws
            // and EditedRelativePosition has to be used instead.
            return new ContentMapping(
                ~originalRunId,
                originalTextOffset,
                editedRunId,
                editedPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue,
                length);
        }

        /// <summary>
        /// Convenience method to create a deleted atomic run mapping where the atomic run and 
        /// hypothetic position in the edited document are both known.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="length">Atomic run length (always 1)</param>
        /// <param name="editedRunId">Edited run id (after which the hypothetic deleted part would have been)</param>
        /// <param name="editedTextOffset">Text offset to position in edited run (after which the hypothetic deleted part would have been)</param>
        /// <returns>Deleted atomic run mapping</returns>
        public static ContentMapping MapDeletedAtomicRun(int originalRunId, int length,
            int editedRunId,
            int editedTextOffset)
        {
            // The edited side here is a text offset, so IsEditedTextContent is true although the
            // original side is an atomic run. EditedTextRange then returns an empty range at that
            // offset.
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            // The original side gets NotRelevantValue, so it reads as an atomic run; the id
            // complement marks it as deleted.
            return new ContentMapping(~originalRunId, NotRelevantValue, editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// Convenience method to create a deleted atomic run mapping where the atomic run is known
        /// but the hypothetic position is at either the start or the end of a run in the edited document.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="length">Atomic run length</param>
        /// <param name="editedRunId">Edited run id (after which the hypothetic deleted part would have been or 
        /// negative if the hypothetic deleted part would have been at the document start with no runs before the run)</param>
        /// <param name="editedPosition">Relative position in run in edited document to where the atomic run
        /// would have been if had not been deleted</param>
        /// <returns>Deleted atomic run mapping .</returns>
        public static ContentMapping MapDeletedAtomicRun(int originalRunId, int length,
            int editedRunId,
            RelativePosition editedPosition)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            // As in the other relative-position overloads, zero is accepted. The AtStart or AtEnd
            // marker keeps the edited side non-zero for IsValid.
            if (editedRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id negative.".NlsNeutral());

            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(
                ~originalRunId,
                NotRelevantValue,
                editedRunId,
                editedPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue,
                length);
        }

        /// <summary>
        /// Convenience method to create an added text content mapping.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="originalTextOffset">Text offset to position in original run (after which the added text came)</param>
        /// <param name="editedRunId">Edited run id</param>
        /// <param name="editedTextOffset">Text offset to text range in edited run</param>
        /// <param name="length">Text range length</param>
        /// <returns>Added text content mapping</returns>
        public static ContentMapping MapAddedTextContent(int originalRunId, int originalTextOffset, int editedRunId,
            int editedTextOffset,
            int length)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            // Complementing the edited id marks the mapping as added. For example, 2 is stored as
            // -3, and EditedRunId turns it back into 2.
            return new ContentMapping(originalRunId, originalTextOffset, ~editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// Convenience method to create an added text content mapping.
        /// </summary>
        /// <param name="originalRunId">Original run id</param>
        /// <param name="originalPosition">Relative position in run in original document (after which the added text came)</param>
        /// <param name="editedRunId">Edited run id</param>
        /// <param name="editedTextOffset">Text offset to text range in edited run</param>
        /// <param name="length">Text range length</param>
        /// <returns>Added text content mapping</returns>
        public static ContentMapping MapAddedTextContent(int originalRunId, RelativePosition originalPosition, int editedRunId,
            int editedTextOffset,
            int length)
        {

            // Zero is accepted for originalRunId here. The original offset field then holds -1 or
            // -2, so IsValid stays true.
            if (originalRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset,
                    "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            // Any RelativePosition other than AtStart is stored as AtEndValue, which makes the
            // original side read as an atomic run.
            return new ContentMapping(
                originalRunId,
                originalPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue,
                ~editedRunId,
                editedTextOffset,
                length);
        }

        /// <summary>
        /// Convenience method to create an added atomic run mapping where the atomic run and
        /// position in the original document is known but the run in the edited document is not.
        /// </summary>
        /// <param name="originalRunId">Original run id (after which the added atomic run came)</param>
        /// <param name="originalTextOffset">Text offset to position in original run</param>
        /// <param name="editedRunId">Edited run id (after which the atomic run was added)</param>
        /// <param name="length">Atomic run length (always 1)</param>
        /// <returns>Added atomic run mapping</returns>
        public static ContentMapping MapAddedAtomicRun(int originalRunId, int originalTextOffset, int editedRunId,
            int length)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset,
                    "Text offset negative.".NlsNeutral());

            // The edited side gets NotRelevantValue, so the added run reads as an atomic run
            // there. The original side keeps its text offset.
            return new ContentMapping(originalRunId, originalTextOffset, ~editedRunId, NotRelevantValue, length);
        }

        /// <summary>
        /// Convenience method to create an added atomic run mapping where the atomic run and
        /// position in the original document is known but the run in the edited document is not.
        /// </summary>
        /// <param name="originalRunId">Original run id (after which the added atomic run came)</param>
        /// <param name="originalPosition">Relative position in run in original document (after which the atomic run was added)</param>
        /// <param name="editedRunId">Edited run id (after which the atomic run was added)</param>
        /// <param name="length">Atomic run length (always 1)</param>
        /// <returns>Added atomic run mapping</returns>
        public static ContentMapping MapAddedAtomicRun(int originalRunId, RelativePosition originalPosition, int editedRunId,
            int length)
        {
            if (originalRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId,
                    "Run id negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId,
                    "Run id zero or negative.".NlsNeutral());

            // Both sides carry markers here, so the mapping is atomic on both sides; the
            // complemented edited id marks it as added.
            return new ContentMapping(originalRunId, originalPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue, ~editedRunId, NotRelevantValue, length);
        }

        /// <summary>
        /// Values arrive already encoded, from the factories or from BinaryRead, and are stored
        /// unchecked. The parameter order differs from the field declaration order, and BinaryWrite
        /// writes in this parameter order.
        /// </summary>
        private ContentMapping(int encodedOriginalRunId, int encodedOriginalOffsetOrPosition,
            int encodedEditedRunId, int encodedEditedOffsetOrPosition, int encodedLength)
        {
            EncodedOriginalRunId = encodedOriginalRunId;
            EncodedOriginalOffsetOrPosition = encodedOriginalOffsetOrPosition;
            EncodedEditedRunId = encodedEditedRunId;
            EncodedEditedOffsetOrPosition = encodedEditedOffsetOrPosition;
            EncodedLength = encodedLength;
        }

        /// <summary>
        /// Gets if this contains a valid content mapping. Such a struct which has not been
        /// explicitly created using the constructor to pass actual values
        /// is not valid and is in fact the default state of a content mapping in case this
        /// struct is one element in an array of content mappings but has not been assigned
        /// a value. 
        /// </summary>
        public bool IsValid => (EncodedOriginalRunId != 0 || EncodedOriginalOffsetOrPosition != 0)
                               && (EncodedEditedRunId != 0 || EncodedEditedOffsetOrPosition != 0);

        /// <summary>
        /// Gets if the original side of the mapping is a text range (true) or an atomic run (false)
        /// </summary>
        public bool IsOriginalTextContent => EncodedOriginalOffsetOrPosition >= 0;

        /// <summary>
        /// Gets if the original side of the mapping is an atomic run (true) or a text range (false)
        /// </summary>
        public bool IsOriginalAtomicRun => !IsOriginalTextContent;

        /// <summary>
        /// Gets if the edited side of the mapping is a text range (true) or an atomic run (false)
        /// </summary>
        public bool IsEditedTextContent => EncodedEditedOffsetOrPosition >= 0;

        /// <summary>
        /// Gets if the edited side of the mapping is an atomic run (true) or a text range (false)
        /// </summary>
        public bool IsEditedAtomicRun => !IsEditedTextContent;

        /// <summary>
        /// Gets if this mapping is a matching range (true) or not (iow if this is an added or deleted
        /// range).
        /// </summary>
        public bool IsMatching => !IsAdded && !IsDeleted;

        /// <summary>
        /// Gets if this mapping is a matching atomic run (true). Same as setting 'IsMatching' to true
        /// and 'IsOriginalTextContent" to false.
        /// </summary>
        public bool IsMatchingAtomicRun => IsMatching && !IsOriginalTextContent;

        /// <summary>
        /// Gets if this mapping is a matching text range (true). Same as setting 'IsMatching' to true
        /// and 'IsOriginalTextContent" to true.
        /// </summary>
        public bool IsMatchingTextContent => IsMatching && IsOriginalTextContent;

        /// <summary>
        /// Gets if this is a deleted range (true).
        /// </summary>
        public bool IsDeleted => EncodedOriginalRunId < 0;

        /// <summary>
        /// Gets if this is an deleted atomic run (true). Same as setting IsDeleted to true and
        /// IsOriginalTextContent to false.
        /// </summary>
        public bool IsDeletedAtomicRun => IsDeleted && !IsOriginalTextContent;

        /// <summary>
        /// Gets if this is an deleted text range (true). Same as setting IsDeleted to true and
        /// IsOriginalTextContent to true.
        /// </summary>
        public bool IsDeletedTextContent => IsDeleted && IsOriginalTextContent;

        /// <summary>
        /// Gets if this is an added range (true).
        /// </summary>
        public bool IsAdded => EncodedEditedRunId < 0;

        /// <summary>
        /// Gets if this is an added atomic run (true). Same as setting IsAdded to true and
        /// IsEditedTextContent to false.
        /// </summary>
        public bool IsAddedAtomicRun => IsAdded && !IsEditedTextContent;

        /// <summary>
        /// Gets if this is an added text range (true). Same as setting IsAdded to true and
        /// IsEditedTextContent to true.
        /// </summary>
        public bool IsAddedTextContent => IsAdded && IsEditedTextContent;

        /// <summary>
        /// Gets the run id of the range in the original document. Run id is always decoded
        /// and returned as a natural number, regardless of if this story content mapping represents
        /// an added or deleted part of the story.
        /// </summary>
        public int OriginalRunId => IsDeleted ? ~EncodedOriginalRunId : EncodedOriginalRunId;

        /// <summary>
        /// Gets the run id of the range in the edited document. Run id is always decoded
        /// and returned as a natural number, regardless of if this story content mapping represents
        /// an added or deleted part of the story.
        /// </summary>
        public int EditedRunId => IsAdded ? ~EncodedEditedRunId : EncodedEditedRunId;

        /// <summary>
        /// Gets the offset to the original text range in its run. Property 'IsOriginalTextContent'
        /// must be true or this getter will throw.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if this content mapping does not
        /// represent a text range mapping (if property IsOriginalTextContent is false)</exception>
        public int OriginalTextOffset
        {
            get
            {
                if (!IsOriginalTextContent)
                    throw new InvalidOperationException("Property " + nameof(IsOriginalTextContent) +
                                                        " is false.");

                // A text side stores its offset unencoded, so no decoding is needed.
                return EncodedOriginalOffsetOrPosition;
            }
        }

        /// <summary>
        /// Gets the the relative position of the original atomic run. Property 'IsOriginalTextContent'
        /// must be false or this getter will throw.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if this content mapping does not
        /// represent an atomic run mapping (if property IsOriginalTextContent is true)</exception>
        public RelativePosition OriginalRelativePosition
        {
            get
            {
                if (!IsOriginalAtomicRun)
                    throw new InvalidOperationException("Property " + nameof(IsOriginalAtomicRun) + " is false or " + nameof(IsMatching) + " is true.");

                // AtEndValue and NotRelevantValue both decode as AtEnd, so a matching atomic run
                // reports AtEnd here.
                return EncodedOriginalOffsetOrPosition != AtStartValue ? RelativePosition.AtEnd : RelativePosition.AtStart;
            }
        }

        /// <summary>
        /// Gets the offset to the mapped text range in its run in the edited document. Property 'IsEditedTextContent'
        /// must be true or this getter will throw.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if this content mapping does not
        /// represent a text range mapping (if property IsEditedTextContent is false)</exception>
        public int EditedTextOffset
        {
            get
            {
                if (!IsEditedTextContent)
                    throw new InvalidOperationException("Property " + nameof(IsEditedTextContent) +
                                                        " is false.");

                return EncodedEditedOffsetOrPosition;
            }
        }

        /// <summary>
        /// Gets the relative position of the mapped atomic run in the edited document. Property 'IsEditedTextContent'
        /// must be false or this getter will throw.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if this content mapping does not
        /// represent an atomic run mapping (if property IsEditedTextContent is true)</exception>
        public RelativePosition EditedRelativePosition
        {
            get
            {
                if (!IsEditedAtomicRun)
                    throw new InvalidOperationException("Property " + nameof(IsEditedAtomicRun) + " is false or " + nameof(IsMatching) + " is true.");

                // Same decoding as OriginalRelativePosition: only AtStartValue yields AtStart.
                return EncodedEditedOffsetOrPosition != AtStartValue ? RelativePosition.AtEnd : RelativePosition.AtStart;
            }
        }

        /// <summary>
        /// Gets the length of this mapping. Either the original or the edited length can be tested
        /// for this, as both sides are expected to have the same length in case they are either a 
        /// matching range or an added or deleted range.
        /// </summary>
        /// <exception cref="InvalidOperationException">Neither text range in the original nor in the
        /// edited document is a text range.</exception>
        public int TextLength
        {
            get
            {
                // This passes when either side is text. A mapping with one atomic side and one
                // text side therefore returns the same length here and through AtomicRunLength.
                if (!IsOriginalTextContent && !IsEditedTextContent)
                    throw new InvalidOperationException(
                        "Either " + nameof(IsOriginalTextContent) + " or " + nameof(IsEditedTextContent) + " property must be true.");

                return EncodedLength;
            }
        }

        /// <summary>
        /// Gets the length of this mapping. Either the original or the edited length can be tested
        /// for this, as both sides are expected to have the same length in case they are either a 
        /// matching atomic run or an added or deleted atomic run.
        /// </summary>
        /// <exception cref="InvalidOperationException">Neither atomic run in the original nor in the
        /// edited document is an atomic run.</exception>
        public int AtomicRunLength
        {
            get
            {
                // As with TextLength, one side of the required kind is enough.
                if (!IsOriginalAtomicRun && !IsEditedAtomicRun)
                    throw new InvalidOperationException(
                        "Either " + nameof(IsOriginalAtomicRun) + " or " + nameof(IsEditedAtomicRun) + " property must be true.");

                return EncodedLength;
            }
        }

        /// <summary>
        /// Gets the text range that is in or would have been (if the text range was a deleted range) in the original
        /// document.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if IsValid is false.</exception>
        /// <remarks>The returned text range is indifferent of wether this mapping is for a matching, 
        /// added or deleted range or if this is a range mapping or an atomic run mapping. For atomic runs, in
        /// case of an empty text range, the position that is returned by the property OriginalRelativePosition
        /// can be used to derive the position relative to the one in the text range. Note that a deleted range
        /// represents the hypothetic text range that was removed and was in the original document.</remarks>
        public TextRange OriginalTextRange
        {
            get
            {
                // A default instance has all fields zero and would otherwise decode as a matching
                // text range in run 0. This check rejects it. Every factory result leaves at least
                // one non-zero field per side, so it passes.
                if (!IsValid)
                    throw new InvalidOperationException();

                // A deleted text side gives the removed span: offset 4 with length 3 gives 4 to 7.
                // A deleted atomic run spans its whole run from start to end.
                if (IsDeleted)
                {
                    // return the range that has been deleted
                    return IsOriginalTextContent
                        ? new TextRange(new TextPosition(OriginalRunId, OriginalTextOffset), 
                                        new TextPosition(OriginalRunId, OriginalTextOffset + TextLength))
                        : new TextRange(new TextPosition(OriginalRunId, RelativePosition.AtStart),
                                        new TextPosition(OriginalRunId, RelativePosition.AtEnd));
                }

                // The original side of an added mapping has no content. The result is an empty
                // range at the insertion point, either at a text offset or at a relative position.
                if (IsAdded)
                {
                    // return the empty range 
                    return IsOriginalTextContent
                        ? new TextRange(new TextPosition(OriginalRunId, OriginalTextOffset),
                                        new TextPosition(OriginalRunId, OriginalTextOffset))
                        : new TextRange(new TextPosition(OriginalRunId, OriginalRelativePosition),
                                        new TextPosition(OriginalRunId, OriginalRelativePosition));
                }

                //   The property IsMatching is always true if neither IsAdded nor IsDeleted is true.
                return IsMatchingTextContent
                    ? new TextRange(new TextPosition(OriginalRunId, OriginalTextOffset), 
                                    new TextPosition(OriginalRunId, OriginalTextOffset + TextLength))
                    : new TextRange(new TextPosition(OriginalRunId, RelativePosition.AtStart),
                                    new TextPosition(OriginalRunId, RelativePosition.AtEnd));
            }
        }

        /// <summary>
        /// Gets the matching text range or atomic run in the edited document.
        /// </summary>
        /// <exception cref="InvalidOperationException">Thrown if IsValid is false.</exception>
        /// <remarks>The returned text range is indifferent of wether this mapping is for a matching, 
        /// added or deleted range or if this is a range mapping or an atomic run mapping.  For atomic runs, in
        /// case of an empty text range, the position that is returned by the property EditedRelativePosition
        /// can be used to derive the position relative to the one in the text range. Note that a deleted range
        /// represents the hypothetic text range that was removed and was in the original document.</remarks>
        public TextRange EditedTextRange
        {
            get
            {
                if (!IsValid)
                    throw new InvalidOperationException();

                // The edited side of a deleted mapping has no content. The result is an empty
                // range at the offset or relative position where the content would have been.
                if (IsDeleted)
                {
                    // return the empty range 
                    return IsEditedTextContent
                        ? new TextRange(new TextPosition(EditedRunId, EditedTextOffset),
                                        new TextPosition(EditedRunId, EditedTextOffset))
                        : new TextRange(new TextPosition(EditedRunId, EditedRelativePosition),
                                        new TextPosition(EditedRunId, EditedRelativePosition));
                }

                // Only matching mappings get past this branch. The matching return tests only the
                // original side's kind, and the matching factories always give both sides the same
                // kind, so EditedTextOffset does not throw there.
                if (IsAdded)
                {
                    // return the added range
                    return IsEditedTextContent
                        ? new TextRange(new TextPosition(EditedRunId, EditedTextOffset), 
                                        new TextPosition(EditedRunId, EditedTextOffset + TextLength))
                        : new TextRange(new TextPosition(EditedRunId, RelativePosition.AtStart),
                                        new TextPosition(EditedRunId, RelativePosition.AtEnd));
                }

                //   The property IsMatching is always true if neither IsAdded nor IsDeleted is true.
                return IsMatchingTextContent
                    ? new TextRange(new TextPosition(EditedRunId, EditedTextOffset), 
                                    new TextPosition(EditedRunId, EditedTextOffset + TextLength))
                    : new TextRange(new TextPosition(EditedRunId, RelativePosition.AtStart),
                                    new TextPosition(EditedRunId, RelativePosition.AtEnd));
            }
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // This XORs the raw encoded fields. Equal mappings hash equally because Equals
            // compares the same five fields.
            return EncodedOriginalRunId ^
                   EncodedOriginalOffsetOrPosition ^
                   EncodedEditedRunId ^
                   EncodedEditedOffsetOrPosition ^
                   EncodedLength;
        }

        /// <summary>
        /// Tests this content mapping for equality with another content mapping
        /// </summary>
        /// <param name="other">Other content mapping</param>
        /// <returns>True if equal</returns>
        public bool Equals(ContentMapping other)
        {
            // Encoded values are compared. A deleted mapping and a matching mapping with the same
            // ids and offsets therefore differ, because one run id is complemented.
            return EncodedOriginalRunId == other.EncodedOriginalRunId &&
                   EncodedOriginalOffsetOrPosition == other.EncodedOriginalOffsetOrPosition &&
                   EncodedEditedRunId == other.EncodedEditedRunId &&
                   EncodedEditedOffsetOrPosition == other.EncodedEditedOffsetOrPosition &&
                   EncodedLength == other.EncodedLength;
        }

        /// <summary>
        /// Tests this content mapping for equality with another object, if this
        /// is a story content mapping object.
        /// </summary>
        /// <param name="obj">Other object</param>
        /// <returns>True if equal</returns>
        public override bool Equals(object obj)
        {
            return obj is ContentMapping mapping && Equals(mapping);
        }

        /// <summary>
        /// Tests this story content mapping for equality with another story content mapping
        /// </summary>
        /// <param name="left">Left hand side of '=='</param>
        /// <param name="right">Right hand side of '=='</param>
        /// <returns>True if equal</returns>
        public static bool operator == (ContentMapping left, ContentMapping right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Tests for inequality of two story content mappings
        /// </summary>
        /// <param name="left">Left hand side of '!='</param>
        /// <param name="right">Right hand side of '!='</param>
        /// <returns>True of inequal</returns>
        public static bool operator != (ContentMapping left, ContentMapping right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets the string representation of this structure.
        /// </summary>
        /// <returns>String representation of this structure.</returns>
        public override string ToString()
        {
            // A side without content is printed between bars to show a position rather than a
            // span. Each branch calls only the getters valid for that side's kind, so factory-made
            // values print without throwing.
            if (IsDeleted)
            {
                if (IsDeletedTextContent)
                {
                    return IsEditedTextContent
                        ? $"Deleted Text Content #{OriginalRunId} / {OriginalTextOffset} (Len {TextLength}) == |#{EditedRunId} / {EditedTextOffset}|"
                        : $"Deleted Text Content #{OriginalRunId} / {OriginalTextOffset} (Len {TextLength}) == |#{EditedRunId} / {EditedRelativePosition.PrintString()}|";
                }

                return IsEditedTextContent
                    ? $"Deleted Atomic Run #{OriginalRunId} == |#{EditedRunId} / {EditedTextOffset}| "
                    : $"Deleted Atomic Run #{OriginalRunId} == |#{EditedRunId} / {EditedRelativePosition.PrintString()}| ";
            }

            if (IsAdded)
            {
                if (IsAddedTextContent)
                {
                    // The original side of an added text mapping may be an offset or a relative
                    // position, depending on which factory built it.
                    return IsOriginalTextContent
                        ? $"Added Text Content |#{OriginalRunId} / {OriginalTextOffset}| == #{EditedRunId} / {EditedTextOffset} (Len {TextLength})"
                        : $"Added Text Content |#{OriginalRunId} / {OriginalRelativePosition.PrintString()}| == #{EditedRunId} / {EditedTextOffset} (Len {TextLength})";
                }

                return IsOriginalTextContent
                    ? $"Added Atomic Run |#{OriginalRunId} / {OriginalTextOffset}| == #{EditedRunId}"
                    : $"Added Atomic Run |#{OriginalRunId} / {OriginalRelativePosition.PrintString()}| == #{EditedRunId}";
            }

            // Only matching mappings reach this point. A default instance also lands here and
            // prints as run 0.
            if (IsMatchingTextContent)
            {
                return $"Matching Text Content #{OriginalRunId} / {OriginalTextOffset} == #{EditedRunId} / {EditedTextOffset} " +
                       $"(Len {TextLength})";
            }

            return $"Matching Atomic Run #{OriginalRunId} == #{EditedRunId}";
        }

        /// <summary>
        /// Each mapping takes five Int32 values, 20 bytes, in constructor parameter order.
        /// BinaryRead must read them in the same order. The encoded values are written as they are,
        /// so complemented ids and markers round-trip unchanged.
        /// </summary>
        internal void BinaryWrite(BinaryWriter writer)
        {
            writer.Write(EncodedOriginalRunId);
            writer.Write(EncodedOriginalOffsetOrPosition);
            writer.Write(EncodedEditedRunId);
            writer.Write(EncodedEditedOffsetOrPosition);
            writer.Write(EncodedLength);
        }

        internal static ContentMapping BinaryRead(BinaryReader reader)
        {
            {
                // C# evaluates arguments left to right, so the five reads fill the parameters in
                // stream order. No checks run here: 20 zero bytes yield the default instance,
                // which IsValid rejects.
                return new ContentMapping(
                    reader.ReadInt32(),
                    reader.ReadInt32(),
                    reader.ReadInt32(),
                    reader.ReadInt32(),
                    reader.ReadInt32()
                );
            }
        }
    }

    /// <summary>
    /// This exception may carry diagnostic text from a provider, appended to its message.
    /// </summary>
    [Serializable]
    public class ContentMappingException : Exception
    {
        /// <summary>
        /// Holds the diagnostic text untruncated, while Message holds at most the first 64000
        /// characters of it. This is null when no provider was given, when the provider returned
        /// null or threw, or when a constructor without a provider was used.
        /// </summary>
        public string DiagnosticText { get; }

        /// <summary>
        /// The text is fetched once, while the exception is being built.
        /// </summary>
        internal interface IDiagnosticProvider
        {
            string GetDiagnosticText();
        }

        internal ContentMappingException()
        {
        }

        internal ContentMappingException(string message) : base(message)
        {
        }

        /// <summary>
        /// A null provider, or one that throws, gives a message without diagnostics.
        /// </summary>
        internal ContentMappingException(IDiagnosticProvider diagnosticProvider, string message) : 
            this(message, GetDiagnosticMessage(diagnosticProvider))
        {
        }

        /// <summary>
        /// DiagnosticText gets the full text even when it is whitespace only, although GetMessage
        /// leaves the message unchanged in that case.
        /// </summary>
        private ContentMappingException(string message, string diagnosticMessage) : base(GetMessage(message, diagnosticMessage))
        {
            this.DiagnosticText = diagnosticMessage;
        }

        internal ContentMappingException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Only base state is restored here. DiagnosticText is null after deserialization, while
        /// Message still contains any appended diagnostics.
        /// </summary>
        protected ContentMappingException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        private static string GetMessage(string message, string diagnosticMessage)
        {
            // Null, empty or whitespace-only diagnostics leave the message unchanged.
            if (string.IsNullOrWhiteSpace(diagnosticMessage))
                return message;

            // Only the appended part is capped. A 100000-character diagnostic contributes its
            // first 64000 characters, and the message before it is not shortened.
            if (diagnosticMessage.Length > 64000)
                diagnosticMessage = diagnosticMessage.Substring(0, 64000);

            // A blank line separates the message from the diagnostics.
            return message + "\n\n" + diagnosticMessage;
        }

        private static string GetDiagnosticMessage(IDiagnosticProvider diagnosticProvider)
        {
            // Any exception from the provider is swallowed, so building this exception never
            // throws because of the provider.
            try
            {
                return diagnosticProvider?.GetDiagnosticText();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
