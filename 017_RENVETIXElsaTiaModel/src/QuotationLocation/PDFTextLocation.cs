/*
 * Represents a contiguous stretch of PDF text as a start page and index plus an end page and
 * index, stored through the property-object framework. FirstIndex and LastIndex live in the nested
 * Properties storage and are reached through their property definitions, while FirstPage and
 * LastPage come from the PDFLocation base. Spatial relations are resolved by double dispatch: each
 * public method calls the partner location's text-specific internal method, which either compares
 * normalized absolute intervals through IntervalProximity or, for graphic partners, returns false
 * or defers to the graphic location. Absolute positions come from passing zero-based page and
 * index to SegmentedAddress, and FromAbsoluteAddress reverses that step. Merge, Update, Clone and
 * ReCreate build or fill instances by copying the four bounds.
 */
using System;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using static RENVETIX.ElsaTia.CoreFramework.PropertyObject;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    ///<summary>
    ///Provides information about a consecutive area of a PDF document...
    ///</summary>
    [InternalDoNotObfuscate]
    public class PDFTextLocation : PDFLocation, IPDFTextLocation
    {
        // --------------------------------------------------------------------
        #region Properties

        public new PDFTextLocationDefinition Definition { get { return (PDFTextLocationDefinition) DefinitionOverride; } }

        /// <summary>
        /// Supplies the class definition used by the property framework; the Definition property
        /// above casts this same value to PDFTextLocationDefinition.
        /// </summary>
        private protected override ClassDefinition DefinitionOverride
        {
            get { return AtlasModelDefinition.Current.PDFTextLocation; }
        }

        /// <summary>
        /// Creates the nested Properties storage whose FirstIndex and LastIndex fields back the two
        /// index properties below; the page bounds come from PDFLocation.
        /// </summary>
        protected override RENVETIX.ElsaTia.CoreFramework.PropertyObject.Properties CreatePropertyStorage() { return new Properties (); }

        /// <summary>
        /// Access goes through GetProperty/SetProperty with the definition held in Properties,
        /// whose GetPropertyValue and SetPropertyValue read and write the Properties.FirstIndex
        /// field of this object's storage.
        /// </summary>
        public int FirstIndex
        {
            get { return GetProperty(Properties.FirstIndexProperty); }
            set { SetProperty(Properties.FirstIndexProperty, value); }
        }

        /// <summary>
        /// Stored and accessed the same way as FirstIndex, through the LastIndex field of the
        /// storage.
        /// </summary>
        public int LastIndex
        {
            get { return GetProperty(Properties.LastIndexProperty); }
            set { SetProperty(Properties.LastIndexProperty, value); }
        }

        /// <summary>
        /// Decodes each absolute position with SegmentedAddress and adds 1 to both segment and
        /// index; AbsoluteStart and AbsoluteEnd subtract the same 1 before encoding. For example a
        /// start whose Segment is 0 and Index is 4 becomes page 1, index 5.
        /// </summary>
        public static PDFTextLocation FromAbsoluteAddress(long start, long end)
        {
            var startAddress = new SegmentedAddress(start);
            var endAddress = new SegmentedAddress(end);
			
            return new PDFTextLocation
            (	startAddress.Segment + 1, startAddress.Index + 1, 
                    endAddress	.Segment + 1, endAddress.Index + 1);
        }

        #endregion Properties

        // --------------------------------------------------------------------
        #region Construction

        private PDFTextLocation() : base(InstantiationReason.Materialization, Guid.Empty) { }

        /// <summary>
        /// Used by Clone and ReCreate to make an instance with a given identity; its bounds stay
        /// unset until the caller copies them in.
        /// </summary>
        private PDFTextLocation (Guid uuid) : base(InstantiationReason.Creation, uuid) { }

        /// <summary>
        /// Creates a location with a fresh GUID; the arguments are stored as given without
        /// reordering, so a reversed range stays reversed and the relation methods rely on the
        /// normalized positions to cope with it.
        /// </summary>
        public PDFTextLocation (int startPage, int startIndex, int endPage, int endIndex)
            : base (InstantiationReason.Creation, Guid.NewGuid ())
        {
            this.FirstPage = startPage;
            this.FirstIndex = startIndex;
            this.LastPage = endPage;
            this.LastIndex = endIndex;
        }

        #endregion Construction

        // ====================================================================
        // Methods from abstract base class PDFLocation
        // ====================================================================

        // --------------------------------------------------------------------
        #region Equality implementation

        protected override bool EqualsOverride(ILocation other) { return EqualsHelpers.EqualsTest (this, other as IPDFTextLocation); }
        /// <summary>
        /// Equality and hashing both go through EqualsHelpers; EqualsOverride passes null to
        /// EqualsTest when the other location is not an IPDFTextLocation.
        /// </summary>
        protected override int GetHashCodeOverride() { return EqualsHelpers.GetHashCodeImplementation (this); }

        /// <summary>
        /// A PDFTextLocation already is the library type, so the explicit interface member returns
        /// the instance itself.
        /// </summary>
        PDFTextLocation IPDFTextLocation.ToLibraryLocation()
        {
            return this;
        }

        #endregion Equality implementation

        // --------------------------------------------------------------------
        #region Compare implementation

        public override bool IntersectsWith(Location location)
        {
            // Intersection works on the raw page/index bounds, not the normalized absolute ones:
            // it is false when the other range ends before this one starts or starts after this
            // one ends. Example: this 2:5–3:10 and other 3:11–4:1 share page 3, but 11 > 10, so
            // the second test returns false.
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, PDFLocation>(location, "location");
                
            // Graphic PDF locations pass the type contract but never intersect a text location
            // here.
            PDFTextLocation other = location as PDFTextLocation;

            if (other == null)
                return false;
            
            if (other.LastPage < this.FirstPage || (other.LastPage == this.FirstPage && other.LastIndex < this.FirstIndex))
                return false;
            
            if (other.FirstPage > this.LastPage || (other.FirstPage == this.LastPage && other.FirstIndex > this.LastIndex))
                return false;

            return true;
        }

        /// <summary>
        /// Start and end ordering is delegated to LocationCompareHelpers; the IPDFTextLocation
        /// overloads bind when the argument is statically typed that way, and LocationEquals is
        /// answered by Equals.
        /// </summary>
        public override bool StartsBefore(ILocation other) { return LocationCompareHelpers.StartsBeforeImplementation (this, other); }
        public bool StartsBefore(IPDFTextLocation other) { return LocationCompareHelpers.StartsBeforeImplementation (this, other); }
        public override bool EndsAfter(ILocation other) { return LocationCompareHelpers.EndsAfterImplementation (this, other); }
        public bool EndsAfter(IPDFTextLocation other) { return LocationCompareHelpers.EndsAfterImplementation (this, other); }
        bool ILocationComparable<IPDFTextLocation>.LocationEquals(IPDFTextLocation other) { return this.Equals(other); }
         
        public override bool LocationContentBiggerAs (Location location)
        {
            Contract.RequiresNotNull(location, "location");
            Contract.RequiresType<Location, PDFLocation>(location, "location");
            
            // if content of other location is not determinable, this rule returns true
            if (location as PDFGraphicLocation != null)
                return true;

            // Any PDFLocation that is neither graphic nor text makes this cast throw
            // InvalidCastException.
            PDFTextLocation other = (PDFTextLocation)location;
            // Only index spans are compared and pages do not enter: 1:5–1:20 (span 15) counts as
            // bigger than 4:0–4:10 (span 10), and 1:90–3:2 yields a span of -88.
            return (this.LastIndex - this.FirstIndex) > (other.LastIndex - other.FirstIndex);
        }

        #endregion Compare implementation

        // ====================================================================
        // Additional protected members
        // ====================================================================
        #region Additional protected members

        public long AbsoluteStart
        {
            // Zero-based page and index go to SegmentedAddress and the result is cast to long,
            // giving one comparable number per position; this undoes the +1 applied in
            // FromAbsoluteAddress.
            get
            {
                var start = new SegmentedAddress(this.FirstPage - 1, this.FirstIndex - 1);
                return (long)start;
            }
        }

        public long AbsoluteEnd
        {
            // Same encoding as AbsoluteStart, applied to the last page and index.
            get
            {
                var end = new SegmentedAddress(this.LastPage - 1, this.LastIndex - 1);
                return (long)end;
            }
        }

        /// <summary>
        /// Taking the smaller of the two positions gives an ordered interval even for a range
        /// stored end-before-start: absolute start 50 and end 20 yield normalized start 20 and end
        /// 50.
        /// </summary>
        public long NormalizedAbsoluteStart
        {
            get { return Math.Min(this.AbsoluteStart, this.AbsoluteEnd); }
        }

        /// <summary>
        /// Counterpart of NormalizedAbsoluteStart, taking the larger position.
        /// </summary>
        public long NormalizedAbsoluteEnd
        {
            get { return Math.Max(this.AbsoluteStart, this.AbsoluteEnd); }
        }

        /// <summary>
        /// The public relations never compare directly: each swaps roles and calls the partner's
        /// internal text-specific method, so this.Within(x) becomes x.EnclosesTextLocation(this)
        /// and the partner's own type decides the answer. RequiresType limits the partner to PDF
        /// locations, which the as-cast relies on.
        /// </summary>
        public override bool Within(Location other)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFLocation>(other, "other");

            return (other as PDFLocation).EnclosesTextLocation(this);
        }

        /// <summary>
        /// this.Encloses(x) is answered as x.WithinTextLocation(this).
        /// </summary>
        public override bool Encloses(Location other)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFLocation>(other, "other");

            return (other as PDFLocation).WithinTextLocation(this);
        }

        /// <summary>
        /// this.Overlaps(x) is answered as x.OverlappedByTextLocation(this), which for a text
        /// partner ends in this.OverlapsTextLocation(x).
        /// </summary>
        public override bool Overlaps(Location other)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFLocation>(other, "other");

            return (other as PDFLocation).OverlappedByTextLocation(this);
        }

        /// <summary>
        /// this.OverlappedBy(x) becomes x.OverlapsTextLocation(this).
        /// </summary>
        public override bool OverlappedBy(Location other)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFLocation>(other, "other");

            return (other as PDFLocation).OverlapsTextLocation(this);
        }

        /// <summary>
        /// this.Follows(x, d) becomes x.PrecedesTextLocation(this, d), which for a text partner
        /// calls this.FollowsTextLocation(x, d); maxDistance passes through unchanged.
        /// </summary>
        public override bool Follows(Location other, int maxDistance)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFLocation>(other, "other");
            
            return (other as PDFLocation).PrecedesTextLocation(this, maxDistance);
        }

        /// <summary>
        /// this.Precedes(x, d) becomes x.FollowsTextLocation(this, d), so the distance test runs
        /// with x as the following range.
        /// </summary>
        public override bool Precedes(Location other, int maxDistance)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFLocation>(other, "other");
            
            return (other as PDFLocation).FollowsTextLocation(this, maxDistance);
        }

        /// <summary>
        /// Text-to-text containment: both ranges are turned into ordered absolute intervals and
        /// IntervalProximity.Encloses decides, with this interval passed first.
        /// </summary>
        internal override bool EnclosesTextLocation(PDFTextLocation other)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFTextLocation>(other, "other");
            
            long thisStart = this.NormalizedAbsoluteStart;
            long thisEnd = this.NormalizedAbsoluteEnd;
            long otherStart = other.NormalizedAbsoluteStart;
            long otherEnd = other.NormalizedAbsoluteEnd;
			
            return IntervalProximity.Encloses (thisStart, thisEnd, otherStart, otherEnd);
        }

        /// <summary>
        /// Reverses roles so that the text-to-text containment test exists only in
        /// EnclosesTextLocation.
        /// </summary>
        internal override bool WithinTextLocation(PDFTextLocation other)
        {
            return other.EnclosesTextLocation(this);
        }

        /// <summary>
        /// A text range is never reported as enclosing a graphic location.
        /// </summary>
        internal override bool EnclosesGraphicLocation(PDFGraphicLocation other)
        {
            return false;
        }

        /// <summary>
        /// Containment in a graphic location is decided by the graphic side.
        /// </summary>
        internal override bool WithinGraphicLocation(PDFGraphicLocation other)
        {
            return other.EnclosesTextLocation(this);
        }

        /// <summary>
        /// Text-to-text overlap on normalized absolute intervals, with this interval passed first
        /// to IntervalProximity.Overlaps.
        /// </summary>
        internal override bool OverlapsTextLocation(PDFTextLocation other)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFTextLocation>(other, "other");
            
            long thisStart = this.NormalizedAbsoluteStart;
            long thisEnd = this.NormalizedAbsoluteEnd;
            long otherStart = other.NormalizedAbsoluteStart;
            long otherEnd = other.NormalizedAbsoluteEnd;
			
            return IntervalProximity.Overlaps (thisStart, thisEnd, otherStart, otherEnd);
        }

        /// <summary>
        /// Role swap keeping the overlap comparison in OverlapsTextLocation alone.
        /// </summary>
        internal override bool OverlappedByTextLocation(PDFTextLocation other)
        {
            return other.OverlapsTextLocation(this);
        }

        /// <summary>
        /// From this side a text range never overlaps a graphic location; the reverse question,
        /// OverlappedByGraphicLocation, is answered by the graphic location.
        /// </summary>
        internal override bool OverlapsGraphicLocation(PDFGraphicLocation location)
        {
            return false;
        }

        internal override bool OverlappedByGraphicLocation(PDFGraphicLocation other)
        {
            return other.OverlapsTextLocation(this);
        }

        /// <summary>
        /// Passes this interval first and the other second to IntervalProximity.Follows together
        /// with maxDistance; false is returned when other is null.
        /// </summary>
        internal override bool FollowsTextLocation(PDFTextLocation other, int maxDistance)
        {
            Contract.RequiresNotNull(other, "other");
            Contract.RequiresType<Location, PDFTextLocation>(other, "other");
            
            PDFTextLocation otherLocation = other;
            long thisStart = this.NormalizedAbsoluteStart;
            long thisEnd = this.NormalizedAbsoluteEnd;

            if (otherLocation != null)
            {
                long otherStart = otherLocation.NormalizedAbsoluteStart;
                long otherEnd = otherLocation.NormalizedAbsoluteEnd;
                return IntervalProximity.Follows (thisStart, thisEnd, otherStart, otherEnd, maxDistance);
            }

            return false;
        }

        /// <summary>
        /// Role swap so the distance test lives only in FollowsTextLocation.
        /// </summary>
        internal override bool PrecedesTextLocation(PDFTextLocation location, int maxDistance)
        {
            return location.FollowsTextLocation(this, maxDistance);
        }

        /// <summary>
        /// A text location is never reported as following a graphic one; the opposite direction,
        /// PrecedesGraphicLocation, asks the graphic location.
        /// </summary>
        internal override bool FollowsGraphicLocation(PDFGraphicLocation location, int maxDistance)
        {
            return false;
        }

        internal override bool PrecedesGraphicLocation(PDFGraphicLocation location, int maxDistance)
        {
            return location.FollowsTextLocation(this, maxDistance);
        }

        #endregion Additional protected members

        // --------------------------------------------------------------------
        #region internal methods

        internal override Location Update(Location location)
        {
            // validate provided transient location
            PDFTextLocation textLocation = location as PDFTextLocation;

            // A text location has its four bounds copied into this stored instance, which is
            // returned; a graphic location is returned as it is and this stays untouched; any
            // other type, and null, raises ArgumentException.
            if (textLocation == null)
            {
                PDFGraphicLocation graphLocation = location as PDFGraphicLocation;
                
                if (graphLocation == null)
                    throw new ArgumentException("Unexpected location type", "location");

                return graphLocation;
            }

            // copy attributes of passed transient location to object in store and return it
            this.CopyAttributes(this, textLocation);
            return this;
        }

        protected override Location Clone(System.Guid id)
        {
            // Keeps the supplied identity and copies the four bounds; CopyAttributes takes target
            // first and source second, as in Update.
            PDFTextLocation target = new PDFTextLocation(id);
            this.CopyAttributes(target, this);
            return target;
        }

        /// <summary>
        /// Narrows the base CopyLocation result; the cast throws InvalidCastException if the base
        /// returns another Location type.
        /// </summary>
        public new PDFTextLocation CopyLocation() { return (PDFTextLocation) base.CopyLocation(); }

        /// <summary>
        /// Copies the page and index bounds through their property setters, so the writes go
        /// through the property framework like any other assignment.
        /// </summary>
        private void CopyAttributes(PDFTextLocation target, PDFTextLocation source)
        {
            target.FirstPage = source.FirstPage;
            target.FirstIndex = source.FirstIndex;
            target.LastPage = source.LastPage;
            target.LastIndex = source.LastIndex;
        }

        public override bool IsEmpty
        {
            // Empty only for a single-page range whose last index is below its first: 3:10–3:9 is
            // empty, 3:10–3:10 is not, and a reversed multi-page range such as 4:1–3:9 is not
            // empty either.
            get { return (this.FirstPage == this.LastPage && this.LastIndex < this.FirstIndex); }
        }

        #endregion internal methods

        // --------------------------------------------------------------------

        public override string ToStringOverride()
        {
            // Appends the bounds to the base text; for 2:5–3:10 the tail reads "2:5 - 3:10".
            return string.Format("{0} {1}:{2} - {3}:{4}".NlsNeutral(),
                                 base.ToStringOverride(),
                                 this.FirstPage, this.FirstIndex, this.LastPage, this.LastIndex);
        }

        public override Location Merge(Location otherLocation)
        {
            // Neither input is changed: the result is a new location with a fresh GUID, or null
            // when the other location is not text. Bounds are compared as stored, not normalized.
            PDFTextLocation otherPDFLocation = otherLocation as PDFTextLocation;

            if (otherPDFLocation == null)
                return null;

            // Anfang des neuen Referenzbereichs
            // bestimmen
            int startPage = 0;
            int startIndex = 0;

            // The start comes from the range that begins on the earlier page; on the same page the
            // smaller first index wins. Example: this 2:5–3:8 and other 2:3–4:1 give start 2:3.
            if (this.FirstPage < otherPDFLocation.FirstPage)
            {
                startPage = this.FirstPage;
                startIndex = this.FirstIndex;
            }
            else
            {
                if (this.FirstPage == otherPDFLocation.FirstPage)
                {
                    startPage = this.FirstPage;
                    startIndex = Math.Min(this.FirstIndex, otherPDFLocation.FirstIndex);
                }
                else
                {
                    startPage = otherPDFLocation.FirstPage;
                    startIndex = otherPDFLocation.FirstIndex;
                }
            }

            // Ende des neuen Referenzbereichs
            // bestimmen
            int endPage = 0;
            int endIndex = 0;

            // The end mirrors the start rule: the later last page wins and a shared page takes the
            // larger last index, so the example above ends at 4:1.
            if (this.LastPage > otherPDFLocation.LastPage)
            {
                endPage = this.LastPage;
                endIndex = this.LastIndex;
            }
            else
            {
                if (this.LastPage == otherPDFLocation.LastPage)
                {
                    endPage = this.LastPage;
                    endIndex = Math.Max(this.LastIndex, otherPDFLocation.LastIndex);
                }
                else
                {
                    endPage = otherPDFLocation.LastPage;
                    endIndex = otherPDFLocation.LastIndex;
                }
            }

            return new PDFTextLocation(startPage, startIndex, endPage, endIndex);
        }

        public override bool CanProvideTextualRepresentation
        {
            get { return true; }
        }

        public override string LocationDescription
        {
            get
            {
                // Formats the base StartDescription and EndDescription as "(start [end])".
                return string.Format("({0} [{1}])".NlsNeutral(), this.StartDescription, this.EndDescription);
            }
        }

        /// <summary>
        /// Both integrity-check overrides add nothing of their own and forward straight to the
        /// PDFLocation checks.
        /// </summary>
        internal override void CheckDataIntegrity (IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
        }

        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable) 
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }

        public static PDFTextLocation ReCreate(Guid id, int firstPage, int firstIndex, int lastPage, int lastIndex)
        {
            // Goes through the creation constructor with the given id instead of a new GUID; the
            // object initializer then sets the four bounds through their setters.
            return new PDFTextLocation(id)
                { FirstPage = firstPage, FirstIndex = firstIndex, LastPage= lastPage, LastIndex = lastIndex};
        }

        // ----------------------------------------------------------------
        public new class Properties : PDFLocation.Properties
        {
            /// <summary>
            /// Storage for the two index values; within this class only the nested property
            /// definitions read or write them.
            /// </summary>
            private int FirstIndex;
            private int LastIndex;

            // ------------------------------------------------------------
            #region Construction

            public Properties()
            {
                // Intentionally blank.
            }

            #endregion Construction

            // ------------------------------------------------------------
            #region Property definitions

            internal static readonly FirstIndexPropertyDefinition FirstIndexProperty =  AtlasModelDefinition.Current.PDFTextLocation.FirstIndexProperty;
            /// <summary>
            /// Both definitions are fetched once from AtlasModelDefinition.Current into static
            /// readonly fields; PDFTextLocation's FirstIndex and LastIndex pass them to GetProperty
            /// and SetProperty.
            /// </summary>
            internal static readonly LastIndexPropertyDefinition LastIndexProperty =  AtlasModelDefinition.Current.PDFTextLocation.LastIndexProperty;
            
            //----------------------------------
            public sealed class FirstIndexPropertyDefinition : PropertyDefinition<PDFTextLocation, Properties, int>
            {
                public PDFTextLocationDefinition Class { get; }
                /// <summary>
                /// Registers the definition with its owning class under the name "FirstIndex" and
                /// keeps that class in Class.
                /// </summary>
                internal FirstIndexPropertyDefinition (PDFTextLocationDefinition @class) : base (@class, "FirstIndex") { this.Class = @class; }

                /// <summary>
                /// Reads the value directly from the storage object the framework passes in.
                /// </summary>
                protected override int GetPropertyValue (PDFTextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    // Return property value.
                    return propertyStorage.FirstIndex;
                }

                /// <summary>
                /// Writes the value directly into the storage object.
                /// </summary>
                protected override void SetPropertyValue (PDFTextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    // Set property value.
                    propertyStorage.FirstIndex = value;
                }
            }

            //----------------------------------
            public sealed class LastIndexPropertyDefinition : PropertyDefinition<PDFTextLocation, Properties, int>
            {
                public PDFTextLocationDefinition Class { get; }
                /// <summary>
                /// Same pattern as FirstIndexPropertyDefinition, registered as "LastIndex" and
                /// bound to the LastIndex field.
                /// </summary>
                internal LastIndexPropertyDefinition (PDFTextLocationDefinition @class) : base (@class, "LastIndex") { this.Class = @class; }

                protected override int GetPropertyValue (PDFTextLocation propertyObject, Properties propertyStorage, Transaction transaction)
                {
                    // Return property value.
                    return propertyStorage.LastIndex;
                }

                protected override void SetPropertyValue (PDFTextLocation propertyObject, Properties propertyStorage, Transaction transaction, int value)
                {
                    // Set property value.
                    propertyStorage.LastIndex = value;
                }
            }

            #endregion Property definitions
        }
    }
}
