/*
 * Implements the StartsBefore and EndsAfter orderings for each location kind as extension methods.
 * Each kind has two overloads. The ILocation overload checks its arguments, requires a compatible
 * type through Contract.RequiresType, then casts and forwards. The typed overload first lets an
 * other that implements IInverseDispatchableLocationComparable answer the reversed question, then
 * compares fields. StartsBefore looks only at where locations begin and EndsAfter only at where
 * they end, so both can be true when one location encloses the other.
 */
namespace RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using RENVETIX.ElsaTia.Common;



public static class LocationCompareHelpers {
    public static bool StartsBeforeImplementation(this ICameraLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        // The explicit cast on the next line assumes other is a camera location, which
        // RequiresType checks first.
        Contract.RequiresType<ILocation, ICameraLocation>(other, nameof(other));

        return self.StartsBeforeImplementation((ICameraLocation)other);
    }

    public static bool StartsBeforeImplementation(this ICameraLocation self, ICameraLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        // self starts before other exactly when other starts after self, so the reversed question
        // is put to other.
        if (other is IInverseDispatchableLocationComparable<ICameraLocation> inverse) { return inverse.StartsAfter(self); }

        // Latitude decides first, and a larger latitude counts as earlier, so 50 starts before 40.
        // Only at exactly equal latitude does the smaller longitude come first.
        return self.Latitude == other.Latitude ? self.Longitude < other.Longitude : self.Latitude > other.Latitude;
    }

    public static bool EndsAfterImplementation(this ICameraLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, ICameraLocation>(other, nameof(other));

        return self.EndsAfterImplementation((ICameraLocation)other);
    }

    public static bool EndsAfterImplementation(this ICameraLocation self, ICameraLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        // This mirrors StartsBefore: ending after other is asked as other ending before self.
        if (other is IInverseDispatchableLocationComparable<ICameraLocation> inverse) { return inverse.EndsBefore(self); }

        // At equal latitude a larger longitude ends later; otherwise the smaller latitude does, so
        // 40 ends after 50.
        return self.Latitude == other.Latitude ? self.Longitude > other.Longitude : self.Latitude < other.Latitude;
    }

    //----------
    public static bool StartsBeforeImplementation(this IGraphicLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, IGraphicLocation>(other, nameof(other));

        return self.StartsBeforeImplementation((IGraphicLocation)other);
    }

    public static bool StartsBeforeImplementation(this IGraphicLocation self, IGraphicLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IGraphicLocation> inverse) { return inverse.StartsAfter(self); }

