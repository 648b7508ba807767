using System;
using System.IO;

using RENVETIX.ElsaTia.Common.Text.Exceptions;

namespace RENVETIX.ElsaTia.Common.Text.Versioning
{
    /// <summary>
    /// Immutable record of one mapped piece, held in five ints. The signs carry the kind. A
    /// complemented original run id marks deleted content, and a complemented edited run id marks
    /// added content. A negative offset field marks an atomic run or a relative position.
    /// </summary>
    public struct ContentMapping : IEquatable<ContentMapping>
    {
        /// <summary>
        /// Negative sentinels stored in place of a text offset. Any negative offset field means
        /// "not text content", so real text offsets must stay zero or above.
        /// </summary>
        private const int AtStartValue = -1;
        private const int AtEndValue = -2;
        /// <summary>
        /// Used where no offset applies. The relative-position getters test only for AtStartValue,
        /// so this value reads back as AtEnd.
        /// </summary>
        private const int NotRelevantValue = -3;

        /// <summary>
        /// Holds the run id, or its bitwise complement when the content is deleted, e.g. run 5 is
        /// stored as ~5 == -6.
        /// </summary>
        private readonly int EncodedOriginalRunId;
        /// <summary>
        /// Holds the run id, or its bitwise complement when the content is added.
        /// </summary>
        private readonly int EncodedEditedRunId;
        /// <summary>
        /// Either a text offset (&gt;= 0) or one of the sentinels above. The sign alone decides
        /// IsOriginalTextContent.
        /// </summary>
        private readonly int EncodedOriginalOffsetOrPosition;
        private readonly int EncodedEditedOffsetOrPosition;
        /// <summary>
        /// Counts UTF-16 code units for text content and atomic runs otherwise. The same field
        /// backs both TextLength and AtomicRunLength.
        /// </summary>
        private readonly int EncodedLength;
        
        /// <summary>
        /// Run ids must be positive. With run id 0 and offset 0 both fields of a side would be
        /// zero, and IsValid would report the mapping as unset. A zero length is accepted.
        /// </summary>
        public static ContentMapping MapMatchingTextContent(
            int originalRunId,
            int originalTextOffset,
            int editedRunId,
            int editedTextOffset,
            int length)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset, "Text offset negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset, "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(originalRunId, originalTextOffset, editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// Both offsets become NotRelevantValue, so both sides read as atomic runs. At least one
        /// run is required.
        /// </summary>
        public static ContentMapping MapMatchingAtomicRun(
            int originalRunId,
            int editedRunId,
            int length)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(originalRunId, NotRelevantValue, editedRunId, NotRelevantValue, length);
        }

        /// <summary>
        /// The original run id is complemented to flag the deletion, and the edited side names the
        /// point where the text was removed. Example: (5, 10, 3, 7, 2) stores -6, 10, 7, 2, 3. The
        /// original range is #5 10..13, and the edited range is empty at #7 offset 2.
        /// </summary>
        public static ContentMapping MapDeletedTextContent(
            int originalRunId,
            int originalTextOffset,
            int length,
            int editedRunId,
            int editedTextOffset)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset, "Text offset negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset, "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(~originalRunId, originalTextOffset, editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// The edited run id may be zero here because the paired position sentinel is negative,
        /// which keeps IsValid true. Any position other than AtStart is stored as AtEndValue.
        /// </summary>
        public static ContentMapping MapDeletedTextContent(
            int originalRunId,
            int originalTextOffset,
            int length,
            int editedRunId,
            RelativePosition editedPosition)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (editedRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset, "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(~originalRunId, originalTextOffset, editedRunId, editedPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue, length);
        }

        /// <summary>
        /// The original side becomes an atomic run through NotRelevantValue. The edited side stays
        /// a text offset marking the deletion point.
        /// </summary>
        public static ContentMapping MapDeletedAtomicRun(
            int originalRunId,
            int length,
            int editedRunId,
            int editedTextOffset)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset, "Text offset negative.".NlsNeutral());

            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(~originalRunId, NotRelevantValue, editedRunId, editedTextOffset, length);
        }

        public static ContentMapping MapDeletedAtomicRun(
            int originalRunId,
            int length,
            int editedRunId,
            RelativePosition editedPosition)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (editedRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id negative.".NlsNeutral());

            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(~originalRunId, NotRelevantValue, editedRunId, editedPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue, length);
        }

