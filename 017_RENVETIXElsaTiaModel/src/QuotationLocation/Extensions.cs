/*
 * Converts between the ways a text location can be expressed in a Document: text ranges, code unit
 * ranges, natural ranges and paragraph number ranges. Each step is delegated to Document methods.
 * The converters build a TextLocation from one range and derive the others from its code unit
 * form, so the stored ranges come from the same span. Other members turn geometry and location
 * types into WPF Rect values, format camera coordinates as degree, minute and second text, and
 * classify locations.
 */
namespace RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using Geometry;
using System.Windows;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Range = RENVETIX.ElsaTia.Common.Range;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;


public static class Extensions {
    public static bool IsDeepLink(this Uri self) => DeepReference.IsDeepLink(self);


    //
    // Converters from code unit ranges to text locations and back.
    //
    public static TextRange TextRangeForTextLocation(this Document self, ITextLocation location) {
        self.RequiresNotNull(nameof(self));
        location.RequiresNotNull(nameof(location));

        TextRange tr = location.TextRange;
        // A valid stored text range is returned unchanged; only an invalid one is rebuilt from the
        // natural range.
        if (tr.IsValid) { return tr; }

        Range nr = location.NaturalRange;
        return self.TextRangeForNaturalRange(nr);
    }

    public static TextLocation TextLocationForTextRange(this Document self, TextRange range) {
        self.RequiresNotNull(nameof(self));
        // An invalid range yields null instead of a location.
        if (!range.IsValid) { return null; }

        // The range is canonicalized first, and the natural and paragraph ranges are both derived
        // from the code unit range of that canonical form.
        TextRange tr = self.GetCanonicalTextRange(range);
        Range ur = self.CodeUnitRangeForTextRange(tr);
        Range nr = self.NaturalRangeForCodeUnitRange(ur);
        Range gr = self.ParagraphNumberRangeForCodeUnitRange(ur);
        return new TextLocation(tr, nr, gr);
    }

    public static TextLocation TextLocationCodeUnitRange(this Document self, Range range) {
        self.RequiresNotNull(nameof(self));

        // Unlike TextLocationForTextRange, this neither checks the range for validity nor
        // canonicalizes anything.
        TextRange tr = self.TextRangeForCodeUnitRange(range);
        Range nr = self.NaturalRangeForCodeUnitRange(range);
        Range gr = self.ParagraphNumberRangeForCodeUnitRange(range);
        return new TextLocation(tr, nr, gr);
    }

    public static ITextLocation TextLocationForNaturalRange(this Document self, Range range) {
        self.RequiresNotNull(nameof(self));

        Range ur = self.CodeUnitRangeForNaturalRange(range);
        TextRange tr = self.TextRangeForCodeUnitRange(ur);
        Range gr = self.ParagraphNumberRangeForCodeUnitRange(ur);
        // The caller's natural range is stored as given; only the text and paragraph ranges come
        // from its code unit conversion.
        return new TextLocation(tr, range, gr);
    }

    public static Range CodeUnitRangeForTextLocation(this Document self, ITextLocation location) {
        self.RequiresNotNull(nameof(self));
        location.RequiresNotNull(nameof(location));

        // Only the stored text range is used here, with no fallback to the natural range as in
        // TextRangeForTextLocation.
        return self.CodeUnitRangeForTextRange(location.TextRange);
    }

    public static Range NaturalRangeForTextLocation(this Document self, ITextLocation location) {
        self.RequiresNotNull(nameof(self));
        location.RequiresNotNull(nameof(location));

        return self.NaturalRangeForTextRange(location.TextRange);
    }

    public static string SubstringForTextLocation(this Document self, ITextLocation location) {
        self.RequiresNotNull(nameof(self));
        location.RequiresNotNull(nameof(location));

        Range ur = self.CodeUnitRangeForTextLocation(location);
        return self.SubstringForCodeUnitRange(ur);
    }


