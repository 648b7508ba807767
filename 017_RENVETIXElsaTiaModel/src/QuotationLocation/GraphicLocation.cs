using System;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Definitions;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.QuotationLocation
{
    /// <summary>
    /// A rectangular region of an image (on a page of a multi-page image), in pixels of the image
    /// with the origin at the upper left. Regions on different pages never relate to each other;
    /// on one page they are ordered top to bottom, then left to right.
    /// </summary>
    [InternalDoNotObfuscate]
    public class GraphicLocation : Location, IGraphicLocation
    {
        public new GraphicLocationDefinition Definition => (GraphicLocationDefinition)DefinitionOverride;
        private protected override CoreFramework.Definitions.ClassDefinition DefinitionOverride => AtlasModelDefinition.Current.GraphicLocation;

        protected override CoreFramework.PropertyObject.Properties CreatePropertyStorage()
        {
            return new Properties();
        }

        public class Properties : Location.Properties
        {
            private Rectangle BoundingRectangle;
            private int Page;

            /// <summary>
            /// Taken from the current model definition once, when the type is first used.
            /// </summary>
            internal static readonly BoundingRectanglePropertyDefinition BoundingRectangleProperty = AtlasModelDefinition.Current.GraphicLocation.BoundingRectangleProperty;
            internal static readonly PagePropertyDefinition PageProperty = AtlasModelDefinition.Current.GraphicLocation.PageProperty;

            public sealed class BoundingRectanglePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<GraphicLocation, Properties, Rectangle>
            {
                public GraphicLocationDefinition Class { get; }

                internal BoundingRectanglePropertyDefinition(GraphicLocationDefinition @class)
                    : base(@class, nameof(GraphicLocation.BoundingRectangle))
                {
                    Class = @class;
                }

                protected override Rectangle GetPropertyValue(GraphicLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction) => propertyStorage.BoundingRectangle;

                protected override void SetPropertyValue(GraphicLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, Rectangle value) => propertyStorage.BoundingRectangle = value;
            }

            public sealed class PagePropertyDefinition : CoreFramework.Definitions.PropertyDefinition<GraphicLocation, Properties, int>
            {
                public GraphicLocationDefinition Class { get; }

                internal PagePropertyDefinition(GraphicLocationDefinition @class)
                    : base(@class, nameof(GraphicLocation.Page))
                {
                    Class = @class;
                }

                protected override int GetPropertyValue(GraphicLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction) => propertyStorage.Page;

                protected override void SetPropertyValue(GraphicLocation propertyObject, Properties propertyStorage, CoreFramework.Transactions.Transaction transaction, int value) => propertyStorage.Page = value;
            }
        }

        public Rectangle BoundingRectangle
        {
            get => GetProperty(Properties.BoundingRectangleProperty);
            set => SetProperty(Properties.BoundingRectangleProperty, value);
        }

        /// <summary>
        /// Non-negative page index of a multi-page image; 0 for a single image.
        /// </summary>
        public int Page
        {
            get => GetProperty(Properties.PageProperty);
            set => SetProperty(Properties.PageProperty, value);
        }

        // For materialization only
        private GraphicLocation()
            : base(InstantiationReason.Materialization, Guid.Empty)
        {
        }

        private GraphicLocation(Guid uuid)
            : base(InstantiationReason.Creation, uuid)
        {
        }

        public GraphicLocation(int page, Rectangle boundingRectangle)
            : base(InstantiationReason.Creation, Guid.NewGuid())
        {
            Contract.RequiresNotNull(boundingRectangle, nameof(boundingRectangle));

            Page = page;
            BoundingRectangle = boundingRectangle;
        }

        public GraphicLocation(int page, int left, int top, int width, int height)
            : this(page, new Rectangle(left, top, width, height))
        {
        }

        /// <summary>
        /// A region on the first (or only) page.
        /// </summary>
        public GraphicLocation(int left, int top, int width, int height)
            : this(0, left, top, width, height)
        {
        }

        /// <summary>
        /// A region on the first (or only) page, from a rectangle in the medium's pixels; the
        /// coordinates are rounded to whole pixels.
        /// </summary>
        public GraphicLocation(Rect rectangle)
            : this((int)Math.Round(rectangle.Left), (int)Math.Round(rectangle.Top), (int)Math.Round(rectangle.Width), (int)Math.Round(rectangle.Height))
        {
        }

        /// <summary>
        /// The bounding rectangle as a rectangle of the presentation layer (empty without one).
        /// </summary>
        public Rect Rectangle => BoundingRectangle.ToRect();

        /// <summary>
        /// Rebuilds a location with a known id.
        /// </summary>
        public static GraphicLocation ReCreate(Guid id, int page, int left, int top, int width, int height)
        {
            return new GraphicLocation(id)
            {
                Page = page,
                BoundingRectangle = new Rectangle(left, top, width, height)
            };
        }

        protected override bool EqualsOverride(ILocation other)
        {
            return EqualsHelpers.EqualsTest(this, other as IGraphicLocation);
        }

        protected override int GetHashCodeOverride()
        {
            return EqualsHelpers.GetHashCodeImplementation(this);
        }

        GraphicLocation IGraphicLocation.ToLibraryLocation()
        {
            return this;
        }

        private static GraphicLocation RequireGraphicLocation(Location location, string name)
        {
            Contract.RequiresNotNull(location, name);
            Contract.RequiresType<Location, GraphicLocation>(location, name);
            return (GraphicLocation)location;
        }

        /// <summary>
        /// The other region lies completely inside this one, on the same page.
        /// </summary>
        public override bool Encloses(Location location)
        {
            var other = RequireGraphicLocation(location, nameof(location));
            return Page == other.Page
                && IntervalProximity.Encloses(BoundingRectangle.Left, BoundingRectangle.Right, other.BoundingRectangle.Left, other.BoundingRectangle.Right)
                && IntervalProximity.Encloses(BoundingRectangle.Top, BoundingRectangle.Bottom, other.BoundingRectangle.Top, other.BoundingRectangle.Bottom);
        }

        /// <summary>
        /// On the same page the regions intersect, and this one starts inside the other's vertical
        /// span and ends below it (as for intervals).
        /// </summary>
        public override bool Overlaps(Location location)
        {
            var other = RequireGraphicLocation(location, nameof(location));
            return IntersectsWith(other)
                && IntervalProximity.Overlaps(BoundingRectangle.Top, BoundingRectangle.Bottom, other.BoundingRectangle.Top, other.BoundingRectangle.Bottom);
        }

        /// <summary>
        /// On the same page this region begins below the other, at most maxDistance pixels after
        /// the other's bottom edge.
        /// </summary>
        public override bool Follows(Location location, int maxDistance)
        {
            var other = RequireGraphicLocation(location, nameof(location));
            return Page == other.Page
                && IntervalProximity.Follows(BoundingRectangle.Top, BoundingRectangle.Bottom, other.BoundingRectangle.Top, other.BoundingRectangle.Bottom, maxDistance);
        }

        /// <summary>
        /// The regions share at least one pixel row and column on the same page (touching edges
        /// count).
        /// </summary>
        public override bool IntersectsWith(Location location)
        {
            var other = RequireGraphicLocation(location, nameof(location));
            return Page == other.Page
                && other.BoundingRectangle.Right >= BoundingRectangle.Left && other.BoundingRectangle.Left <= BoundingRectangle.Right
                && other.BoundingRectangle.Bottom >= BoundingRectangle.Top && other.BoundingRectangle.Top <= BoundingRectangle.Bottom;
        }

        public override bool StartsBefore(ILocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        public bool StartsBefore(IGraphicLocation other)
        {
            return LocationCompareHelpers.StartsBeforeImplementation(this, other);
        }

        public override bool EndsAfter(ILocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        public bool EndsAfter(IGraphicLocation other)
        {
            return LocationCompareHelpers.EndsAfterImplementation(this, other);
        }

        bool ILocationComparable<IGraphicLocation>.LocationEquals(IGraphicLocation other)
        {
            return Equals(other);
        }

        /// <summary>
        /// Compares the areas; equal areas give false.
        /// </summary>
        public override bool LocationContentBiggerAs(Location otherLocation)
        {
            var other = RequireGraphicLocation(otherLocation, nameof(otherLocation));
            return (long)BoundingRectangle.Width * BoundingRectangle.Height > (long)other.BoundingRectangle.Width * other.BoundingRectangle.Height;
        }

        internal override Location Update(Location location)
        {
            var graphicLocation = location as GraphicLocation;
            if (graphicLocation == null)
            {
                throw new ArgumentException("Unexpected location type".NlsNeutral(), nameof(location));
            }
            // Copies into this instance and returns it, so the caller keeps its identity.
            CopyAttributes(this, graphicLocation);
            return this;
        }

        protected override Location Clone(Guid id)
        {
            var clone = new GraphicLocation(id);
            CopyAttributes(clone, this);
            return clone;
        }

        public new GraphicLocation CopyLocation()
        {
            return (GraphicLocation)base.CopyLocation();
        }

        private static void CopyAttributes(GraphicLocation target, GraphicLocation source)
        {
            target.Page = source.Page;
            target.BoundingRectangle = source.BoundingRectangle;
        }

        public override bool IsEmpty => BoundingRectangle == null || BoundingRectangle.Width == 0 || BoundingRectangle.Height == 0;

        /// <summary>
        /// The smallest region covering both, on the same page; null for a region on another page
        /// or a location of another kind.
        /// </summary>
        public override Location Merge(Location otherLocation)
        {
            var other = otherLocation as GraphicLocation;
            if (other == null || other.Page != Page)
            {
                return null;
            }

            var left = Math.Min(BoundingRectangle.Left, other.BoundingRectangle.Left);
            var top = Math.Min(BoundingRectangle.Top, other.BoundingRectangle.Top);
            var right = Math.Max(BoundingRectangle.Right, other.BoundingRectangle.Right);
            var bottom = Math.Max(BoundingRectangle.Bottom, other.BoundingRectangle.Bottom);
            return new GraphicLocation(Page, left, top, right - left, bottom - top);
        }

        public override string LocationDescription => $"({StartDescription}-{EndDescription})".NlsNeutral();

        public override string StartDescription => $"{BoundingRectangle.Left},{BoundingRectangle.Top}".NlsNeutral();

        public override string EndDescription => $"{BoundingRectangle.Right},{BoundingRectangle.Bottom}".NlsNeutral();

        public override string ExtentDescription => $"{BoundingRectangle.Width}\u2009×\u2009{BoundingRectangle.Height}".NlsNeutral();

        public override string ToStringOverride()
        {
            return base.ToStringOverride() + " {0}:{1}".NlsNeutral().NlsNeutralFormat(Page, BoundingRectangle);
        }
    }
}
