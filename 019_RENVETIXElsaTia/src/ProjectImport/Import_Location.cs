using System;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.ProjectTransfer.LocationMapping;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Rectangle = System.Drawing.Rectangle;

using System.Windows;

namespace RENVETIX.ElsaTia.ProjectImport
{
    public class ImportLocation
    {
        public RENVETIX.ElsaTia.Model.QuotationLocation.Location DirectLocation;

        /// <summary>
        /// DirectLocation may be null, for example through the protected constructor. In that case
        /// both checks are false unless a subclass overrides them.
        /// </summary>
        public virtual bool IsTextLocation => DirectLocation is TextLocation;
        public virtual bool IsMultimediaLocation => DirectLocation is MultimediaLocation;

        public ImportLocation(Location directLocation)
        {
            DirectLocation = directLocation;

        }

        /// <summary>
        /// Subclasses that carry their own coordinates use this constructor and have no
        /// DirectLocation.
        /// </summary>
        protected ImportLocation()
            : this(null)
        { }
    }

    public abstract class ImportTextLocation : ImportLocation
    {
        /// <summary>
        /// Text location types report true regardless of DirectLocation, which stays null for them.
        /// </summary>
        public override bool IsTextLocation => true;

        protected ImportTextLocation() : base() { }
    }

    public class ParagraphColumnTextLocation : ImportTextLocation
    {
        public int StartParagraphNumber;
        public int StartColumnNumber;
        public int EndParagraphNumber;
        public int EndColumnNumber;

        public ParagraphColumnTextLocation(int startParagraphNumber, int startColumnNumber, int endParagraphNumber,
            int endColumnNumber)
            : base()
        {
            StartParagraphNumber = startParagraphNumber;
            StartColumnNumber = startColumnNumber;
            EndParagraphNumber = endParagraphNumber;
            EndColumnNumber = endColumnNumber;
        }

        public static ParagraphColumnTextLocation ForStart(int startParagraphNumber, int startColumnNumber)
        {
            // The end is filled from SegmentIdWithOffset.DoNotCareValue, so the caller supplies
            // only the start and the end is marked as not to be evaluated.
            var end = SegmentIdWithOffset.DoNotCareValue;
            return new ParagraphColumnTextLocation(startParagraphNumber, startColumnNumber, end.Id, end.Offset);
        }
    }

    public class SegmentOffsetTextLocation : ImportTextLocation
    {
        public int StartSegmentNumber;
        public int StartOffset;
        public int EndSegmentNumber;
        public int EndOffset;

        /// <summary>
        /// NOT Pdf OR HTML OR <see cref="MediaContentType.NotSet"/> IN AN ATOMIC CU. CAN BE SET IF PART OF A HERMENEUTIC UNIT, THOUGH.
        /// </summary>
        public MediaContentType MediaContentType;

        /// <summary>
        /// MediaContentType defaults to NotSet when the caller gives no original type.
        /// </summary>
        public SegmentOffsetTextLocation(int startSegmentNumber, int startOffset, int endSegmentNumber, int endOffset,
            MediaContentType originalMediaContentType = MediaContentType.NotSet)
            : base()
        {
            StartSegmentNumber = startSegmentNumber;
            StartOffset = startOffset;
            EndSegmentNumber = endSegmentNumber;
            EndOffset = endOffset;
            MediaContentType = originalMediaContentType;
        }

        /// <summary>
        /// A location of one point (a synchro point): the end is filled from
        /// SegmentIdWithOffset.DoNotCareValue and is not evaluated.
        /// </summary>
        public SegmentOffsetTextLocation(int startSegmentNumber, int startOffset)
            : this(startSegmentNumber, startOffset, SegmentIdWithOffset.DoNotCareValue.Id, SegmentIdWithOffset.DoNotCareValue.Offset)
        {
        }
    }

    /// <summary>
    /// This class is meant to store a preliminary result, that we don't have the PDF at our disposition
    /// and cannot compute whether the given offsets are valid, including the ones needed for the Quotation.Title.
    /// In addition, we cannot tell whether a valid offset pair defines a cde, OSD or BD location. Therefore
    /// this class has to be replaced by a value of type RENVETIX.ATLASti.PortingGlue.Common.Location
    /// which has a select set of possible Location subtypes.
    /// </summary>
    public class UnvalidatedPDFTextLocation : ImportLocation
    {
        // 1-based offsets
        public int StartPage;
        public int StartIndex;
        public int EndPage;
        public int EndIndex;

        /// <summary>
        /// The values are stored without checking that they fall within any page or index range.
        /// </summary>
        public UnvalidatedPDFTextLocation(int startPage, int startIndex, int endPage, int endIndex)
        {
            StartPage = startPage;
            StartIndex = startIndex;
            EndPage = endPage;
            EndIndex = endIndex;
        }
    }

