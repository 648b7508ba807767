namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
/// Values match the engine's annotation subtype numbers, as the provider casts the subtype.
/// </summary>
public enum PdfAnnotationType
{
    /// <summary>
    /// An unknown annotation.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// A text annotation.
    /// </summary>
    Text = 1,

    /// <summary>
    /// A link annotation.
    /// </summary>
    Link = 2,

    /// <summary>
    /// A free text annotation.
    /// </summary>
    FreeText = 3,

    /// <summary>
    /// A line annotation.
    /// </summary>
    Line = 4,

    /// <summary>
    /// A square annotation.
    /// </summary>
    Square = 5,

    /// <summary>
    /// A circle annotation.
    /// </summary>
    Circle = 6,

    /// <summary>
    /// A polygon annotation.
    /// </summary>
    Polygon = 7,

    /// <summary>
    /// A polyline annotation.
    /// </summary>
    Polyline = 8,

    /// <summary>
    /// A highlight annotation.
    /// </summary>
    Highlight = 9,

    /// <summary>
    /// An underline annotation.
    /// </summary>
    Underline = 10,

    /// <summary>
    /// A squiggly annotation.
    /// </summary>
    Squiggly = 11,

    /// <summary>
    /// A strikeout annotation.
    /// </summary>
    Strikeout = 12,

    /// <summary>
    /// Another name for Strikeout.
    /// </summary>
    StrikeOut = Strikeout,

    /// <summary>
    /// A Stamp annotation.
    /// </summary>
    Stamp = 13,

    /// <summary>
    /// A caret annotation.
    /// </summary>
    Caret = 14,

    /// <summary>
    /// An ink annotation.
    /// </summary>
    Ink = 15,

    /// <summary>
    /// A pop-up annotation.
    /// </summary>
    Popup = 16,

    /// <summary>
    /// A file attachment annotation.
    /// </summary>
    FileAttachment = 17,

    /// <summary>
    /// A sound annotation.
    /// </summary>
    Sound = 18,

    /// <summary>
    /// A Movie annotation.
    /// </summary>
    Movie = 19,

    /// <summary>
    /// A widget (form field) annotation.
    /// </summary>
    Widget = 20,

    /// <summary>
    /// A screen annotation.
    /// </summary>
    Screen = 21,

    /// <summary>
    /// A printer's mark annotation.
    /// </summary>
    Printermark = 22,

    /// <summary>
    /// A trap network annotation.
    /// </summary>
    TrapNet = 23,

    /// <summary>
    /// A watermark annotation
    /// </summary>
    Watermark = 24,

    /// <summary>
    /// A 3D annotation.
    /// </summary>
    ThreeD = 25,

    /// <summary>
    /// A rich media annotation.
    /// </summary>
    RichMedia = 26,

    /// <summary>
    /// An XFA widget annotation.
    /// </summary>
    Xfawidget = 27
}
