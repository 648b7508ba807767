/*
 * Provides value-equality tests and hash codes for each location interface as extension methods.
 * Every EqualsTest follows the same order. First, self is checked with RequiresNotNull and a null
 * other compares unequal. Next, an other that implements IInverseDispatchableLocationComparable
 * for the same interface decides the result itself through LocationEquals(self). Only when neither
 * case applies are the interface's own fields compared, and each hash code XORs the same fields
 * that its EqualsTest compares.
 */
namespace RENVETIX.ElsaTia.Model.QuotationLocation;

using System.Windows;
using RENVETIX.ElsaTia.Common;


public static class EqualsHelpers {
    public static bool EqualsTest(this ICameraLocation self, ICameraLocation other) {
        self.RequiresNotNull(nameof(self));

        if (other == null) { return false; }

        // When other implements the inverse interface, its LocationEquals(self) answer is returned
        // as is and none of the fields below are compared.
        if (other is IInverseDispatchableLocationComparable<ICameraLocation> inverse) { return inverse.LocationEquals(self); }

        // Exact double equality, so coordinates that differ only by rounding count as different.
        return self.Longitude == other.Longitude &&
               self.Latitude == other.Latitude;
    }

    public static int GetHashCodeImplementation(this ICameraLocation self) {
        self.RequiresNotNull(nameof(self));

        // XOR is symmetric, so swapping latitude and longitude gives the same hash, while
        // EqualsTest still tells such locations apart.
        return self.Longitude.GetHashCode() ^
               self.Latitude.GetHashCode();
    }

    //----------

    public static bool EqualsTest(this IGraphicLocation self, IGraphicLocation other) {
        self.RequiresNotNull(nameof(self));

        if (other == null) { return false; }

        if (other is IInverseDispatchableLocationComparable<IGraphicLocation> inverse) { return inverse.LocationEquals(self); }

        // The page numbers must match, and the bounding rectangles must be equal through their own
        // Equals.
        return self.Page == other.Page &&
               self.BoundingRectangle.Equals(other.BoundingRectangle);
    }

    public static int GetHashCodeImplementation(this IGraphicLocation self) {
        self.RequiresNotNull(nameof(self));

        return self.Page ^
               self.BoundingRectangle.GetHashCode();
    }

    //----------

    public static bool EqualsTest(this IMultimediaLocation self, IMultimediaLocation other) {
        self.RequiresNotNull(nameof(self));

        if (other == null) { return false; }

        if (other is IInverseDispatchableLocationComparable<IMultimediaLocation> inverse) { return inverse.LocationEquals(self); }

        return self.Interval.FirstIndex == other.Interval.FirstIndex &&
               self.Interval.LastIndex == other.Interval.LastIndex;
    }

    public static int GetHashCodeImplementation(this IMultimediaLocation self) {
        self.RequiresNotNull(nameof(self));

        return self.Interval.FirstIndex ^
               self.Interval.LastIndex;
    }

    //----------

    public static bool EqualsTest(this IPDFGraphicLocation self, IPDFGraphicLocation other) {
        self.RequiresNotNull(nameof(self));

        if (other == null) { return false; }

        if (other is IInverseDispatchableLocationComparable<IPDFGraphicLocation> inverse) { return inverse.LocationEquals(self); }

        // Both the first page and the last page must match before the area is looked at.
        if (self.FirstPage == other.FirstPage &&
            self.LastPage == other.LastPage) {
            // A WPF Rect built from two points spans both of them in any order, so corners
            // (10,20)-(0,0) and (0,0)-(10,20) compare equal.
            return self.GetRectangle().Equals(other.GetRectangle());
        }

        return false;
    }

    public static int GetHashCodeImplementation(this IPDFGraphicLocation self) {
        self.RequiresNotNull(nameof(self));

        return self.FirstPage ^
               self.LastPage ^
               self.GetRectangle().GetHashCode();
    }

    private static Rect GetRectangle(this IPDFGraphicLocation self) => new(new Point(self.X1, self.Y1), new Point(self.X2, self.Y2));

    //----------

    public static bool EqualsTest(this IPDFTextLocation self, IPDFTextLocation other) {
        self.RequiresNotNull(nameof(self));

        if (other == null) { return false; }

        if (other is IInverseDispatchableLocationComparable<IPDFTextLocation> inverse) { return inverse.LocationEquals(self); }

        // All four bounds must agree, so a location on the same pages but with a different start
        // or end index is unequal.
        return self.FirstPage == other.FirstPage &&
               self.FirstIndex == other.FirstIndex &&
               self.LastPage == other.LastPage &&
               self.LastIndex == other.LastIndex;
    }

    public static int GetHashCodeImplementation(this IPDFTextLocation self) {
        self.RequiresNotNull(nameof(self));

        return self.FirstPage ^
               self.FirstIndex ^
               self.LastPage ^
               self.LastIndex;
    }

    //----------

    public static bool EqualsTest(this ITextLocation self, ITextLocation other) {
        self.RequiresNotNull(nameof(self));

        if (other == null) { return false; }

        if (other is IInverseDispatchableLocationComparable<ITextLocation> inverse) { return inverse.LocationEquals(self); }

        // Both stored ranges and both paragraph numbers must match, so equal natural ranges with
        // different text ranges are unequal.
        return self.TextRange.Equals(other.TextRange) &&
               self.NaturalRange.Equals(other.NaturalRange) &&
               self.StartParagraphNumber == other.StartParagraphNumber &&
               self.EndParagraphNumber == other.EndParagraphNumber;
    }

    public static int GetHashCodeImplementation(this ITextLocation self) {
        self.RequiresNotNull(nameof(self));

        return self.TextRange.GetHashCode() ^
               self.NaturalRange.GetHashCode() ^
               self.StartParagraphNumber ^
               self.EndParagraphNumber;
    }

    //----------

    internal static bool EqualsTest(this ISurveyLocation self, ISurveyLocation other) {
        self.RequiresNotNull(nameof(self));

        if (other == null) { return false; }

        if (other is IInverseDispatchableLocationComparable<ISurveyLocation> inverse) { return inverse.LocationEquals(self); }

        return self.Row == other.Row &&
               self.Column == other.Column &&
               self.FirstIndex == other.FirstIndex &&
               self.LastIndex == other.LastIndex;
    }

    internal static int GetHashCodeImplementation(this ISurveyLocation self) {
        self.RequiresNotNull(nameof(self));

        // For example, row 1, column 2 and indices 4 and 7 give 1^2^4^7 = 0.
        return self.Row ^
               self.Column ^
               self.FirstIndex ^
               self.LastIndex;
    }
}
