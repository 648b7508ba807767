/*
 * Represents a stretch of text in a document as a model element that can be stored and compared.
 * Each location stores two encoded endpoints, each an element id plus an offset, together with a
 * natural interval of indices and start and end paragraph numbers. All seven values live in the
 * nested Properties storage and are read and written through property definitions taken from the
 * current model definition. Endpoints come either from Text3 text positions, whose run ids are
 * stored bitwise complemented so both ids turn negative, or from HTML ranges, whose element ids
 * are stored unchanged; offsets below zero encode at-start (-1) or at-end (-2). The interval alone
 * decides enclosure, overlap, following, intersection, size comparison and which endpoints a merge
 * keeps, while paragraph numbers feed the descriptions and an Entity Framework map persists the
 * key and the four endpoint columns.
 */
using System;
using System.Linq;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;

using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
	#region TextLocation

	/// <summary>
	/// Location kind for text, whose endpoints are kept in the encoded form described on the
	/// members below.
	/// </summary>
	[InternalDoNotObfuscate]
    public class TextLocation : Location, ITextLocation, ILocationComparable<ITextLocation>
    {
        #region IModelElement Members

        /// <summary>
        /// The cast holds because DefinitionOverride returns the TextLocation entry of the current
        /// model definition.
        /// </summary>
        public TextLocationDefinition Definition
        {
            get { return (TextLocationDefinition)DefinitionOverride; }
        }

        /// <summary>
        /// Looked up on each access rather than cached.
        /// </summary>
        private protected override ClassDefinition DefinitionOverride
        {
            get { return AtlasModelDefinition.Current.TextLocation; }
        }

		/// <summary>
		/// The nested Properties object holds this location's values; the property definitions read
		/// and write its private fields.
		/// </summary>
		protected override PropertyObject.Properties CreatePropertyStorage()
		{
			return new TextLocation.Properties();
		}

		#endregion 

		#region Properties

		/// <summary>
		/// Encoded end element: a complemented run id for Text3 positions (negative for run ids of
		/// zero or more), or the raw HTML element id.
		/// </summary>
		private int EndElementId
		{
			get { return GetProperty(TextLocation.Properties.EndElementIdProperty); }
			set { SetProperty(TextLocation.Properties.EndElementIdProperty, value); }
		}

		/// <summary>
		/// A text offset when zero or more; -1 and -2 mean at the start and at the end of the
		/// element.
		/// </summary>
		private int EndOffset
		{
			get { return GetProperty(TextLocation.Properties.EndOffsetProperty); }
			set { SetProperty(TextLocation.Properties.EndOffsetProperty, value); }
		}

		/// <summary>
		/// The HTML constructor and ReCreate leave both paragraph numbers at their default of zero.
		/// </summary>
		public int EndParagraphNumber
		{
			get { return GetProperty(TextLocation.Properties.EndParagraphNumberProperty); }
			set { SetProperty(TextLocation.Properties.EndParagraphNumberProperty, value); }
		}

		/// <summary>
		/// Every comparison and merge below reads FirstIndex and LastIndex from this interval.
		/// </summary>
		public Interval Interval
		{
			get { return GetProperty(TextLocation.Properties.IntervalProperty); }
			set { SetProperty(TextLocation.Properties.IntervalProperty, value); }
		}

		private int StartElementId
		{
			get { return GetProperty(TextLocation.Properties.StartElementIdProperty); }
			set { SetProperty(TextLocation.Properties.StartElementIdProperty, value); }
		}

		private int StartOffset
		{
			get { return GetProperty(TextLocation.Properties.StartOffsetProperty); }
			set { SetProperty(TextLocation.Properties.StartOffsetProperty, value); }
		}

		public int StartParagraphNumber
		{
			get { return GetProperty(TextLocation.Properties.StartParagraphNumberProperty); }
			set { SetProperty(TextLocation.Properties.StartParagraphNumberProperty, value); }
		}

		#endregion

		#region Position / Range

		[NotMapped]
		public RENVETIX.ElsaTia.Common.Range NaturalRange
		{
			get
			{
				// A null Interval yields Range.Empty instead of throwing.
				return this.Interval == null
					? RENVETIX.ElsaTia.Common.Range.Empty
					: RENVETIX.ElsaTia.Common.Range.StartEnd(this.Interval.FirstIndex, this.Interval.LastIndex);
			}
			set
			{
				Interval = new Interval(value.Start, value.End);
			}
		}

		[NotMapped]
		public TextRange TextRange
		{
			// Strict conversion: a stored offset that is negative but neither -1 nor -2 makes the
			// decoding throw; TextRangeOrInvalid is the non-throwing form.
			get { return new TextRange(TextStartPosition, TextEndPosition); }
			set
			{
				// Validation runs before either endpoint is written, so an invalid range leaves
				// both endpoints untouched.
				if (!value.IsValid)
					throw new ArgumentOutOfRangeException(nameof(value), "The text range is invalid".NlsNeutral());
				TextStartPosition = value.Start;
				TextEndPosition = value.End;
			}
		}

        /// <summary>
        /// Updates the stored text range from a text range computed on converted content.
        /// </summary>
        /// <param name="textRange">the converted text range</param>
        public void AcceptConvertedTextRange(TextRange textRange)
		{
			// Unlike the TextRange setter, a negative run id is stored unchanged instead of
			// complemented, so the stored id is negative in either case. Example: run id 5 is
			// stored as -6 and reads back as ~(-6) = 5; a run id of -6 is kept as -6 and also
			// reads back as run 5.
			if (!textRange.IsValid)
                throw new ArgumentOutOfRangeException(nameof(textRange), "The text range is invalid".NlsNeutral());

			var start = textRange.Start;
			this.StartElementId = start.RunId >= 0 ? ~start.RunId : start.RunId;
			this.StartOffset = GetOffsetForTextPosition(start);

			var end = textRange.End;
			this.EndElementId = end.RunId >= 0 ? ~end.RunId : end.RunId;
			this.EndOffset = GetOffsetForTextPosition(end);
		}


		/// <summary>
		/// Provides a convenient and safe way to get the text range.
		/// </summary>
		[NotMapped]
		public TextRange TextRangeOrInvalid
		{
			// Either endpoint becomes TextPosition.Invalid, instead of throwing, when its stored
			// values do not decode to a valid run position.
			get { return new TextRange(TextStartPositionOrInvalid, TextEndPositionOrInvalid); }
		}

		/// <summary>Start position of text range as TextPosition.</summary>
		[NotMapped]
		private TextPosition TextStartPosition
		{
			// Decoding is shared with the end position; the stored id is complemented back to a
			// run id.
			get { return ConvertToTextPosition(StartElementId, StartOffset, false); }
			set
			{
				if (value.IsValid == false)
					throw new ArgumentOutOfRangeException("value");

				// Always complements, so run id 3 is stored as -4 and read back as ~(-4) = 3.
				StartElementId = ConvertRunIdToElementId(value.RunId);
				StartOffset = GetOffsetForTextPosition(value);
			}
		}

		/// <inheritdoc cref="TextRangeOrInvalid"/>
		private TextPosition TextStartPositionOrInvalid
		{
			get { return ConvertToTextPosition(StartElementId, StartOffset, true); }
		}

		/// <summary>End position of text range as TextPosition.</summary>
		[NotMapped]
		private TextPosition TextEndPosition
		{
			get { return ConvertToTextPosition(EndElementId, EndOffset, false); }
			set
			{
				if (value.IsValid == false)
					throw new ArgumentOutOfRangeException("value");

				EndElementId = ConvertRunIdToElementId(value.RunId);
				EndOffset = GetOffsetForTextPosition(value);
			}
		}

		/// <inheritdoc cref="TextRangeOrInvalid"/>
		[NotMapped]
		private TextPosition TextEndPositionOrInvalid
		{
			get { return ConvertToTextPosition(EndElementId, EndOffset, true); }
		}

		#endregion

		#region Functional Properties

		/// <summary>
		/// True only when both stored ids are negative, which complemented non-negative run ids
		/// produce; the HTML constructor stores raw ids, and GetHtmlRange returns null when this is
		/// true.
		/// </summary>
		[NotMapped]
		public bool DescribesAText3Location => (StartElementId < 0 && EndElementId < 0);

		#endregion

		#region Text Conversion Helper Methods

		/// <summary>
		/// Atomic runs are addressed by a relative position encoded as -1 or -2, with any other
		/// relative position becoming 0; other runs keep their text offset.
		/// </summary>
		private static int GetOffsetForTextPosition(TextPosition position)
		{
			return position.IsAtomicRun
				? ConvertRelativePositionToInt32(position.RelativePosition)
				: position.TextOffset;
		}

		/// <summary>
		/// Reverses the storage encoding: the id is complemented back to a run id and a negative
		/// offset is read as a relative position. With mayReturnInvalidRange set, values that do
		/// not form a valid run position give TextPosition.Invalid; without it, a negative offset
		/// other than -1 or -2 throws ApplicationException from ConvertInt32ToRelativePosition.
		/// </summary>
		private static TextPosition ConvertToTextPosition(int elementId, int elementPosition, bool mayReturnInvalidRange)
		{
			elementId = ~elementId;
			// handle relative positions
			if (IsRelativePosition(elementPosition))
			{
				// The IsBetween check runs before conversion, so in lenient mode an offset it
				// rejects returns Invalid without reaching the converter, which throws.
				if (mayReturnInvalidRange && !elementPosition.IsBetween(-1, -2))
					return TextPosition.Invalid;
				var relativePosition = ConvertInt32ToRelativePosition(elementPosition);
				if (mayReturnInvalidRange && !TextPosition.IsValidRunPosition(elementId, relativePosition))
					return TextPosition.Invalid;
				return new TextPosition(elementId, relativePosition);
			}
			else
			{
				if (mayReturnInvalidRange && !TextPosition.IsValidRunPosition(elementId, elementPosition))
					return TextPosition.Invalid;
				else
					return new TextPosition(elementId, elementPosition);
			}
		}

		/// <summary>
		/// AtStart is stored as -1 and AtEnd as -2; any other value falls back to 0, which later
		/// reads back as a text offset of 0.
		/// </summary>
		private static int ConvertRelativePositionToInt32(RelativePosition relativePosition)
		{
			switch (relativePosition)
			{
				case RelativePosition.AtStart: return (-1);
				case RelativePosition.AtEnd: return (-2);
				default: return 0;
			}
		}

		/// <summary>
		/// Handles the two negative codes only, and every other value, 0 included, throws. Both
		/// callers reach this only after IsRelativePosition has found a negative value.
		/// </summary>
		private static RelativePosition ConvertInt32ToRelativePosition(int value)
		{
			switch (value)
			{
				case -1: return RelativePosition.AtStart;
				case -2: return RelativePosition.AtEnd;
			}

			throw new ApplicationException("Invalid value for RelativePosition".NlsNeutral());
		}

		/// <summary>
		/// Any negative offset counts as relative, not only -1 and -2, so a code such as -3 reaches
		/// the converter and throws on the strict paths.
		/// </summary>
		private static bool IsRelativePosition(int value)
		{
			return (value < 0);
		}

		/// <summary>
		/// The complement is its own inverse and equals -x - 1, so 0 maps to -1 and -1 maps back to
		/// 0.
		/// </summary>
		private static int ConvertRunIdToElementId(int value)
		{
			return (~value);
		}

		#endregion

		#region Lifecycle

		/// <summary>
		/// Passes the instantiation reason and id straight through to Location, for derived types
		/// and the framework.
		/// </summary>
		protected TextLocation(InstantiationReason reason, Guid id)
			: base(reason, id)
		{
		}

		/// <summary>
		/// Used by Clone and ReCreate to create an element with a chosen id before its values are
		/// filled in.
		/// </summary>
		private TextLocation(Guid uuid)
			: base(InstantiationReason.Creation, uuid)
		{
		}

		/// <summary>
		/// Parameterless constructor for materialization, passing Guid.Empty as the id to the base.
		/// </summary>
		private TextLocation()
			: base(InstantiationReason.Materialization, Guid.Empty)
		{
		}

		/// <summary>
		/// Assigning TextRange validates the range and complements its run ids; paragraphRange
		/// supplies the paragraph numbers used by the descriptions.
		/// </summary>
		public TextLocation(TextRange textRange, RENVETIX.ElsaTia.Common.Range naturalRange, RENVETIX.ElsaTia.Common.Range paragraphRange)
			: base(InstantiationReason.Creation, Guid.NewGuid())
		{
			TextRange = textRange;
			Interval = new Interval(naturalRange.Start, naturalRange.End);
			StartParagraphNumber = paragraphRange.Start;
			EndParagraphNumber = paragraphRange.End;
		}

		/// <summary>
		/// A location in an AHTML document: the element ids are stored as they are (not
		/// complemented, so the location does not describe a Text3 location), and an element
		/// position is stored as -1 (at start) or -2 (at end), the inverse of
		/// <see cref="GetHtmlRange"/>. Paragraph numbers are not known here and keep their default.
		/// </summary>
		public TextLocation(HtmlRange htmlRange, RENVETIX.ElsaTia.Common.Range naturalRange)
			: base(InstantiationReason.Creation, Guid.NewGuid())
		{
			// HTML element ids are stored raw. Example: ids 4 and 9 stay 4 and 9, not negative, so
			// DescribesAText3Location is false and GetHtmlRange can rebuild the range.
			StartElementId = htmlRange.Start.ElementId;
			StartOffset = ConvertHtmlLocationToOffset(htmlRange.Start);
			EndElementId = htmlRange.End.ElementId;
			EndOffset = ConvertHtmlLocationToOffset(htmlRange.End);
			Interval = new Interval(naturalRange.Start, naturalRange.End);
		}

		/// <summary>
		/// A text location keeps its offset; an element-boundary location becomes -1 at the element
		/// start and -2 otherwise.
		/// </summary>
		private static int ConvertHtmlLocationToOffset(HtmlLocation location)
		{
			if (location.IsText)
				return location.TextOffset;

			return ConvertRelativePositionToInt32(location.IsAtElementStart ? RelativePosition.AtStart : RelativePosition.AtEnd);
		}

		/// <summary>
		/// Called by Merge; unlike ReCreate it also sets paragraph numbers and always gets a new
		/// id.
		/// </summary>
		private TextLocation(int startElementId, int startOffset, int endElementId, int endOffset, int intervalFirstIndex, int intervalLastIndex, int startParagraph, int endParagraph)
			: base(InstantiationReason.Creation, Guid.NewGuid())
		{
			StartElementId = startElementId;
			StartOffset = startOffset;
			EndElementId = endElementId;
			EndOffset = endOffset;
			StartParagraphNumber = startParagraph;
			EndParagraphNumber = endParagraph;
			Interval = Interval.Recreate(intervalFirstIndex, intervalLastIndex);
		}

		#endregion

		#region Equality

		protected override bool EqualsOverride(ILocation other)
		{
			// The as-cast turns any other location kind into a null argument for EqualsHelpers.
			return EqualsHelpers.EqualsTest(this, other as ITextLocation);
		}

		protected override int GetHashCodeOverride()
		{
			return EqualsHelpers.GetHashCodeImplementation(this);
		}

		#endregion

		#region ILocation members

		/// <summary>
		/// A TextLocation is already the library form, so this explicit interface member returns
		/// the instance itself.
		/// </summary>
		TextLocation ITextLocation.ToLibraryLocation()
		{
			return this;
		}

		/// <summary>
		/// Requires a non-null TextLocation argument and then decides on interval indices alone
		/// through IntervalProximity; endpoints and paragraph numbers are not consulted.
		/// </summary>
		public override bool Encloses(Location location)
		{
			Contract.RequiresNotNull(location, nameof(location));
			Contract.RequiresType<Location, TextLocation>(location, nameof(location));

			var best = (TextLocation)location;
			return IntervalProximity.Encloses(Interval.FirstIndex, Interval.LastIndex, best.Interval.FirstIndex, best.Interval.LastIndex);
		}

		/// <summary>
		/// Same argument checks as Encloses; overlap is judged from the two intervals only.
		/// </summary>
		public override bool Overlaps(Location location)
		{
			Contract.RequiresNotNull(location, nameof(location));
			Contract.RequiresType<Location, TextLocation>(location, nameof(location));

			var best = (TextLocation)location;
			return IntervalProximity.Overlaps(Interval.FirstIndex, Interval.LastIndex, best.Interval.FirstIndex, best.Interval.LastIndex);
		}

		/// <summary>
		/// maxDistance is passed through to IntervalProximity.Follows together with the same
		/// interval indices.
		/// </summary>
		public override bool Follows(Location location, int maxDistance)
		{
			Contract.RequiresNotNull(location, nameof(location));
			Contract.RequiresType<Location, TextLocation>(location, nameof(location));

			var best = (TextLocation)location;
			return IntervalProximity.Follows(Interval.FirstIndex, Interval.LastIndex, best.Interval.FirstIndex, best.Interval.LastIndex, maxDistance);
		}

        public override bool IntersectsWith(Location location)
        {
            Contract.RequiresNotNull(location, nameof(location));
            Contract.RequiresType<Location, TextLocation>(location, nameof(location));

            var target = (TextLocation)location;
            // Inclusive test, so intervals sharing even one index intersect. Example: this [10,20]
            // and target [20,30] give 30 >= 10 and 20 <= 20, so true; target [21,30] gives false.
            return target.Interval.LastIndex >= Interval.FirstIndex && target.Interval.FirstIndex <= Interval.LastIndex;
        }

        #endregion

		#region Comparison

		/// <summary>
		/// Both pairs of overloads delegate to LocationCompareHelpers; the typed ones serve
		/// ILocationComparable&lt;ITextLocation&gt;.
		/// </summary>
		public override bool StartsBefore(ILocation other)
		{
			return LocationCompareHelpers.StartsBeforeImplementation(this, other);
		}

		public bool StartsBefore(ITextLocation other)
		{
			return LocationCompareHelpers.StartsBeforeImplementation(this, other);
		}

		public override bool EndsAfter(ILocation other)
		{
			return LocationCompareHelpers.EndsAfterImplementation(this, other);
		}

		public bool EndsAfter(ITextLocation other)
		{
			return LocationCompareHelpers.EndsAfterImplementation(this, other);
		}

		bool ILocationComparable<ITextLocation>.LocationEquals(ITextLocation other)
		{
			return Equals(other);
		}

		public override bool LocationContentBiggerAs(Location otherLocation)
		{
			Contract.RequiresNotNull(otherLocation, nameof(otherLocation));
			Contract.RequiresType<Location, TextLocation>(otherLocation, nameof(otherLocation));

			var otherTextLocation= (TextLocation)otherLocation;
			// The spans are compared strictly, so equal spans give false. Example: [0,10] against
			// [5,12] compares 10 with 7 and returns true.
			return (Interval.LastIndex - Interval.FirstIndex) > (otherTextLocation.Interval.LastIndex - otherTextLocation.Interval.FirstIndex);
		}

		#endregion

		#region Copy / Clone / Update

		/// <summary>
		/// Copies every stored value from location into this instance and returns this, keeping
		/// this instance's id; a location of another type throws ArgumentException.
		/// </summary>
		internal override Location Update(Location location)
		{
			var target = location as TextLocation;
			if (target == null)
				throw new ArgumentException("Unexpected location type".NlsNeutral(), "location".NlsNeutral());

			CopyAttributes(this, target);
			return this;
		}

		/// <summary>
		/// Builds a new TextLocation with the given id and copies all seven stored values from this
		/// one.
		/// </summary>
		protected override Location Clone(Guid id)
		{
			var result = new TextLocation(id);
			CopyAttributes(result, this);
			return result;
		}

		/// <summary>
		/// Narrows the base copy to TextLocation; the cast throws if the base returns another type.
		/// </summary>
		public new TextLocation CopyLocation()
		{
			return (TextLocation)base.CopyLocation();
		}

		/// <summary>
		/// Destination comes first and source second: Update passes this as the destination, Clone
		/// passes the new object. Interval is assigned as is, not rebuilt.
		/// </summary>
		private void CopyAttributes(TextLocation target, TextLocation source)
		{
			target.Interval = source.Interval;
			target.StartElementId = source.StartElementId;
			target.StartOffset = source.StartOffset;
			target.EndElementId = source.EndElementId;
			target.EndOffset = source.EndOffset;
			target.StartParagraphNumber = source.StartParagraphNumber;
			target.EndParagraphNumber = source.EndParagraphNumber;
		}

		#endregion

		#region Misc

		/// <summary>
		/// Emptiness depends only on the interval length, not on the endpoints.
		/// </summary>
		public override bool IsEmpty => Interval.Length == 0;

		public override string ToStringOverride()
		{
			// Uses the strict TextRange, so it throws for stored offsets that are negative codes
			// other than -1 and -2.
			return $"{base.ToStringOverride()} @{TextRange}, ({NaturalRange})".NlsNeutral();
		}

		/// <summary>
		/// The result spans both locations, including any gap between them, and is null when
		/// otherLocation is not a TextLocation. Example: [5,20] with [10,30] gives [5,30], taking
		/// this start and the other end; [0,5] with [10,15] gives [0,15].
		/// </summary>
		public override Location Merge(Location otherLocation)
		{
			var otherTextLocation = otherLocation as TextLocation;
			if (otherTextLocation == null)
				return null;

			int firstIndex, tmpStartElementId, tmpStartOffset, tmpStartParagraphNumber;
			// Element id, offset and paragraph number follow the chosen first index, keeping the
			// merged start consistent with its interval; on a tie the other location's start wins.
			if (this.Interval.FirstIndex < otherTextLocation.Interval.FirstIndex)
			{
				firstIndex = this.Interval.FirstIndex;
				tmpStartElementId = this.StartElementId;
				tmpStartOffset = this.StartOffset;
				tmpStartParagraphNumber = this.StartParagraphNumber;
			}
			else
			{
				firstIndex = otherTextLocation.Interval.FirstIndex;
				tmpStartElementId = otherTextLocation.StartElementId;
				tmpStartOffset = otherTextLocation.StartOffset;
				tmpStartParagraphNumber = otherTextLocation.StartParagraphNumber;
			}

			int lastIndex, tmpEndElementId, tmpEndOffset, tmpEndParagraphNumber;
			// On equal last indices the other location's end values are taken.
			if (this.Interval.LastIndex > otherTextLocation.Interval.LastIndex)
			{
				lastIndex = this.Interval.LastIndex;
				tmpEndElementId = this.EndElementId;
				tmpEndOffset = this.EndOffset;
				tmpEndParagraphNumber = this.EndParagraphNumber;
			}
			else
			{
				lastIndex = otherTextLocation.Interval.LastIndex;
				tmpEndElementId = otherTextLocation.EndElementId;
				tmpEndOffset = otherTextLocation.EndOffset;
				tmpEndParagraphNumber = otherTextLocation.EndParagraphNumber;
			}
            
			// The result is a new element with a new id; neither input is changed.
			return new TextLocation(tmpStartElementId, tmpStartOffset, tmpEndElementId, tmpEndOffset, firstIndex, lastIndex, tmpStartParagraphNumber, tmpEndParagraphNumber);
		}

        #endregion

        #region Descriptions

        public override bool CanProvideTextualRepresentation => true;

        public override string LocationDescription
        {
            get
            {
                // Shows the paragraph span; start 3 and end 5 give (3:5).
                return "({0}:{1})".NlsNeutral().FormatWithInvariantCulture(StartDescription, EndDescription);
            }
        }

        public override string StartDescription
        {
            get
            {
                return ConvertToFriendlyFormat(StartParagraphNumber);
            }
        }

        public override string EndDescription
        {
            get
            {
                return ConvertToFriendlyFormat(EndParagraphNumber);
            }
        }

        public override string ExtentDescription
        {
            get
            {
                // Counts paragraphs inclusively: paragraphs 3 to 5 give 5 - 3 + 1 = 3.
                return ConvertToFriendlyFormat(EndParagraphNumber - StartParagraphNumber + 1);
            }
        }

        private string ConvertToFriendlyFormat(int value)
        {
            // Formats with the current culture's integer formatting.
            return value.ToString();
        }

        #endregion

        #region IDataIntegrityCheck nested methods

        /// <summary>
        /// No checks of its own; both integrity checks defer entirely to Location.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        #endregion

        #region Bulk update helpers

        /// <summary>
        /// Rebuilds a location with a given id from raw encoded values, without validation or
        /// decoding; paragraph numbers are not parameters and stay at zero. Both element ids come
        /// before both offsets, unlike the private constructor.
        /// </summary>
        public static TextLocation ReCreate(
            Guid id,
            int startElementId, int endElementId, int startOffset, int endOffset,
            int intervalFirstIndex, int intervalLastIndex)
        {
            var result = new TextLocation(id) 
                {
                    StartElementId = startElementId,
                    StartOffset = startOffset,
                    EndElementId = endElementId,
                    EndOffset = endOffset,
                    Interval = Interval.Recreate(intervalFirstIndex, intervalLastIndex),
                };

            return result;
        }

        #endregion

        #region HtmlConversion

        public HtmlRange? GetHtmlRange()
        {
            // Null for Text3 locations, where both ids are negative; otherwise the stored ids are
            // used raw, matching the HTML constructor.
            if (DescribesAText3Location)
                return null;

            return new HtmlRange(ConvertToHtmlLocation(StartElementId, StartOffset), ConvertToHtmlLocation(EndElementId, EndOffset));
        }

        /// <summary>
        /// Offsets -1 and -2 become element-start or element-end locations, any other negative
        /// value throws ApplicationException, and non-negative offsets are text offsets.
        /// </summary>
        private static HtmlLocation ConvertToHtmlLocation(int elementId, int elementPosition)
        {
            if (IsRelativePosition(elementPosition))
            {
                var instructions = ConvertInt32ToRelativePosition(elementPosition) == RelativePosition.AtStart
                    ? ElementLocation.AtStart
                    : ElementLocation.AtEnd;
                return new HtmlLocation(elementId, instructions);
            }
            else
            {
                return new HtmlLocation(elementId, elementPosition);
            }
        }
        #endregion

        /// <summary>
        /// Holds the per-instance values, with one nested definition type per stored value; each
        /// definition reads and writes one private field here, and none of these accessors uses the
        /// Transaction argument.
        /// </summary>
        public class Properties : Location.Properties
		{
			#region EndElementIdProperty

            public sealed class EndElementIdPropertyDefinition : PropertyDefinition<TextLocation, Properties, int>
            {
                public TextLocationDefinition Class { get; }

                internal EndElementIdPropertyDefinition(TextLocationDefinition @class)
                    : base(@class, "EndElementId")
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.EndElementId;
                }

                protected override void SetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    propertyStorage.EndElementId = value;
                }
            }

			#endregion

			#region EndOffsetProperty

            public sealed class EndOffsetPropertyDefinition : PropertyDefinition<TextLocation, Properties, int>
            {
                public TextLocationDefinition Class { get; }

                internal EndOffsetPropertyDefinition(TextLocationDefinition @class)
                    : base(@class, "EndOffset")
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.EndOffset;
                }

                protected override void SetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    propertyStorage.EndOffset = value;
                }
            }

			#endregion

			#region EndParagraphNumberProperty

            public sealed class EndParagraphNumberPropertyDefinition : PropertyDefinition<TextLocation, Properties, int>
            {
                public TextLocationDefinition Class { get; }

                internal EndParagraphNumberPropertyDefinition(TextLocationDefinition @class)
                    : base(@class, "EndParagraphNumber")
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.EndParagraphNumber;
                }

                protected override void SetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    propertyStorage.EndParagraphNumber = value;
                }
            }

			#endregion

			#region IntervalProperty

            public sealed class IntervalPropertyDefinition : PropertyDefinition<TextLocation, Properties, Interval>
            {
                public TextLocationDefinition Class { get; }

                internal IntervalPropertyDefinition(TextLocationDefinition @class)
                    : base(@class, "Interval")
                {
                    Class = @class;
                }

                protected override Interval GetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.Interval;
                }

                protected override void SetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction, Interval value)
                {
                    propertyStorage.Interval = value;
                }
            }

			#endregion

			#region StartElementIdProperty

            public sealed class StartElementIdPropertyDefinition : PropertyDefinition<TextLocation, Properties, int>
            {
                public TextLocationDefinition Class { get; }

                internal StartElementIdPropertyDefinition(TextLocationDefinition @class)
                    : base(@class, "StartElementId")
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.StartElementId;
                }

                protected override void SetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    propertyStorage.StartElementId = value;
                }
            }

			#endregion

			#region StartOffsetProperty

            public sealed class StartOffsetPropertyDefinition : PropertyDefinition<TextLocation, Properties, int>
            {
                public TextLocationDefinition Class { get; }

                internal StartOffsetPropertyDefinition(TextLocationDefinition @class)
                    : base(@class, "StartOffset")
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.StartOffset;
                }

                protected override void SetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    propertyStorage.StartOffset = value;
                }
            }

			#endregion

			#region StartParagraphNumberProperty

            public sealed class StartParagraphNumberPropertyDefinition : PropertyDefinition<TextLocation, Properties, int>
            {
                public TextLocationDefinition Class { get; }

                internal StartParagraphNumberPropertyDefinition(TextLocationDefinition @class)
                    : base(@class, "StartParagraphNumber")
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    return propertyStorage.StartParagraphNumber;
                }

                protected override void SetPropertyValue(TextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    propertyStorage.StartParagraphNumber = value;
                }
            }

            #endregion

            /// <summary>
            /// Resolved from the current model definition when this type is initialized; the outer
            /// class's GetProperty and SetProperty calls go through these.
            /// </summary>
            internal static readonly EndElementIdPropertyDefinition EndElementIdProperty = AtlasModelDefinition.Current.TextLocation.EndElementIdProperty;
			internal static readonly EndOffsetPropertyDefinition EndOffsetProperty = AtlasModelDefinition.Current.TextLocation.EndOffsetProperty;
			internal static readonly EndParagraphNumberPropertyDefinition EndParagraphNumberProperty = AtlasModelDefinition.Current.TextLocation.EndParagraphNumberProperty;
			internal static readonly IntervalPropertyDefinition IntervalProperty = AtlasModelDefinition.Current.TextLocation.IntervalProperty;
			internal static readonly StartElementIdPropertyDefinition StartElementIdProperty = AtlasModelDefinition.Current.TextLocation.StartElementIdProperty;
			internal static readonly StartOffsetPropertyDefinition StartOffsetProperty = AtlasModelDefinition.Current.TextLocation.StartOffsetProperty;
			internal static readonly StartParagraphNumberPropertyDefinition StartParagraphNumberProperty = AtlasModelDefinition.Current.TextLocation.StartParagraphNumberProperty;

			/// <summary>
			/// Only the property definitions above touch these fields; a new storage starts with
			/// zeros and a null Interval.
			/// </summary>
			private int EndElementId;
			private int EndOffset;
			private int EndParagraphNumber;
			private Interval Interval;
			private int StartElementId;
			private int StartOffset;
			private int StartParagraphNumber;
		}

		#region Mapping

		/// <summary>
		/// Entity Framework configuration: Id is the key and rows go to the TextLocations table.
		/// The four private endpoint properties are mapped explicitly, which works because this
		/// class is nested and can name them, while EF conventions do not pick up private
		/// properties.
		/// </summary>
		public class TextLocationMap : EntityTypeConfiguration<TextLocation>
		{
			public TextLocationMap()
			{

				// Primary Key
				HasKey(t => t.Id);
				
				// Properties
				Property(t => t.StartElementId).HasColumnName("StartElementId".NlsNeutral());
				Property(t => t.StartOffset).HasColumnName("StartOffset".NlsNeutral());
				Property(t => t.EndElementId).HasColumnName("EndElementId".NlsNeutral());
				Property(t => t.EndOffset).HasColumnName("EndOffset".NlsNeutral());
				
				// Table & Column Mappings
				ToTable("TextLocations".NlsNeutral());
			}
		}

		#endregion
	}

	#endregion
}
