/*
 * Models a rectangular area on a PDF page range. The corners (X1, Y1) and (X2, Y2) are kept in a
 * nested property storage object and reached through per-property definitions. Spatial queries
 * (Within, Encloses, Overlaps, Follows and their mirrors) use double dispatch: the public method
 * checks that the argument is a PDFLocation, then calls the mirrored internal method on that
 * argument, passing this. The argument's concrete type therefore picks the graphic-versus-graphic
 * or text-versus-graphic rule. Clone, Update, ReCreate and Merge all build or refresh instances by
 * copying page numbers and the four coordinates.
 */
#nullable enable
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    [InternalDoNotObfuscate]
    public class PDFGraphicLocation : PDFLocation, IPDFGraphicLocation
    {
        /// <summary>
        /// Public, static and writable, so a change here alters IsEmpty for every instance at once.
        /// </summary>
        public static double Epsilon = 0.01;

        /// <summary>
        /// Casts the definition returned by DefinitionOverride, which is always the
        /// PDFGraphicLocation class definition from the current model definition.
        /// </summary>
        public new PDFGraphicLocationDefinition Definition => (PDFGraphicLocationDefinition)DefinitionOverride;

        private protected override ClassDefinition DefinitionOverride =>
            AtlasModelDefinition.Current.PDFGraphicLocation;

        /// <summary>
        /// Supplies the nested Properties storage; the X1..Y2 property definitions read and write
        /// its private fields.
        /// </summary>
        protected override PropertyObject.Properties CreatePropertyStorage() => new Properties();

        public double X1
        {
            get => GetProperty(Properties.X1Property);
            set => SetProperty(Properties.X1Property, value);
        }

        public double X2
        {
            get => GetProperty(Properties.X2Property);
            set => SetProperty(Properties.X2Property, value);
        }

        public double Y1
        {
            get => GetProperty(Properties.Y1Property);
            set => SetProperty(Properties.Y1Property, value);
        }

        public double Y2
        {
            get => GetProperty(Properties.Y2Property);
            set => SetProperty(Properties.Y2Property, value);
        }

        internal static bool Encloses(PDFGraphicLocation location1, PDFGraphicLocation location2)
        {
            // Like the instance check, this compares FirstPage and LastPage, and it also compares
            // LastLibrary by reference. Two areas on the same first page are therefore still
            // unrelated when they belong to different LastLibrary instances.
            if (location1.FirstPage != location2.FirstPage || location1.LastPage != location2.LastPage || !ReferenceEquals(location1.LastLibrary, location2.LastLibrary))
            {
                return false;
            }

            var rect1 = location1.Rectangle;
            var rect2 = location2.Rectangle;
            if (!rect1.IntersectsWith(rect2))
            {
                return false;
            }

            // Only the vertical extent is tested for containment: both rect2 edges must fall
            // between rect1's Top and Bottom. Horizontally, the earlier IntersectsWith check only
            // requires some overlap.
            return
                rect2.Top.IsBetween(rect1.Top, rect1.Bottom) &&
                rect2.Bottom.IsBetween(rect1.Top, rect1.Bottom);
        }

        public Rect Rectangle
        {
            // Builds a fresh Rect on every read, so changing the returned value does not change
            // the location; assign it back through the setter instead.
            get => new Rect(new Point(X1, Y1), new Point(X2, Y2));
            set
            {
                // Writes the four coordinates as four separate SetProperty calls, each taken from
                // the Rect's Left, Top, Right and Bottom.
                X1 = value.Left;
                Y1 = value.Top;
                X2 = value.Right;
                Y2 = value.Bottom;
            }
        }

        #region Constructors

        /// <summary>
        /// Used when an instance is materialized from stored data; it carries Guid.Empty and no
        /// coordinates until they are assigned.
        /// </summary>
        private PDFGraphicLocation()
            : base(InstantiationReason.Materialization, Guid.Empty) { }

        /// <summary>
        /// Lets Clone and ReCreate give a new instance a caller-chosen id instead of a fresh one.
        /// </summary>
        private PDFGraphicLocation(Guid uuid)
            : base(InstantiationReason.Creation, uuid) { }

        public PDFGraphicLocation(int pageNumber, double x1, double y1, double x2, double y2)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            X1 = x1;
            Y1 = y1;
            X2 = x2;
            Y2 = y2;
            // A location built this way always covers exactly one page, with FirstPage equal to
            // LastPage.
            FirstPage = LastPage = pageNumber;
        }

        public PDFGraphicLocation(int pageNumber, Rect rectangle)
            : this(pageNumber, rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Bottom) { }

        /// <summary>
        /// Gives a zero-size rectangle at the point, which IsEmpty reports as empty.
        /// </summary>
        public PDFGraphicLocation(int pageNumber, Point point)
            : this(pageNumber, point.X, point.Y, point.X, point.Y) { }

        #endregion Constructors

        #region Auxiliary methods

        /// <summary>
        /// A non-graphic location becomes null in the cast, so the comparison goes to the helper as
        /// a null graphic location.
        /// </summary>
        protected override bool EqualsOverride(ILocation? other) => EqualsHelpers.EqualsTest(this, other as IPDFGraphicLocation);
        protected override int GetHashCodeOverride() => EqualsHelpers.GetHashCodeImplementation(this);

        PDFGraphicLocation IPDFGraphicLocation.ToLibraryLocation() => this;

        /// <summary>
        /// Double dispatch: "this is within other" is asked as "does other enclose this graphic
        /// location", answered by other's own override.
        /// </summary>
        public override bool Within(Location other)
        {
            Contract.RequiresNotNull(other, nameof(other));
            Contract.RequiresType<Location, PDFLocation>(other, nameof(other));
            return ((PDFLocation)other).EnclosesGraphicLocation(this);
        }

        public override bool Encloses(Location other)
        {
            Contract.RequiresNotNull(other, nameof(other));
            Contract.RequiresType<Location, PDFLocation>(other, nameof(other));
            return ((PDFLocation)other).WithinGraphicLocation(this);
        }

        public override bool Overlaps(Location other)
        {
            Contract.RequiresNotNull(other, nameof(other));
            Contract.RequiresType<Location, PDFLocation>(other, nameof(other));
            return ((PDFLocation)other).OverlappedByGraphicLocation(this);
        }

        public override bool OverlappedBy(Location other)
        {
            Contract.RequiresNotNull(other, nameof(other));
            Contract.RequiresType<Location, PDFLocation>(other, nameof(other));
            return ((PDFLocation)other).OverlapsGraphicLocation(this);
        }

        public override bool Follows(Location other, int maxDistance)
        {
            Contract.RequiresNotNull(other, nameof(other));
            Contract.RequiresType<Location, PDFLocation>(other, nameof(other));
            return ((PDFLocation)other).PrecedesGraphicLocation(this, maxDistance);
        }

        public override bool Precedes(Location other, int maxDistance)
        {
            Contract.RequiresNotNull(other, nameof(other));
            Contract.RequiresType<Location, PDFLocation>(other, nameof(other));
            return ((PDFLocation)other).FollowsGraphicLocation(this, maxDistance);
        }

        /// <summary>
        /// A graphic area is never treated as enclosing, lying within or overlapping a text
        /// location.
        /// </summary>
        internal override bool EnclosesTextLocation(PDFTextLocation location) => false;

        internal override bool WithinTextLocation(PDFTextLocation location) => false;

        internal override bool OverlapsTextLocation(PDFTextLocation location) => false;

        /// <summary>
        /// Delegates to the text location, so the text class's rule decides this relation.
        /// </summary>
        internal override bool OverlappedByTextLocation(PDFTextLocation location) => location.OverlapsGraphicLocation(this);

        internal override bool EnclosesGraphicLocation(PDFGraphicLocation location)
        {
            // Both locations must span exactly the same page range; an area spread over pages is
            // never compared with one on a single page.
            if (FirstPage != location.FirstPage || LastPage != location.LastPage)
            {
                return false;
            }

            var rect1 = Rectangle;
            var rect2 = location.Rectangle;
            if (!rect1.IntersectsWith(rect2))
            {
                return false;
            }

            var top1 = rect1.Top;
            var bottom1 = rect1.Bottom;

            var top2 = rect2.Top;
            var bottom2 = rect2.Bottom;

            // Example: this spans Top 10 to Bottom 80, other spans 20 to 60 and the rectangles
            // intersect, so the result is true provided IsBetween accepts both values for the
            // range 10 to 80.
            return
                top2.IsBetween(top1, bottom1) &&
                bottom2.IsBetween(top1, bottom1);
        }

        internal override bool WithinGraphicLocation(PDFGraphicLocation location) => location.EnclosesGraphicLocation(this);

        internal override bool OverlapsGraphicLocation(PDFGraphicLocation location)
        {
            if (FirstPage != location.FirstPage || LastPage != location.LastPage)
            {
                return false;
            }

            var rect1 = Rectangle;
            var rect2 = location.Rectangle;
            if (!rect1.IntersectsWith(rect2))
            {
                return false;
            }

            // This Top is shifted by 0.5 before comparing. Example: other spans Top 10 to Bottom
            // 50 and this spans 10 to 80; then top1 = 10.5 > 10, 10.5 <= 50 and 80 > 50, so this
            // overlaps other. A rectangle that starts inside the other and ends past its bottom is
            // the pattern being matched.
            var top1 = rect1.Top + 0.5d;
            var bottom1 = rect1.Bottom;
            var top2 = rect2.Top;
            var bottom2 = rect2.Bottom;

            return
                top1 > top2 && top1 <= bottom2 && bottom1 > bottom2;
        }

        internal override bool OverlappedByGraphicLocation(PDFGraphicLocation location) => location.OverlapsGraphicLocation(this);

        internal override bool FollowsTextLocation(PDFTextLocation other, int maxDistance) => false;

        internal override bool PrecedesTextLocation(PDFTextLocation location, int maxDistance) =>
            location.FollowsGraphicLocation(this, maxDistance);

        internal override bool FollowsGraphicLocation(PDFGraphicLocation location, int maxDistance)
        {
            // This location may not start on an earlier page than the other and must end on the
            // same last page.
            if (FirstPage < location.FirstPage || LastPage != location.LastPage)
            {
                return false;
            }

            // Gap between other's Bottom and this Top, less one. Example: other Bottom 100, this
            // Top 105 gives a gap of 4, which follows for maxDistance 10 if IsBetween accepts 4
            // for 0 to 10. A Top of 101 gives 0, and a Top of 100 gives -1.
            double gap = Rectangle.Top - location.Rectangle.Bottom - 1;
            return gap.IsBetween(0, maxDistance);
        }

        internal override bool PrecedesGraphicLocation(PDFGraphicLocation location, int maxDistance) => location.FollowsGraphicLocation(this, maxDistance);

        public override bool IntersectsWith(Location location)
        {
            Contract.RequiresNotNull(location, nameof(location));
            Contract.RequiresType<Location, PDFLocation>(location, nameof(location));
            
            // Any PDFLocation that is not a graphic location never intersects; the check above has
            // already rejected non-PDF types.
            var other = location as PDFGraphicLocation;
            if (other == null)
            {
                return false;
            }

            var thisRect = Rectangle;
            var otherRect = other.Rectangle;

            // Horizontal test with strict comparisons, so rectangles that only share an edge
            // (other.Right equal to this Left) are not excluded here.
            if (otherRect.Right < thisRect.Left || otherRect.Left > thisRect.Right)
            {
                return false;
            }

            // Rejects an other that ends on an earlier page, or that ends on this first page with
            // its Bottom above this Top. One rectangle is used for the whole page range, so the
            // coordinates only matter on the shared boundary page.
            if (other.LastPage < FirstPage ||
                  (other.LastPage == FirstPage && (otherRect.Bottom < thisRect.Top)))
            {
                return false;
            }

            // The mirror test: rejects an other that starts after this last page, or that starts
            // on it below this Bottom.
            if (other.FirstPage > LastPage ||
                (other.FirstPage == LastPage && (otherRect.Top > thisRect.Bottom)))
            {
                return false;
            }

            return true;
        }

        public override bool StartsBefore(ILocation other) => LocationCompareHelpers.StartsBeforeImplementation(this, other);

        public bool StartsBefore(IPDFGraphicLocation other) => LocationCompareHelpers.StartsBeforeImplementation(this, other);

        public override bool EndsAfter(ILocation other) => LocationCompareHelpers.EndsAfterImplementation(this, other);

        public bool EndsAfter(IPDFGraphicLocation other) => LocationCompareHelpers.EndsAfterImplementation(this, other);

        bool ILocationComparable<IPDFGraphicLocation>.LocationEquals(IPDFGraphicLocation other) => Equals(other);

        public override bool LocationContentBiggerAs(Location otherLocation)
        {
            Contract.RequiresNotNull(otherLocation, nameof(otherLocation));
            Contract.RequiresType<Location, PDFLocation>(otherLocation, nameof(otherLocation));

            // Only graphic locations are compared; any other PDFLocation yields false.
            var other = otherLocation as PDFGraphicLocation;
            if (other == null)
            {
                return false;
            }

            // Compares areas; equal areas yield false. Example: 10×20 = 200 against 15×10 = 150
            // gives true.
            var thisSize = Rectangle.Width * Rectangle.Height;
            var otherSize = other.Rectangle.Width * other.Rectangle.Height;
            return thisSize > otherSize;
        }

        #endregion Auxiliary methods

        #region  Public properties

        public override string LocationDescription => string.Format("({0}-{1})".NlsNeutral(), StartDescription, EndDescription);
        /// <summary>
        /// Width and height joined by a multiplication sign between thin spaces, using the default
        /// double-to-string conversion.
        /// </summary>
        public override string ExtentDescription => Rectangle.Width + "\u2009×\u2009" + Rectangle.Height;

        internal override Location Update(Location location)
        {
            // A graphic argument has its pages and coordinates copied into this, and this is
            // returned.
            var rectangularLocation = location as PDFGraphicLocation;
            if (rectangularLocation == null)
            {
                // A non-graphic PDFLocation is returned as it is, not this, so callers must use
                // the return value. Null or any non-PDF location falls through to the
                // ArgumentException.
                var result = location as PDFLocation;
                if (result == null)
                {
                    throw new ArgumentException("Unexpected location type".NlsNeutral(), "location".NlsNeutral());
                }
                return result;
            }

            CopyAttributes(this, rectangularLocation);
            return this;
        }
        protected override Location Clone(Guid id)
        {
            // The clone keeps the given id and copies pages and coordinates; nothing else is
            // copied here.
            var clone = new PDFGraphicLocation(id);
            CopyAttributes(clone, this);
            return clone;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the base result is not a PDFGraphicLocation.
        /// </summary>
        public new PDFGraphicLocation CopyLocation() => (PDFGraphicLocation)base.CopyLocation();

        /// <summary>
        /// Copies from source into target without touching this or the id; Update passes this as
        /// the target and Clone passes it as the source.
        /// </summary>
        private void CopyAttributes(PDFGraphicLocation target, PDFGraphicLocation source)
        {
            target.FirstPage = source.FirstPage;
            target.X1 = source.X1;
            target.Y1 = source.Y1;
            target.LastPage = source.LastPage;
            target.X2 = source.X2;
            target.Y2 = source.Y2;
        }

        /// <summary>
        /// Empty only when width and height are both under Epsilon. Example: X1 1.000 and X2 1.005
        /// with equal Y values is empty, but a 0-by-5 line is not.
        /// </summary>
        public override bool IsEmpty =>
            ((Math.Abs(X1 - X2) < Epsilon) && (Math.Abs(Y1 - Y2) < Epsilon));

        public override string ToStringOverride() => string.Format("{0} {1}:{2}".NlsNeutral(), base.ToStringOverride(), FirstPage, Rectangle);

        public override Location? Merge(Location otherLocation)
        {
            var other = otherLocation as PDFGraphicLocation;
            if (other == null)
            {
                return null;
            }

            // Merges only when both locations sit on one and the same single page. Otherwise, or
            // for a non-graphic argument, the result is null.
            if (FirstPage != LastPage || FirstPage != other.FirstPage || FirstPage != other.LastPage)
            {
                return null;
            }

            // The union bounds both rectangles; the result is a new location with a newly
            // generated id, and neither input is changed.
            return new PDFGraphicLocation(FirstPage, Rect.Union(Rectangle, other.Rectangle));
        }
        #endregion
        #region Data Integrity

        /// <summary>
        /// Adds no checks beyond those of the base class.
        /// </summary>
        internal override void CheckDataIntegrity(IntegrityCheckContext context)
        {
            base.CheckDataIntegrity(context);
        }
        #endregion

        #region Model Integrity

        /// <summary>
        /// Adds no checks beyond those of the base class.
        /// </summary>
        internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable)
        {
            base.CheckModelIntegrity(context, primaryRelationReachable);
        }
        #endregion

        /// <summary>
        /// Rebuilds a location with a known id and page range. The coordinates pass through a Rect
        /// and the Rectangle setter, so the stored X1/Y1/X2/Y2 are that Rect's Left, Top, Right and
        /// Bottom rather than the raw arguments.
        /// </summary>
        public static PDFGraphicLocation ReCreate(Guid id, int firstPage, int lastPage, double x1, double y1, double x2, double y2)
        {
            return new PDFGraphicLocation(id)
            {
                FirstPage = firstPage,
                LastPage = lastPage,
                Rectangle = new Rect(new Point(x1, y1), new Point(x2, y2))
            };
        }

        public class Properties : PDFLocation.Properties
        {
            /// <summary>
            /// Static definitions fetched once from the current model definition when this class
            /// initializes; the outer class reads and writes through them.
            /// </summary>
            internal static readonly X1PropertyDefinition X1Property = AtlasModelDefinition.Current.PDFGraphicLocation.X1Property;
            internal static readonly X2PropertyDefinition X2Property = AtlasModelDefinition.Current.PDFGraphicLocation.X2Property;
            internal static readonly Y1PropertyDefinition Y1Property = AtlasModelDefinition.Current.PDFGraphicLocation.Y1Property;
            internal static readonly Y2PropertyDefinition Y2Property = AtlasModelDefinition.Current.PDFGraphicLocation.Y2Property;

            /// <summary>
            /// Raw backing values, reachable only through the nested definition classes below.
            /// </summary>
            private double X1;
            private double X2;
            private double Y1;
            private double Y2;

            /// <summary>
            /// Reads and writes the X1 field directly, ignoring the object and transaction
            /// arguments; the X2, Y1 and Y2 definitions follow the same pattern.
            /// </summary>
            public sealed class X1PropertyDefinition : PropertyDefinition<PDFGraphicLocation, Properties, double>
            {
                public new PDFGraphicLocationDefinition Class { get; }

                internal X1PropertyDefinition(PDFGraphicLocationDefinition @class)
                    : base(@class, "X1") => Class = @class;

                protected override double GetPropertyValue(PDFGraphicLocation propertyObject, Properties
                    propertyStorage, Transaction transaction) => propertyStorage.X1;

                protected override void SetPropertyValue(PDFGraphicLocation propertyObject,
                    Properties propertyStorage, Transaction transaction, double value) => propertyStorage.X1 = value;
            }

            public sealed class X2PropertyDefinition : PropertyDefinition<PDFGraphicLocation, Properties, double>
            {
                public new PDFGraphicLocationDefinition Class { get; }

                internal X2PropertyDefinition(PDFGraphicLocationDefinition @class)
                    : base(@class, "X2") => Class = @class;

                protected override double GetPropertyValue(PDFGraphicLocation propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.X2;

                protected override void SetPropertyValue(PDFGraphicLocation propertyObject,
                    Properties propertyStorage, Transaction transaction, double value) => propertyStorage.X2 = value;
            }

            public sealed class Y1PropertyDefinition : PropertyDefinition<PDFGraphicLocation, Properties, double>
            {
                public new PDFGraphicLocationDefinition Class { get; }

                internal Y1PropertyDefinition(PDFGraphicLocationDefinition @class)
                    : base(@class, "Y1") => Class = @class;

                protected override double GetPropertyValue(PDFGraphicLocation propertyObject, Properties
                    propertyStorage, Transaction transaction) => propertyStorage.Y1;

                protected override void SetPropertyValue(PDFGraphicLocation propertyObject,
                    Properties propertyStorage, Transaction transaction, double value) => propertyStorage.Y1 = value;
            }

            public sealed class Y2PropertyDefinition : PropertyDefinition<PDFGraphicLocation, Properties, double>
            {
                public new PDFGraphicLocationDefinition Class { get; }

                internal Y2PropertyDefinition(PDFGraphicLocationDefinition @class)
                    : base(@class, "Y2") => Class = @class;

                protected override double GetPropertyValue(PDFGraphicLocation propertyObject, Properties propertyStorage, Transaction transaction) => propertyStorage.Y2;

                protected override void SetPropertyValue(PDFGraphicLocation propertyObject,
                    Properties propertyStorage, Transaction transaction, double value) => propertyStorage.Y2 = value;
            }
        }
    }
}