        /// <summary>
        /// The edited run id is complemented to flag the addition. The original side names the
        /// insertion point.
        /// </summary>
        public static ContentMapping MapAddedTextContent(
            int originalRunId,
            int originalTextOffset,
            int editedRunId,
            int editedTextOffset,
            int length)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset, "Text offset negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset, "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(originalRunId, originalTextOffset, ~editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// The original run id may be zero because the position sentinel is negative and keeps
        /// IsValid true. Non-AtStart positions are stored as AtEndValue.
        /// </summary>
        public static ContentMapping MapAddedTextContent(
            int originalRunId,
            RelativePosition originalPosition,
            int editedRunId,
            int editedTextOffset,
            int length)
        {
            if (originalRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            if (editedTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(editedTextOffset), editedTextOffset, "Text offset negative.".NlsNeutral());

            if (length < 0)
                throw new ArgumentOutOfRangeException(nameof(length));

            return new ContentMapping(originalRunId, originalPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue, ~editedRunId, editedTextOffset, length);
        }

        /// <summary>
        /// The edited offset becomes NotRelevantValue, so the added content reads as an atomic run
        /// on the edited side.
        /// </summary>
        public static ContentMapping MapAddedAtomicRun(
            int originalRunId,
            int originalTextOffset,
            int editedRunId,
            int length)
        {
            if (originalRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id zero or negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            if (originalTextOffset < 0)
                throw new TextPositionTextOffsetOutOfRangeException(nameof(originalTextOffset), originalTextOffset, "Text offset negative.".NlsNeutral());

            return new ContentMapping(originalRunId, originalTextOffset, ~editedRunId, NotRelevantValue, length);
        }

        public static ContentMapping MapAddedAtomicRun(
            int originalRunId,
            RelativePosition originalPosition,
            int editedRunId,
            int length)
        {
            if (originalRunId < 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(originalRunId), originalRunId, "Run id negative.".NlsNeutral());

            if (editedRunId <= 0)
                throw new TextPositionRunIdOutOfRangeException(nameof(editedRunId), editedRunId, "Run id zero or negative.".NlsNeutral());

            return new ContentMapping(originalRunId, originalPosition == RelativePosition.AtStart ? AtStartValue : AtEndValue, ~editedRunId, NotRelevantValue, length);
        }

        /// <summary>
        /// The parameter order differs from the field declaration order. Offsets follow their run
        /// id, and the length comes last, as the factories and BinaryRead pass them.
        /// </summary>
        private ContentMapping(int encodedOriginalRunId, int encodedOriginalOffsetOrPosition, int encodedEditedRunId, int encodedEditedOffsetOrPosition, int encodedLength)
        {
            this.EncodedOriginalRunId = encodedOriginalRunId;
            this.EncodedOriginalOffsetOrPosition = encodedOriginalOffsetOrPosition;
            this.EncodedEditedRunId = encodedEditedRunId;
            this.EncodedEditedOffsetOrPosition = encodedEditedOffsetOrPosition;
            this.EncodedLength = encodedLength;
        }

        /// <summary>
        /// A side counts as set when its run id or its offset is nonzero. default(ContentMapping)
        /// fails this, and the range getters throw for it. The Is* flags do not consult this, so a
        /// default instance reads as matching text content of length 0.
        /// </summary>
        public bool IsValid => (this.EncodedOriginalRunId != 0 || this.EncodedOriginalOffsetOrPosition != 0) && (this.EncodedEditedRunId != 0 || this.EncodedEditedOffsetOrPosition != 0);
        
        /// <summary>Gets a value indicating whether the content is text or an atomic run. If the content is text (the returned value is true), then OriginalTextOffset is valid and OriginalRelativePosition is not valid. If the content is an atomic run (the returned value is false), then OriginalTextOffset is not valid and OriginalRelativePosition is valid.</summary>
        public bool IsOriginalTextContent => this.EncodedOriginalOffsetOrPosition >= 0;

        /// <summary>Gets a value indicating whether the content is an atomic run. If the content is an atomic run (the returned value is true), then OriginalRelativePosition is valid and OriginalTextOffset is not valid. If the content is text (the returned value is false), then OriginalRelativePosition is not valid and OriginalTextOffset is valid.</summary>
        public bool IsOriginalAtomicRun => !this.IsOriginalTextContent;

        /// <summary>Gets a value indicating whether the content is text or an atomic run. If the content is text (the returned value is true), then EditedTextOffset is valid and EditedRelativePosition is not valid. If the content is an atomic run (the returned value is false), then EditedTextOffset is not valid and EditedRelativePosition is valid.</summary>
        public bool IsEditedTextContent => this.EncodedEditedOffsetOrPosition >= 0;

        /// <summary>Gets a value indicating whether the content is an atomic run. If the content is an atomic run (the returned value is true), then EditedRelativePosition is valid and EditedTextOffset is not valid. If the content is text (the returned value is false), then EditedRelativePosition is not valid and EditedTextOffset is valid.</summary>
        public bool IsEditedAtomicRun => !this.IsEditedTextContent;

        /// <summary>Returns if the content range appears both in the original text and the edited text, i.e. neither IsDeleted nor IsAdded is true. If this property is true, then either IsMatchingTextContent or IsMatchingAtomicRun is true.</summary>
        public bool IsMatching => !this.IsAdded && !this.IsDeleted;

        /// <summary>Returns if the content range appears both in the original text and the edited text, i.e. neither IsDeleted nor IsAdded are true, and refers to atomic runs and not to text content. This property is true iff both IsMatching and IsOriginalAtomicRun are true.</summary>
        public bool IsMatchingAtomicRun => this.IsMatching && !this.IsOriginalTextContent;

        /// <summary>Returns if the content range appears both in the original text and the edited text, i.e. neither IsDeleted nor IsAdded are true, and refers to text content and not to atomic runs. This property is true iff both IsMatching and IsOriginalTextContent are true.</summary>
        public bool IsMatchingTextContent => this.IsMatching && this.IsOriginalTextContent;

        /// <summary>Gets a value indicating whether the content range is deleted, i.e. it only appears in the original text but not in the edited text. If this property is true, then either IsDeletedTextContent or IsDeletedAtomicRun is true.</summary>
        public bool IsDeleted => this.EncodedOriginalRunId < 0;

        /// <summary>Gets a value indicating whether the content range is an atomic run, and it is deleted, i.e. it only appears in the original text but not in the edited text. This property is true iff both IsOriginalAtomicRun and IsDeleted are true.</summary>
        public bool IsDeletedAtomicRun => this.IsDeleted && !this.IsOriginalTextContent;

        /// <summary>Gets a value indicating whether the content range is text content, and it is deleted, i.e. it only appears in the original text but not in the edited text. This property is true iff both IsOriginalTextContent and IsDeleted are true.</summary>
        public bool IsDeletedTextContent => this.IsDeleted && this.IsOriginalTextContent;

        /// <summary>Gets a value indicating whether the content range is added, i.e. it only appears in the edited text but not in the original text. If this property is true, then either IsAddedTextContent or IsAddedAtomicRun is true.</summary>
        public bool IsAdded => this.EncodedEditedRunId < 0;

        /// <summary>Gets a value indicating whether the content range is an atomic run, and it is added, i.e. it only appears in the edited text but not in the original text. This property is true iff both IsEditedAtomicRun and IsAdded are true.</summary>
        public bool IsAddedAtomicRun => this.IsAdded && !this.IsEditedTextContent;

        /// <summary>Gets a value indicating whether the content range is text content, and it is added, i.e. it only appears in the edited text but not in the original text. This property is true iff both IsEditedTextContent and IsAdded are true.</summary>
        public bool IsAddedTextContent => this.IsAdded && this.IsEditedTextContent;

        /// <summary>Gets the id of the run that the content range belongs to in the original text. This value is valid iff IsValid is true.</summary>
        public int OriginalRunId => this.IsDeleted ? ~this.EncodedOriginalRunId : this.EncodedOriginalRunId;

        /// <summary>Gets the id of the run that the content range belongs to in the edited text. This value is valid iff IsValid is true.</summary>
        public int EditedRunId => this.IsAdded ? ~this.EncodedEditedRunId : this.EncodedEditedRunId;

        /// <summary>Gets the text offset of the content range in the original text relative to the containing run. This value is valid iff IsOriginalTextContent is true.</summary>
        public int OriginalTextOffset => this.IsOriginalTextContent
            ? this.EncodedOriginalOffsetOrPosition
            : throw new InvalidOperationException("Property IsOriginalTextContent is false.");

        /// <summary>Gets the relative position of the atomic run of the content range in the original text. This value is valid iff IsOriginalAtomicRun is true.</summary>
        public RelativePosition OriginalRelativePosition => this.IsOriginalAtomicRun
            ? (this.EncodedOriginalOffsetOrPosition != AtStartValue ? RelativePosition.AtEnd : RelativePosition.AtStart)
            : throw new InvalidOperationException("Property IsOriginalAtomicRun is false or IsMatching is true.");

        /// <summary>Gets the text offset of the content range in the edited text relative to the containing run. This value is valid iff IsEditedTextContent is true.</summary>
        public int EditedTextOffset => this.IsEditedTextContent
            ? this.EncodedEditedOffsetOrPosition
            : throw new InvalidOperationException("Property IsEditedTextContent is false.");

        /// <summary>Gets the relative position of the atomic run of the content range in the edited text. This value is valid iff IsEditedAtomicRun is true.</summary>
        public RelativePosition EditedRelativePosition => this.IsEditedAtomicRun
            ? (this.EncodedEditedOffsetOrPosition != AtStartValue ? RelativePosition.AtEnd : RelativePosition.AtStart)
            : throw new InvalidOperationException("Property IsEditedAtomicRun is false or IsMatching is true.");
        
        /// <summary>Gets the text length of the content range in number of UTF-16 code units, excluding all atomic runs enclosed by the content range. This value is valid iff either IsOriginalTextContent or IsEditedTextContent is true.</summary>
        public int TextLength => this.IsOriginalTextContent || this.IsEditedTextContent
            ? this.EncodedLength
            : throw new InvalidOperationException("Either IsOriginalTextContent or IsEditedTextContent property must be true.");

        /// <summary>Gets the length of the content range in number of atomic runs. This value is valid iff either IsOriginalAtomicRun or IsEditedAtomicRun is true.</summary>
        public int AtomicRunLength => this.IsOriginalAtomicRun || this.IsEditedAtomicRun
            ? this.EncodedLength
            : throw new InvalidOperationException("Either IsOriginalAtomicRun or IsEditedAtomicRun property must be true.");

        /// <summary>Gets the range that the content occupies in the original text. For added content, this is the empty range at the insertion point.</summary>
        public TextRange OriginalTextRange
        {
            get
            {
                // Rejects default instances before any position is built from zero fields.
                if (!this.IsValid)
                    throw new InvalidOperationException();

                // Deleted content spans its full extent in the original. Text covers
                // offset..offset+length (offset 10, length 3 gives 10..13). An atomic run covers
                // its whole run, AtStart to AtEnd.
                if (this.IsDeleted)
                    return   this.IsOriginalTextContent
                           ? new TextRange(new TextPosition(this.OriginalRunId, this.OriginalTextOffset), new TextPosition(this.OriginalRunId, this.OriginalTextOffset + this.TextLength))
                           : new TextRange(new TextPosition(this.OriginalRunId, RelativePosition.AtStart), new TextPosition(this.OriginalRunId, RelativePosition.AtEnd));

                // Added content is absent from the original, so its range there is empty at the
                // insertion point, given as an offset or a run-relative position.
                if (this.IsAdded)
                    return   this.IsOriginalTextContent
                           ? new TextRange(new TextPosition(this.OriginalRunId, this.OriginalTextOffset), new TextPosition(this.OriginalRunId, this.OriginalTextOffset))
                           : new TextRange(new TextPosition(this.OriginalRunId, this.OriginalRelativePosition), new TextPosition(this.OriginalRunId, this.OriginalRelativePosition));
                
                // Matching content is laid out as in the deleted case.
                return   this.IsMatchingTextContent
                       ? new TextRange(new TextPosition(this.OriginalRunId, this.OriginalTextOffset), new TextPosition(this.OriginalRunId, this.OriginalTextOffset + this.TextLength))
                       : new TextRange(new TextPosition(this.OriginalRunId, RelativePosition.AtStart), new TextPosition(this.OriginalRunId, RelativePosition.AtEnd));
            }
        }

        /// <summary>Gets the range that the content occupies in the edited text. For deleted content, this is the empty range at the deletion point.</summary>
        public TextRange EditedTextRange
        {
            get
            {
                if (!this.IsValid)
                    throw new InvalidOperationException();

                // Deleted content is absent from the edited text, so its range there is empty at
                // the deletion point.
                if (this.IsDeleted)
                    return this.IsEditedTextContent
                           ? new TextRange(new TextPosition(this.EditedRunId, this.EditedTextOffset), new TextPosition(this.EditedRunId, this.EditedTextOffset))
                           : new TextRange(new TextPosition(this.EditedRunId, this.EditedRelativePosition), new TextPosition(this.EditedRunId, this.EditedRelativePosition));
                
                // Added content spans its full extent in the edited text, either
                // offset..offset+length or the whole run.
                if (this.IsAdded)
                    return this.IsEditedTextContent
                           ? new TextRange(new TextPosition(this.EditedRunId, this.EditedTextOffset), new TextPosition(this.EditedRunId, this.EditedTextOffset + this.TextLength))
                           : new TextRange(new TextPosition(this.EditedRunId, RelativePosition.AtStart), new TextPosition(this.EditedRunId, RelativePosition.AtEnd));

                return this.IsMatchingTextContent
                       ? new TextRange(new TextPosition(this.EditedRunId, this.EditedTextOffset), new TextPosition(this.EditedRunId, this.EditedTextOffset + this.TextLength))
                       : new TextRange(new TextPosition(this.EditedRunId, RelativePosition.AtStart), new TextPosition(this.EditedRunId, RelativePosition.AtEnd));
            }
        }

        public override int GetHashCode()
        {
            // Uses XOR of the encoded fields. This is consistent with Equals because equal
            // instances share every field. Instances whose field values are merely permuted hash
            // alike.
            return this.EncodedOriginalRunId ^ this.EncodedOriginalOffsetOrPosition ^ this.EncodedEditedRunId ^ this.EncodedEditedOffsetOrPosition ^ this.EncodedLength;
        }

        public bool Equals(ContentMapping other)
        {
            // Compares encoded fields, so mappings with the same visible ids but different kinds
            // still differ through their complemented ids.
            return this.EncodedOriginalRunId == other.EncodedOriginalRunId && this.EncodedOriginalOffsetOrPosition == other.EncodedOriginalOffsetOrPosition &&
                   this.EncodedEditedRunId == other.EncodedEditedRunId && this.EncodedEditedOffsetOrPosition == other.EncodedEditedOffsetOrPosition &&
                   this.EncodedLength == other.EncodedLength;
        }

        public override bool Equals(object obj)
        {
            // Only a boxed ContentMapping can match. Null and other types give false.
            if (!(obj is ContentMapping))
                return false;

            return Equals((ContentMapping) obj);
        }

        public static bool operator ==(ContentMapping left, ContentMapping right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ContentMapping left, ContentMapping right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Vertical bars enclose the side where the content is absent, that is, the deletion or
        /// insertion point.
        /// </summary>
        public override string ToString()
        {
            if (this.IsDeleted)
                return this.IsDeletedTextContent
                       ? (this.IsEditedTextContent ? $"Deleted Text Content #{this.OriginalRunId} / {this.OriginalTextOffset} (Len {this.TextLength}) == |#{this.EditedRunId} / {this.EditedTextOffset}|"
                                                   : $"Deleted Text Content #{this.OriginalRunId} / {this.OriginalTextOffset} (Len {this.TextLength}) == |#{this.EditedRunId} / {this.EditedRelativePosition.PrintString()}|")
                       : (this.IsEditedTextContent
                          ? $"Deleted Atomic Run #{this.OriginalRunId} == |#{this.EditedRunId} / {this.EditedTextOffset}| "
                          : $"Deleted Atomic Run #{this.OriginalRunId} == |#{this.EditedRunId} / {this.EditedRelativePosition.PrintString()}| ");

            if (this.IsAdded)
                return this.IsAddedTextContent
                       ? (this.IsOriginalTextContent ? $"Added Text Content |#{this.OriginalRunId} / {this.OriginalTextOffset}| == #{this.EditedRunId} / {this.EditedTextOffset} (Len {this.TextLength})"
                                                     : $"Added Text Content |#{this.OriginalRunId} / {this.OriginalRelativePosition.PrintString()}| == #{this.EditedRunId} / {this.EditedTextOffset} (Len {this.TextLength})")
                       : (this.IsOriginalTextContent
                          ? $"Added Atomic Run |#{this.OriginalRunId} / {this.OriginalTextOffset}| == #{this.EditedRunId}"
                          : $"Added Atomic Run |#{this.OriginalRunId} / {this.OriginalRelativePosition.PrintString()}| == #{this.EditedRunId}");
            
            return this.IsMatchingTextContent
                   ? $"Matching Text Content #{this.OriginalRunId} / {this.OriginalTextOffset} == #{this.EditedRunId} / {this.EditedTextOffset} (Len {this.TextLength})"
                   : $"Matching Atomic Run #{this.OriginalRunId} == #{this.EditedRunId}";
        }

        /// <summary>
        /// Writes the raw encoded fields, so complemented ids and sentinels survive. This is 20
        /// bytes as five little-endian Int32 values, and the order must match BinaryRead.
        /// </summary>
        internal void BinaryWrite(BinaryWriter writer)
        {
            writer.Write(this.EncodedOriginalRunId);
            writer.Write(this.EncodedOriginalOffsetOrPosition);
            writer.Write(this.EncodedEditedRunId);
            writer.Write(this.EncodedEditedOffsetOrPosition);
            writer.Write(this.EncodedLength);
        }

        internal static ContentMapping BinaryRead(BinaryReader reader)
        {
            // Arguments are evaluated left to right, so the reads follow the write order and the
            // constructor's parameter order. Values come back exactly as stored, bypassing the
            // factory checks.
            return new ContentMapping(reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32());
        }
    }
}
