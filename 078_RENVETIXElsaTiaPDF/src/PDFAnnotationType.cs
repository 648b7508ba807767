/*
 * Lists the annotation kinds an annotation model can carry. Unknown is the zero value, so it is
 * also the default.
 */
namespace RENVETIX.ElsaTia.PDF {
    public enum PDFAnnotationType {
        Unknown,
        ThreeD,
        Carret,
        Circle,
        File,
        FreeText,
        Highligth,
        Ink,
        Line,
        Link,
        Movie,
        Polygon,
        Polyline,
        Popup,
        Replace,
        Sound,
        Square,
        SquigglyUnderline,
        Stamp,
        Strikeout,
        Text,
        Underline,
        WaterMark
    }
}
