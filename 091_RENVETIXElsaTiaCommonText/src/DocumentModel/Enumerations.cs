#pragma warning disable 1591
using System;
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    /// <summary>
    /// The semantic intent of a paragraph (influences style).
    /// </summary>
    public enum SemanticIntent : ushort
    {
        /// <summary>
        /// Unknown intent.
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Regular body text.
        /// </summary>
        BodyText = 1,

        /// <summary>
        /// Regular body text (the same value as <see cref="BodyText"/>).
        /// </summary>
        Body = BodyText,

        /// <summary>
        /// Main document title.
        /// </summary>
        Title = 0x0010,

        /// <summary>
        /// Main document subtitle.
        /// </summary>
        Subtitle = 0x0011,

        /// <summary>
        /// Head 1.
        /// </summary>
        Heading1 = 0x0020,

        /// <summary>
        /// Head 2.
        /// </summary>
        Heading2 = 0x0021,

        /// <summary>
        /// Head 3.
        /// </summary>
        Heading3 = 0x0022,

        /// <summary>
        /// Head 4.
        /// </summary>
        Heading4 = 0x0023,

        /// <summary>
        /// Head 5.
        /// </summary>
        Heading5 = 0x0024,

        /// <summary>
        /// Head 6.
        /// </summary>
        Heading6 = 0x0025,

        /// <summary>
        /// Bitmask to match any title intent.
        /// </summary>
        TitlesMask = 0x001F,

        /// <summary>
        /// Bitmask to match any heading.
        /// </summary>
        HeadingsMask = 0x002F,

        /// <summary>
        /// Bitmask to match any title or heading.
        /// </summary>
        TitlesAndHeadingsMask = TitlesMask | HeadingsMask,

        /// <summary>
        /// Emphasized text.
        /// </summary>
        Emphasis = 0x0040,

        /// <summary>
        /// Quote
        /// </summary>
        Quote = 0x0041,

        /// <summary>
        /// The text inside a captioned image.
        /// </summary>
        Caption = 0x0042,

        /// <summary>
        /// Text in a manual combined into a table of contents.
        /// </summary>
        TableOfContents = 0x0043,
        /// <summary>
        /// Same as <see cref="Unknown"/>: a paragraph without a semantic intent.
        /// </summary>
        Plain = Unknown,
        /// <summary>
        /// Same as <see cref="Quote"/>.
        /// </summary>
        BlockQuote = Quote,
        /// <summary>
        /// Same as <see cref="Unknown"/>.
        /// </summary>
        None = Unknown,
        /// <summary>
        /// Same as <see cref="Emphasis"/>.
        /// </summary>
        Emphasized = Emphasis,
        /// <summary>
        /// Same as <see cref="Subtitle"/>.
        /// </summary>
        Title2 = Subtitle,
        /// <summary>
        /// Same as <see cref="TableOfContents"/>.
        /// </summary>
        LinkGroup = TableOfContents,
        /// <summary>
        /// Same as <see cref="Heading1"/>.
        /// </summary>
        Header1 = Heading1,
        /// <summary>
        /// Same as <see cref="Heading2"/>.
        /// </summary>
        Header2 = Heading2,
        /// <summary>
        /// Same as <see cref="Heading3"/>.
        /// </summary>
        Header3 = Heading3,
        /// <summary>
        /// Same as <see cref="Heading4"/>.
        /// </summary>
        Header4 = Heading4,
        /// <summary>
        /// Same as <see cref="Heading5"/>.
        /// </summary>
        Header5 = Heading5,
        /// <summary>
        /// Same as <see cref="Heading6"/>.
        /// </summary>
        Header6 = Heading6,
    }

    /// <summary>
    /// Horizontal alignment of a paragraph's lines.
    /// </summary>
    public enum ParagraphAlignment
    {
        Left,
        Center,
        Right,
        Justify,
        /// <summary>
        /// Same as <see cref="Left"/>.
        /// </summary>
        Start = Left,
        /// <summary>
        /// Same as <see cref="Right"/>.
        /// </summary>
        End = Right,
        /// <summary>
        /// Same as <see cref="Justify"/>.
        /// </summary>
        Justified = Justify,
        /// <summary>
        /// Same as <see cref="Left"/>.
        /// </summary>
        Default_Left = Left,
        /// <summary>
        /// Same as <see cref="Justify"/>.
        /// </summary>
        Fit = Justify,
    }

    /// <summary>
    /// Base reading direction.
    /// </summary>
    public enum Direction
    {
        LeftToRight,
        RightToLeft,
        /// <summary>
        /// No direction is given; the element takes its parent's.
        /// </summary>
        Unspecified,
        /// <summary>
        /// Same as <see cref="LeftToRight"/>.
        /// </summary>
        Default_LeftToRight = LeftToRight,
        /// <summary>
        /// Same as <see cref="RightToLeft"/>.
        /// </summary>
        Default_RightToLeft = RightToLeft,
        /// <summary>
        /// Same as <see cref="LeftToRight"/>.
        /// </summary>
        Ltr = LeftToRight,
        /// <summary>
        /// Same as <see cref="RightToLeft"/>.
        /// </summary>
        Rtl = RightToLeft,
        /// <summary>
        /// Same as <see cref="LeftToRight"/>: a run in the source (reading) direction.
        /// </summary>
        Source = LeftToRight,
        /// <summary>
        /// Same as <see cref="RightToLeft"/>: a run in the reverse (right-to-left) direction.
        /// </summary>
        Target = RightToLeft,
    }

    /// <summary>
    /// A font family category used when no concrete font is named.
    /// </summary>
    public enum GenericFont
    {
        UserInterface,
        Serif,
        SansSerif,
        Monospace,
        BiDirectional,
        /// <summary>
        /// Same as <see cref="UserInterface"/>.
        /// </summary>
        Default = UserInterface,
        /// <summary>
        /// Same as <see cref="UserInterface"/>.
        /// </summary>
        DontCare = UserInterface,
        /// <summary>
        /// Same as <see cref="Serif"/>.
        /// </summary>
        Roman = Serif,
        /// <summary>
        /// Same as <see cref="SansSerif"/>.
        /// </summary>
        Swiss = SansSerif,
        /// <summary>
        /// Same as <see cref="SansSerif"/>.
        /// </summary>
        Sans = SansSerif,
        /// <summary>
        /// Same as <see cref="Monospace"/>.
        /// </summary>
        Modern = Monospace,
        /// <summary>
        /// Same as <see cref="Monospace"/>.
        /// </summary>
        Mono = Monospace,
        /// <summary>
        /// Same as <see cref="UserInterface"/>.
        /// </summary>
        None = UserInterface,
        /// <summary>
        /// Same as <see cref="UserInterface"/>.
        /// </summary>
        Unspecified = UserInterface,
        /// <summary>
        /// Same as <see cref="BiDirectional"/>.
        /// </summary>
        BidirectionalSerif = BiDirectional,
        /// <summary>
        /// A cursive or fantasy (decorative) font.
        /// </summary>
        FantasyCursive = 5,
        /// <summary>
        /// Same as <see cref="FantasyCursive"/>.
        /// </summary>
        Cursive = FantasyCursive,
        /// <summary>
        /// Same as <see cref="FantasyCursive"/>.
        /// </summary>
        Fantasy = FantasyCursive,
        /// <summary>
        /// A symbol font.
        /// </summary>
        Symbol = 6,
    }

    /// <summary>
    /// The values combine as flags; BoldItalic is both bits.
    /// </summary>
    [FlagsAttribute]
    public enum FontStyle
    {
        Normal = 0,
        Italic = 1,
        Bold = 2,
        BoldItalic = Italic | Bold,
        /// <summary>
        /// Same as <see cref="Normal"/>.
        /// </summary>
        Regular = Normal,
        /// <summary>
        /// Same as <see cref="Normal"/>.
        /// </summary>
        None = Normal,
        /// <summary>
        /// Same as <see cref="Normal"/>.
        /// </summary>
        Plain = Normal,
    }

    /// <summary>
    /// Vertical placement of characters relative to the baseline.
    /// </summary>
    public enum Script
    {
        Normal,
        Superscript,
        Subscript,
        /// <summary>
        /// Same as <see cref="Normal"/>.
        /// </summary>
        Baseline = Normal,
        /// <summary>
        /// Same as <see cref="Superscript"/>.
        /// </summary>
        Super = Superscript,
        /// <summary>
        /// Same as <see cref="Subscript"/>.
        /// </summary>
        Sub = Subscript,
        /// <summary>
        /// Same as <see cref="Normal"/>.
        /// </summary>
        Default = Normal,
        /// <summary>
        /// Same as <see cref="Normal"/>.
        /// </summary>
        None = Normal,
    }

    public enum Underline
    {
        /// <summary>
        /// No Underline.
        /// </summary>
        None,

        /// <summary>
        /// Simple Underline.
        /// </summary>
        Single,
        /// <summary>
        /// Same as <see cref="Single"/>.
        /// </summary>
        On = Single,
    }

    public enum StrikeTrough
    {
        /// <summary>
        /// No StrikeTrough.
        /// </summary>
        None,
        /// <summary>
        /// Regular StrikeTrough.
        /// </summary>
        Single,
        /// <summary>
        /// Same as <see cref="Single"/>.
        /// </summary>
        SingleStrikeTrough = Single,
    }

    /// <summary>
    /// Horizontal alignment of content, for example within a table cell.
    /// </summary>
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        /// <summary>
        /// Same as <see cref="Left"/>.
        /// </summary>
        LeftAligned = Left,
        /// <summary>
        /// Same as <see cref="Center"/>.
        /// </summary>
        Centered = Center,
        /// <summary>
        /// Same as <see cref="Right"/>.
        /// </summary>
        RightAligned = Right,
        /// <summary>
        /// No alignment is given.
        /// </summary>
        Unspecified = 3,
    }

    /// <summary>
    /// Vertical alignment of content, for example within a table cell.
    /// </summary>
    public enum VerticalAlignment
    {
        Top,
        Center,
        Bottom,
        /// <summary>
        /// Same as <see cref="Center"/>.
        /// </summary>
        Middle = Center,
    }

    /// <summary>
    /// Border line style: None draws no border.
    /// </summary>
    public enum BorderStyle
    {
        None,
        Solid,
        /// <summary>
        /// Same as <see cref="Solid"/>.
        /// </summary>
        Simple = Solid,
        /// <summary>
        /// Same as <see cref="None"/>.
        /// </summary>
        Clear = None,
        /// <summary>
        /// Same as <see cref="Solid"/>.
        /// </summary>
        Single = Solid,
        /// <summary>
        /// Same as <see cref="Solid"/>.
        /// </summary>
        Brackets = Solid,
    }

    /// <summary>
    /// Encodings in which image data can be stored.
    /// </summary>
    public enum ImageType
    {
        Jpeg,
        Png,
        /// <summary>
        /// A drawing shape, emitted as its rendered PNG bitmap; same as <see cref="Png"/>.
        /// </summary>
        Shape = Png,
        /// <summary>
        /// Same as <see cref="Jpeg"/>.
        /// </summary>
        Jpg = Jpeg,
    }

    /// <summary>
    /// Marker style for ordered list items.
    /// </summary>
    public enum OrderedListStyle
    {
        Number,
        NumberWithLeadingZero,
        LowerAlpha,
        UpperAlpha,
        LowerRoman,
        UpperRoman,
        /// <summary>
        /// Same as <see cref="Number"/>.
        /// </summary>
        Decimal = Number,
        /// <summary>
        /// Same as <see cref="NumberWithLeadingZero"/>.
        /// </summary>
        DecimalLeadingZero = NumberWithLeadingZero,
        /// <summary>
        /// No list style is set yet.
        /// </summary>
        None = 6,
        /// <summary>Same as <see cref="UpperRoman"/>.</summary>
        RomanLargeCase = UpperRoman,
        /// <summary>Same as <see cref="LowerRoman"/>.</summary>
        RomanSmallCase = LowerRoman,
        /// <summary>Same as <see cref="UpperAlpha"/>.</summary>
        LettersLargeCase = UpperAlpha,
        /// <summary>Same as <see cref="LowerAlpha"/>.</summary>
        LettersSmallCase = LowerAlpha,
        /// <summary>Same as <see cref="Number"/>.</summary>
        Numbers = Number,
        /// <summary>
        /// Same as <see cref="None"/>.
        /// </summary>
        Plain = None,
        /// <summary>
        /// Same as <see cref="NumberWithLeadingZero"/>.
        /// </summary>
        NumberLeadingZero = NumberWithLeadingZero,
        /// <summary>
        /// Same as <see cref="NumberWithLeadingZero"/>.
        /// </summary>
        DecimalWithLeadingZeroes = NumberWithLeadingZero,
        /// <summary>
        /// Same as <see cref="LowerAlpha"/>.
        /// </summary>
        LowerLatin = LowerAlpha,
        /// <summary>
        /// Same as <see cref="UpperAlpha"/>.
        /// </summary>
        UpperLatin = UpperAlpha,
        /// <summary>
        /// Same as <see cref="LowerAlpha"/>.
        /// </summary>
        LowercaseLatin = LowerAlpha,
        /// <summary>
        /// Same as <see cref="LowerAlpha"/>.
        /// </summary>
        LowerLetter = LowerAlpha,
        /// <summary>
        /// Same as <see cref="UpperAlpha"/>.
        /// </summary>
        UpperLetter = UpperAlpha,
    }
}