        // The page decides first, then the top edge, then the left edge. Math.Abs of the
        // difference being 0 is an exact equality test, so tops that differ even slightly decide
        // on their own. For example, on the same page with tops 10 and 10 and lefts 5 and 8, self
        // starts before.
        return self.Page == other.Page
            ? Math.Abs(self.BoundingRectangle.Top - other.BoundingRectangle.Top) == 0 ? self.BoundingRectangle.Left < other.BoundingRectangle.Left : self.BoundingRectangle.Top < other.BoundingRectangle.Top
            : self.Page < other.Page;
    }

    public static bool EndsAfterImplementation(this IGraphicLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, IGraphicLocation>(other, nameof(other));

        return self.EndsAfterImplementation((IGraphicLocation)other);
    }

    public static bool EndsAfterImplementation(this IGraphicLocation self, IGraphicLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IGraphicLocation> inverse) { return inverse.EndsBefore(self); }

        // Ending mirrors starting: the larger page ends later, then the larger bottom, then at
        // equal bottoms the larger right edge.
        return self.Page == other.Page
            ? Math.Abs(self.BoundingRectangle.Bottom - other.BoundingRectangle.Bottom) == 0 ? self.BoundingRectangle.Right > other.BoundingRectangle.Right : self.BoundingRectangle.Bottom > other.BoundingRectangle.Bottom
            : self.Page > other.Page;
    }

    public static bool StartsBeforeImplementation(this IMultimediaLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, IMultimediaLocation>(other, nameof(other));

        return self.StartsBeforeImplementation((IMultimediaLocation)other);
    }

    public static bool StartsBeforeImplementation(this IMultimediaLocation self, IMultimediaLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IMultimediaLocation> inverse) { return inverse.StartsAfter(self); }

        // Only first indices matter, so equal starts give false in both directions.
        return self.Interval.FirstIndex < other.Interval.FirstIndex;
    }

    public static bool EndsAfterImplementation(this IMultimediaLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, IMultimediaLocation>(other, nameof(other));

        return self.EndsAfterImplementation((IMultimediaLocation)other);
    }

    public static bool EndsAfterImplementation(this IMultimediaLocation self, IMultimediaLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IMultimediaLocation> inverse) { return inverse.EndsBefore(self); }

        // Only last indices matter, so [0..9] ends after [5..8] whatever the starts are.
        return self.Interval.LastIndex > other.Interval.LastIndex;
    }

    //----------
    public static bool StartsBeforeImplementation(this IPDFGraphicLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        // Any PDF location passes this check, graphic or text; the next line returns false when
        // other is PDF text.
        Contract.RequiresType<ILocation, IPDFLocation>(other, nameof(other));

        return other is IPDFGraphicLocation && self.StartsBeforeImplementation((IPDFGraphicLocation)other);
    }

    public static bool StartsBeforeImplementation(this IPDFGraphicLocation self, IPDFGraphicLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IPDFGraphicLocation> inverse) { return inverse.StartsAfter(self); }

        // On the same first page, the smaller of Y1 and Y2 is the top edge whatever the corner
        // order. The smaller top starts first, and equal tops fall back to the smaller X. For
        // example, self Y values 30 and 10 give top 10 and other Y values 20 and 40 give 20, so
        // self starts before. LastPage is not consulted.
        return self.FirstPage == other.FirstPage
            ? Math.Min(self.Y1, self.Y2) != Math.Min(other.Y1, other.Y2) ? Math.Min(self.Y1, self.Y2) < Math.Min(other.Y1, other.Y2) :
            Math.Min(self.X1, self.X2) < Math.Min(other.X1, other.X2)
            : self.FirstPage < other.FirstPage;
    }

    public static bool EndsAfterImplementation(this IPDFGraphicLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, IPDFLocation>(other, nameof(other));

        return other is IPDFGraphicLocation && self.EndsAfterImplementation((IPDFGraphicLocation)other);
    }

    public static bool EndsAfterImplementation(this IPDFGraphicLocation self, IPDFGraphicLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IPDFGraphicLocation> inverse) { return inverse.EndsBefore(self); }

        // On the same first page, the larger maximum Y ends later, and equal maxima compare the
        // maximum X. On different pages only FirstPage is compared.
        return self.FirstPage == other.FirstPage
            ? Math.Max(self.Y1, self.Y2) != Math.Max(other.Y1, other.Y2) ? Math.Max(self.Y1, self.Y2) > Math.Max(other.Y1, other.Y2) :
            Math.Max(self.X1, self.X2) > Math.Max(other.X1, other.X2)
            : self.FirstPage > other.FirstPage;
    }

    public static bool StartsBeforeImplementation(this IPDFTextLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, IPDFLocation>(other, nameof(other));

        // For a PDF location that is not text, this returns true without comparing anything,
        // whereas the EndsAfter overload below returns false in that case.
        return other is not IPDFTextLocation || self.StartsBeforeImplementation((IPDFTextLocation)other);
    }

    public static bool StartsBeforeImplementation(this IPDFTextLocation self, IPDFTextLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IPDFTextLocation> inverse) { return inverse.StartsAfter(self); }

        // The page comes first, then the index within the page, so page 2 index 100 starts after
        // page 1 index 900.
        return self.FirstPage == other.FirstPage ? self.FirstIndex < other.FirstIndex : self.FirstPage < other.FirstPage;
    }

    public static bool EndsAfterImplementation(this IPDFTextLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, IPDFLocation>(other, nameof(other));

        return other is IPDFTextLocation && self.EndsAfterImplementation((IPDFTextLocation)other);
    }

    public static bool EndsAfterImplementation(this IPDFTextLocation self, IPDFTextLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<IPDFTextLocation> inverse) { return inverse.EndsBefore(self); }

        // Ends are compared through AbsoluteEnd rather than page and index pairs.
        return self.AbsoluteEnd > other.AbsoluteEnd;
    }

    //----------

    public static bool StartsBeforeImplementation(this ITextLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, ITextLocation>(other, nameof(other));

        return self.StartsBeforeImplementation((ITextLocation)other);
    }

    public static bool StartsBeforeImplementation(this ITextLocation self, ITextLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<ITextLocation> inverse) { return inverse.StartsAfter(self); }

        // Starts are compared by natural range position; the text range is not consulted.
        return self.NaturalRange.Start < other.NaturalRange.Start;
    }

    public static bool EndsAfterImplementation(this ITextLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, ITextLocation>(other, nameof(other));

        return self.EndsAfterImplementation((ITextLocation)other);
    }

    public static bool EndsAfterImplementation(this ITextLocation self, ITextLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<ITextLocation> inverse) { return inverse.EndsBefore(self); }

        return self.NaturalRange.End > other.NaturalRange.End;
    }

    //----------
    internal static bool StartsBeforeImplementation(this ISurveyLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, ISurveyLocation>(other, nameof(other));

        return self.StartsBeforeImplementation((ISurveyLocation)other);
    }

    /// <summary>
    /// Cells are ordered by row, then by column; within one cell the first indices decide.
    /// </summary>
    internal static bool StartsBeforeImplementation(this ISurveyLocation self, ISurveyLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<ISurveyLocation> inverse) { return inverse.StartsAfter(self); }

        // For example, self at row 2, column 5 and other at row 2, column 3: the rows tie, so the
        // columns decide and the result is false without reaching the indices.
        return self.Row != other.Row
            ? self.Row < other.Row
            : self.Column != other.Column
                ? self.Column < other.Column
                : self.FirstIndex < other.FirstIndex;
    }

    internal static bool EndsAfterImplementation(this ISurveyLocation self, ILocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));
        Contract.RequiresType<ILocation, ISurveyLocation>(other, nameof(other));

        return self.EndsAfterImplementation((ISurveyLocation)other);
    }

    /// <summary>
    /// Cells are ordered by row, then by column; within one cell the last indices decide.
    /// </summary>
    internal static bool EndsAfterImplementation(this ISurveyLocation self, ISurveyLocation other) {
        self.RequiresNotNull(nameof(self));
        other.RequiresNotNull(nameof(other));

        if (other is IInverseDispatchableLocationComparable<ISurveyLocation> inverse) { return inverse.EndsBefore(self); }

        // Row 3 ends after row 2 whatever their columns or indices.
        return self.Row != other.Row
            ? self.Row > other.Row
            : self.Column != other.Column
                ? self.Column > other.Column
                : self.LastIndex > other.LastIndex;
    }
}