    /// <summary>
    /// A location for import
    /// Consist cde, bd, and BoundingRectangle, all properties of the ATLAS.ti 7 PDFAnchor
    /// In addition on OSD, in case the start or the end of the cde or the bd does not begin on a character box index.
    /// 
    /// If the BoundingRectangle only one property that matters the width and the height is zero, then it is a cde
    /// If this is not zero, but the class creator specifies explicitly SpecifiesGraphicLocation, then
    ///    this is the location of the anchor, and surely it can only be a BD.
    ///    Else this could still be a BD, if first and last index differ.
    ///    If they dont differ, then this is an OSD.
    ///
    /// All PDF-Rectangles are in the PDF i.e. bottom-left origin coordinate systems. PDF box indeces are 0-based.
    /// </summary>
    public class A7ImportPDFLocation : ImportLocation, IEquatable<A7ImportPDFLocation>
    {
        /// <summary>
        /// Tolerance for treating a rectangle dimension as zero, used only by HasBoundingRectangle.
        /// </summary>
        private const double epsilon = 1e-05;

        public static Tuple<uint, uint> ToSegmentedAddress(ulong address)
        {
            // The high 32 bits become the first item and the low 32 bits the second. For example,
            // 0x0000000500000007 yields (5, 7).
            uint hi = (uint)(address >> 32);
            uint low = (uint)(address & 0xffffffffUL);

            return Tuple.Create(hi, low);
        }

        /// <summary>
        /// 1-based page number in the range [1..Pagecount]
        /// </summary>
        public int FirstPage { get; set; }

        /// <summary>
        /// 1-based page number in the range [1..Pagecount]
        /// </summary>
        public int LastPage { get; set; }

        /// <summary>
        /// 1-based char box number in the range [1..Pagecount)
        /// </summary>
        public int FirstIndex { get; set; }

        /// <summary>
        /// 1-based char box number in the range [1..Pagecount)
        /// </summary>
        public int LastIndex { get; set; }

        /// <summary>
        /// The rectangle of the text box of the whole first box.
        /// </summary>
        public Rect FirstIndexRectangle { get; set; }

        /// <summary>
        /// The rectangle of the text box of the whole last box.
        /// CAUTION: In ATLAS.ti 7 we store this value with an off-by-one error. The true value is EndIndexRectangle - 1.
        /// </summary>
        public Rect LastIndexRectangle { get; set; }
        public Rect BoundingRectangle { get; set; }

        public bool SpecifiesGraphicLocation { get; }

        /// <summary>
        /// In ATLAS.ti 7 hypothesis text needed special treatment, because only approximate character boxes were available.
        /// Therefore something a7 did not need, we need here.
        /// </summary>
        public bool PreferGivenIndex { get; set; }

        /// <summary>
        /// Leaves all rectangles at their default value, so HasBoundingRectangle returns false for
        /// locations built here.
        /// </summary>
        public A7ImportPDFLocation(int startPage, int startIndex, int endPage, int endIndex)
        {
            FirstPage = startPage;
            FirstIndex = startIndex;
            LastPage = endPage;
            LastIndex = endIndex;
        }


        /// <summary>
        /// Delegates first so that the pages and indices are set before the rectangles are stored.
        /// </summary>
        public A7ImportPDFLocation(int startPage, int startIndex, Rect startRect, int endPage, int endIndex, Rect endRect)
            : this(startPage, startIndex, endPage, endIndex)
        {
            FirstIndexRectangle = startRect;
            LastIndexRectangle = endRect;
        }

        /// <summary>
        /// Only this constructor sets SpecifiesGraphicLocation. Both page numbers are the same
        /// page, and the indices and index rectangles keep their defaults of 0 and an empty Rect.
        /// </summary>
        public A7ImportPDFLocation(int pageNumber, Rect rect)
        {
            SpecifiesGraphicLocation = true;
            FirstPage = pageNumber;
            LastPage = pageNumber;
            BoundingRectangle = rect;
        }

        public bool HasBoundingRectangle()
        {
            // Both sides must exceed epsilon, so a rectangle with a zero width or a zero height
            // counts as absent. A default Rect, with width and height 0, gives false here.
            return BoundingRectangle.Width > epsilon && BoundingRectangle.Height > epsilon;
        }

        /// <summary>
        /// Equality compares only pages and indices. The rectangles, SpecifiesGraphicLocation and
        /// PreferGivenIndex play no part. Two graphic locations on the same page both keep indices
        /// 0, so they compare equal whatever their rectangles.
        /// </summary>
        public bool Equals(A7ImportPDFLocation other)
        {
            // A null argument is never equal.
            if (other == null)
                return false;
            if (FirstPage != other.FirstPage)
                return false;
            if (FirstIndex != other.FirstIndex)
                return false;
            if (LastPage != other.LastPage)
                return false;
            if (LastIndex != other.LastIndex)
                return false;
            return true;
        }

        public override bool Equals(object obj)
        {
            // Objects of any other type, and null, reach the typed overload as null and therefore
            // give false.
            return Equals(obj as A7ImportPDFLocation);
        }

        public override int GetHashCode()
        {
            // The XOR hash uses the same four fields as Equals, so equal locations always hash
            // alike. Because XOR ignores order, swapped values collide, e.g. pages 1 and 2 with
            // indices 3 and 4 give the same hash as pages 2 and 1 with indices 4 and 3.
            return FirstIndex ^ FirstPage ^ LastIndex ^ LastPage;
        }
    }
}
