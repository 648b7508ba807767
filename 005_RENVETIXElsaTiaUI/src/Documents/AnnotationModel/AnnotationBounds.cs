using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// The start and end points may lie in any order; Left, Top, Right and Bottom normalize them.
    /// </summary>
    public struct AnnotationBounds : IMouseDiagnosticItem, IEquatable<AnnotationBounds>
    {
        /// <summary>
        /// Has Kind Invalid, so IsValid is false and GetRect returns the NaN rectangle.
        /// </summary>
        public static readonly AnnotationBounds Invalid = new AnnotationBounds(AnnotationBoundsKind.Invalid, default(Point), default(Point), null);

        private static readonly Rect InvalidRect = new Rect(double.NaN, double.NaN, double.NaN, double.NaN);

        // The bounds are stored in the coordinate system of the master annotation layer. The master layout has a one pixel
        // margin at the top and bottom to accommodate annotations that are one pixel off. Since the bitmaps that are stored
        // in the document model are not allowed to overlap or intersect each other, the have margins files as well. For
        // this reason an annotation may lie in the area between the top and the margin, i.e. between negative and zero,
        // and also between the total extent and extent minus the margin. To simplify mouse hit testing later, i.e. the
        // alignment of mouse locations and annotation bounds, the bounds are positive with the top at zero and the margin
        // start at the height of the first document panel. The margin area "hangs" under the document pane, until its
        // bottom coincides with the bottom of the last document panel.
        public AnnotationBoundsKind Kind => (AnnotationBoundsKind)(KindFlags & ~AnnotationBoundsKindFlags.PartialBounds);
        /// <summary>
        /// Holds a kind in the low bits plus the PartialBounds bit; Kind masks that bit out, so the
        /// flag values must keep matching AnnotationBoundsKind.
        /// </summary>
        public AnnotationBoundsKindFlags KindFlags { readonly get; internal set; }

        public Point StartLocation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            readonly get;
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set;
        }

        public Point EndLocation
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            readonly get;
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            set;
        }

        /// <summary>
        /// May be null. Plain struct assignment shares this array, so segments scaled in place are
        /// seen by every copy; only Copy() gives a separate array.
        /// </summary>
        public Rect[] SelectionSegments { readonly get; set; }

        public double MarginStart { readonly get; set; }
        public double MarginEnd { readonly get; set; }

        public double Left
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Math.Min(StartLocation.X, EndLocation.X); }
        }

        public double Top
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Math.Min(StartLocation.Y, EndLocation.Y); }
        }

        public double Right
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Math.Max(StartLocation.X, EndLocation.X); }
        }

        public double Bottom
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Math.Max(StartLocation.Y, EndLocation.Y); }
        }

        public double Width
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Math.Max(Right - Left, 0); }
        }

        public double Height
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get { return Math.Max(Bottom - Top, 0); }
        }

        public Point TopLeft
        {
            get { return new Point(Left, Top); }
        }

        public Point BottomLeft
        {
            get { return new Point(Left, Bottom); }
        }

        public Point TopRight
        {
            get { return new Point(Right, Top); }
        }

        public Point BottomRight
        {
            get { return new Point(Right, Bottom); }
        }


        public AnnotationBounds(AnnotationBoundsKind kind, double left, double top, double width, double height)
            : this(kind, new Point(left, top), new Size(width, height))
        {
        }

        public AnnotationBounds(AnnotationBoundsKind kind, Point leftTop, Size size)
            : this(kind, leftTop, size, null)
        {
        }

        public AnnotationBounds(AnnotationBoundsKind kind, double left, double top, double width, double height, Rect[] selectionSegments)
            : this(kind, new Point(left, top), new Size(width, height), selectionSegments)
        {
        }

        /// <summary>
        /// The end point is the top-left corner plus the size, e.g. (10, 20) with size (5, 8) ends
        /// at (15, 28).
        /// </summary>
        public AnnotationBounds(AnnotationBoundsKind kind, Point leftTop, Size size, Rect[] selectionSegments)
            : this(kind, leftTop, new Point(leftTop.X + size.Width, leftTop.Y + size.Height), selectionSegments)
        {
        }

        public AnnotationBounds(AnnotationBoundsKind kind, Rect bounds)
            : this(kind, bounds, null)
        {
        }

        public AnnotationBounds(AnnotationBoundsKind kind, Rect bounds, Rect[] selectionSegments)
            : this(kind, bounds.TopLeft, bounds.BottomRight, selectionSegments)
        {
        }

        public AnnotationBounds(AnnotationBoundsKind kind, Point startLocation, Point endLocation)
            : this(kind, startLocation, endLocation, null)
        {
        }

        /// <summary>
        /// Without explicit margins, the margin span is the vertical extent, e.g. start (0, 40) and
        /// end (10, 12) give margins 12 to 40.
        /// </summary>
        public AnnotationBounds(AnnotationBoundsKind kind, Point startLocation, Point endLocation, Rect[] selectionSegments)
            : this(kind, startLocation, endLocation, Math.Min(startLocation.Y, endLocation.Y), Math.Max(startLocation.Y, endLocation.Y), selectionSegments)
        {
        }

        public AnnotationBounds(AnnotationBoundsKind kind, Point startLocation, Point endLocation, double marginStart, double marginEnd, Rect[] selectionSegments)
            : this((AnnotationBoundsKindFlags) kind, startLocation, endLocation, marginStart, marginEnd, selectionSegments)
        {
        }

        /// <summary>
        /// Bounds from a start and an end point with their margin extent and no selection segments.
        /// </summary>
        public AnnotationBounds(AnnotationBoundsKindFlags kindFlags, Point startLocation, Point endLocation, double marginStart, double marginEnd)
            : this(kindFlags, startLocation, endLocation, marginStart, marginEnd, null)
        {
        }

        /// <summary>
        /// this() zero-initializes the struct so every auto-property is assigned before the setters
        /// run.
        /// </summary>
        public AnnotationBounds(AnnotationBoundsKindFlags kindFlags, Point startLocation, Point endLocation, double marginStart, double marginEnd, Rect[] selectionSegments)
            : this()
        {
            KindFlags = kindFlags;

            StartLocation = startLocation;
            EndLocation = endLocation;
            SelectionSegments = selectionSegments;

            MarginStart = marginStart;
            MarginEnd = marginEnd;
        }


        /// <summary>
        /// Gives the copy its own segment array so that later in-place scaling cannot affect the
        /// source. The Rect values themselves are copied by value.
        /// </summary>
        public AnnotationBounds Copy()
        {
            AnnotationBounds returnValue = new AnnotationBounds();
            returnValue.KindFlags = KindFlags;
            returnValue.StartLocation = StartLocation;
            returnValue.EndLocation = EndLocation;
            returnValue.MarginStart = MarginStart;
            returnValue.MarginEnd = MarginEnd;

            if (SelectionSegments != null)
            {
                returnValue.SelectionSegments = new Rect[SelectionSegments.Length];

                for (int i = 0; i < SelectionSegments.Length; i++)
                {
                    returnValue.SelectionSegments[i] = SelectionSegments[i];
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Kind and segments are left out of the hash, which stays consistent because equal bounds
        /// also have equal points and margins. Swapping start and end gives the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return StartLocation.GetHashCode() ^ EndLocation.GetHashCode() ^ MarginStart.GetHashCode() ^ MarginEnd.GetHashCode();
        }

        public bool Equals(AnnotationBounds other)
        {
            // Only Kind is compared, not KindFlags, so bounds that differ only in PartialBounds
            // are equal.
            if (Kind != other.Kind) return false;
            if (!StartLocation.Equals(other.StartLocation)) return false;
            if (!EndLocation.Equals(other.EndLocation)) return false;
            if (!MarginStart.Equals(other.MarginStart)) return false;
            if (!MarginEnd.Equals(other.MarginEnd)) return false;
            if (SelectionSegments == null && other.SelectionSegments == null) return true;
            // Exactly one side is null here, so the length check below never dereferences null.
            if (SelectionSegments != null ^ other.SelectionSegments != null) return false;

            if (SelectionSegments.Length != other.SelectionSegments.Length) return false;

            for (int i = 0; i < SelectionSegments.Length; i++)
            {
                // Segments are compared in order; the same rectangles in a different order are
                // unequal.
                if (!SelectionSegments[i].Equals(other.SelectionSegments[i])) return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is AnnotationBounds)) return false;

            return Equals((AnnotationBounds)obj);
        }

        public static bool operator == (AnnotationBounds left, AnnotationBounds right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(AnnotationBounds left, AnnotationBounds right)
        {
            return !(left.Equals(right));
        }

        public bool IsValid()
        {
            return Kind != AnnotationBoundsKind.Invalid && StartLocation.IsValid() && EndLocation.IsValid();
        }

        /// <summary>
        /// Returns true if the bounds were Scaled and are now converted, or were already Unscaled;
        /// Invalid bounds return false and stay untouched. Kind becomes Unscaled, so a second call
        /// never divides again.
        /// </summary>
        public bool ValidateAndUnscale(double zoomFactor)
        {
            if (Kind == AnnotationBoundsKind.Scaled)
            {
                UnscaleBounds(zoomFactor);

                // The PartialBounds bit is carried over; only the kind part changes.
                KindFlags = AnnotationBoundsKindFlags.Unscaled | (KindFlags & AnnotationBoundsKindFlags.PartialBounds);
            }
            else if (Kind != AnnotationBoundsKind.Unscaled)
            {
                return false;
            }

            return true;
        }

        private void UnscaleBounds(double zoomFactor)
        {
            // The zoom factor is inverted once, e.g. zoom 2 gives 0.5, turning a start of (100,
            // 40) into (50, 20). A zoom factor of zero yields infinite coordinates.
            double factor = 1 / zoomFactor;

            StartLocation = new Point(StartLocation.X * factor, StartLocation.Y * factor);
            EndLocation = new Point(EndLocation.X * factor, EndLocation.Y * factor);

            MarginStart *= factor;
            MarginEnd *= factor;

            if (SelectionSegments != null)
            {
                for (int i = 0; i < SelectionSegments.Length; i++)
                {
                    // Rect is a struct, so Scale must act on the array element itself; scaling a
                    // local copy would leave the stored segment unchanged.
                    SelectionSegments[i].Scale(factor, factor);
                }
            }
        }

        /// <summary>
        /// Returns an equivalent rectangle. Note, the returned rectangle is expected to display differently than the
        /// original AnnotationBounds. The orientation of the rect is always +1, where as AnnotationBounds may take on
        /// any sign. In addition, the returned rectangle does not contain the selection segments.
        /// </summary>
        /// <returns></returns>
        public Rect GetRect()
        {
            // TopLeft and BottomRight are normalized, so the rectangle has a non-negative size
            // whichever corner the start point is.
            if (IsValid())
            {
                return new Rect(TopLeft, BottomRight);
            }
            else
            {
                // NaN makes every comparison with this rectangle false.
                return InvalidRect;
            }
        }

        public override string ToString()
        {
            return $"[{KindFlags}: {StartLocation}..{EndLocation}]".NlsNeutral();
        }

        /// <summary>
        /// The outer rectangle is tested first; segments are checked only when it is not visible,
        /// and null segments count as not visible.
        /// </summary>
        public bool IsVisibleInViewbox(double left, double right, double top, double bottom)
        {
            if (!IsValid()) return false;

            if (GetRect().IsVisibleInViewbox(left, right, top, bottom)) return true;

            if (SelectionSegments == null) return false;

            for (int i = 0; i < SelectionSegments.Length; i++)
            {
                if (SelectionSegments[i].IsVisibleInViewbox(left, right, top, bottom))
                    return true;
            }

            return false;
        }


        #region IMouseDiagnosticItem Implementation

        string IMouseDiagnosticItem.Description => null;
        

        /// <summary>
        /// Only the selection segments are listed; a null array is passed on as a null sequence.
        /// </summary>
        List<MouseOperationDiagnosticProperty> IMouseDiagnosticItem.GetItems()
        {
            List<MouseOperationDiagnosticProperty> returnValue = new List<MouseOperationDiagnosticProperty>();

            IEnumerable<object> segments = null;

            if (SelectionSegments != null)
            {
                segments = SelectionSegments.Cast<object>();
            }

            returnValue.AddRange(MouseOperationDiagnosticProperty.MultipleItems("Selection Segment".NlsNeutral(), segments));

            return returnValue;
        }

        #endregion


        public enum AnnotationBoundsKind
        {
            /// <summary>
            /// The bounds are invalid, most likely uninitialized.
            /// </summary>
            Invalid,

            /// <summary>
            /// The bounds of an annotation are invalid because they do not match the master zoom factor. Before use, the
            /// annotation manager's annotations must be unscaled using the correct zoom factor. Once they are unscaled,
            /// annotations are valid.
            /// </summary>
            Scaled,

            /// <summary>
            /// The bounds of annotations is unscaled and thus comparable.
            /// </summary>
            Unscaled,

            /// <summary>
            /// Bounds not set yet: the same as Invalid.
            /// </summary>
            Unset = Invalid,

            /// <summary>
            /// Bounds that viewers compute unscaled: the same as Unscaled.
            /// </summary>
            Valid = Unscaled,
            Location = Unscaled
        }

        [Flags]
        public enum AnnotationBoundsKindFlags
        {
            /// <summary>
            /// The bounds are invalid, most likely uninitialized.
            /// </summary>
            Invalid = (int)AnnotationBoundsKind.Invalid,


            /// <summary>
            /// The bounds of an annotation are invalid because they do not match the master zoom factor. Before use, the
            /// annotation manager's annotations must be unscaled using the correct zoom factor. Once they are unscaled,
            /// annotations are valid.
            /// </summary>
            Scaled = (int)AnnotationBoundsKind.Scaled,

            /// <summary>
            /// The bounds of annotations is unscaled and thus comparable.
            /// </summary>
            Unscaled = (int)AnnotationBoundsKind.Unscaled,

            /// <summary>
            /// A bit above all kind values, so it can be combined with any kind and masked out
            /// again.
            /// </summary>
            PartialBounds = 4,

            /// <summary>
            /// A start and an end point measured at the current zoom: Scaled until unscaled.
            /// </summary>
            IsTwoPointsPerLocation = Scaled,

            /// <summary>
            /// Only the vertical extent is meaningful: the partial bounds bit.
            /// </summary>
            AreVerticalCoordinatesOnly = PartialBounds

        }

    }
}