    public static Rect ToRect(this Rectangle self) {
        // A null rectangle maps to Rect.Empty; otherwise Left, Top, Width and Height build the
        // Rect.
        return self == null
            ? Rect.Empty
            : new(new Point(self.Left, self.Top), new Size(self.Width, self.Height));
    }

    public static Rect ToRect(this IPDFGraphicLocation self) {
        // The two corners may come in any order, because a Rect built from two points spans both.
        return self == null
            ? Rect.Empty
            : new(new Point(self.X1, self.Y1), new Point(self.X2, self.Y2));
    }

    public static Rect ToRect(this IGraphicLocation self) {
        return self == null
            ? Rect.Empty
            : self.BoundingRectangle.ToRect();
    }

    static public string LatitudeDMS(this ICameraLocation self) {
        self.RequiresNotNull(nameof(self));
        return ConvertToDMS(self.Latitude, 2, false);
    }

    static public string LongitudeDMS(this ICameraLocation self) {
        self.RequiresNotNull(nameof(self));
        return ConvertToDMS(self.Longitude, 2, true);
    }

    static public string LatLonDMS(this ICameraLocation self) {
        self.RequiresNotNull(nameof(self));
        return self.LatitudeDMS() + " " + self.LongitudeDMS();
    }

    /// <summary>
    /// Works on the absolute value and shows the sign only as the N/S or E/W letter. For 42.56861
    /// with 2 decimals: 153246.996 arc seconds round to 153247.00, giving 2554 whole minutes and
    /// 7.00 seconds, then 42 degrees and 34 minutes, so the text is N 42° 34'07.00 followed by a
    /// double quote. A NaN or infinite input makes the decimal cast throw OverflowException.
    /// </summary>
    static private string ConvertToDMS(double decimalDegrees, int decimals, bool isLongitude) {

        // DMS: Degrees, Minutes, Seconds.
        // Example: 42°34'07"

        // Step 1: Total arc seconds, rounded to the requested number of decimals
        decimal totalArcSeconds = (decimal)Math.Abs(decimalDegrees * 3600);
        // decimal.Round rejects a negative count of decimals, so the count is clamped to 0..9; for
        // example, -1 becomes 0 and 12 becomes 9.
        int normalizedDecimals = Math.Max(0, Math.Min(decimals, 9));
        // Rounding the total before splitting lets a carry reach the minutes. For example, 1
        // minute 59.996 seconds rounds to 120.00 and becomes 2 minutes 00.00 seconds, so the
        // seconds never print as 60.
        decimal rounded = decimal.Round(totalArcSeconds, normalizedDecimals, MidpointRounding.ToEven);

        // Case 1: Split into whole minutes and the remaining seconds.
        int    convert_to_fractions = (int)(rounded / 60.0m);
        decimal seconds             = rounded - (60 * (decimal)convert_to_fractions);

        // Case 2: Change total minutes into degrees and minutes (modulo 60).
        int minutes     = convert_to_fractions % 60;
        int real_degree = convert_to_fractions / 60;

        // Step 2: Makes sure our seconds have the correct amount of decimals
        string formattedSeconds = normalizedDecimals > 0 ? $"00.{new string('0', normalizedDecimals)}" : "00";
        string secondsOut       = seconds.ToString(formattedSeconds);
        
        // Corner Case: Is the direction (\-) N or S, E or W
        string suffix = isLongitude ? (decimalDegrees < 0 ? "W" : "E") : (decimalDegrees < 0 ? "S" : "N");
        // The 00 format only sets a minimum width, so longitudes of 100 degrees or more print with
        // three digits.
        return $"{suffix} {real_degree:00}° {minutes:00}'{secondsOut}\"";
    }

    /// <summary>
    /// Any location implementing neither text interface, such as a graphic or camera location,
    /// returns false.
    /// </summary>
    public static bool IsKindOfTextLocation(this ILocation location) => location is ITextLocation or IPDFTextLocation;
}
