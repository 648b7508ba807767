/*
 * Names for the XML form of the document: the namespace and prefix, element and attribute names,
 * and fixed attribute values. XML names are case-sensitive, so renaming any constant changes which
 * existing files match. Shared spellings such as id, width, none and center are defined once and
 * reused across groups.
 */
namespace RENVETIX.ElsaTia.Common.Text.Internal
{
    internal static class XmlDocumentConstants
    {
        /// <summary>
        /// XML namespace URI and the short prefix paired with it.
        /// </summary>
        public const string XmlSchema = "http://schemas.example/Schemas/text3";
        public const string XmlPrefix = "a";
        /// <summary>
        /// A single line feed, not CRLF.
        /// </summary>
        public const string NewLine = "\n";

        /// <summary>
        /// Names of the top-level sections: the four style tables, the content, and the hyperlink
        /// and bookmark range lists.
        /// </summary>
        public const string DocumentElement = "Document";
        public const string ParagraphStylesElement = "ParagraphStyles";
        public const string CharacterStylesElement = "CharacterStyles";
        public const string TableStylesElement = "TableStyles";
        public const string TableCellStylesElement = "TableCellStyles";
        public const string ContentElement = "Content";
        public const string HyperlinksElement = "Hyperlinks";
        public const string BookmarkRangesElement = "BookmarkRanges";
        public const string IdAttribute = "id";

        /// <summary>
        /// Paragraph style attribute names, followed by the spellings for direction and alignment
        /// values.
        /// </summary>
        public const string ParagraphStyleElement = "ParagraphStyle";
        public const string AlignmentAttribute = "alignment";
        public const string DefaultTabStopSpacingAttribute = "defaultTabStopSpacing";
        public const string DirectionAttribute = "direction";
        public const string FirstLineIndentAttribute = "firstLineIndent";
        public const string LeftIndentAttribute = "leftIndent";
        public const string LineSpacingAttribute = "lineSpacing";
        public const string RightIndentAttribute = "rightIndent";
        public const string SpacingAfterAttribute = "spacingAfter";
        public const string SpacingBeforeAttribute = "spacingBefore";
        public const string TabStopsAttribute = "tabStops";
        public const string LtrValue = "ltr";
        public const string RtlValue = "rtl";
        public const string LeftValue = "left";
        public const string CenterValue = "center";
        public const string RightValue = "right";
        public const string JustifyValue = "justify";
        /// <summary>
        /// Semantic intent values are lowercase, and some use hyphens, such as body-text and
        /// table-of-contents, unlike the enum member names.
        /// </summary>
        public const string SemanticIntentAttribute = "semanticIntent";
        public const string SemanticIntentUnknownValue = "unknown";
        public const string SemanticIntentBodyTextValue = "body-text";
        public const string SemanticIntentTitleValue = "title";
        public const string SemanticIntentSubtitleValue = "subtitle";
        public const string SemanticIntentHeading1Value = "heading1";
        public const string SemanticIntentHeading2Value = "heading2";
        public const string SemanticIntentHeading3Value = "heading3";
        public const string SemanticIntentHeading4Value = "heading4";
        public const string SemanticIntentHeading5Value = "heading5";
        public const string SemanticIntentHeading6Value = "heading6";
        public const string SemanticIntentEmphasisValue = "emphasis";
        public const string SemanticIntentQuoteValue = "quote";
        public const string SemanticIntentCaptionValue = "caption";
        public const string SemanticIntentTableOfContentsValue = "table-of-contents";

        /// <summary>
        /// Character style attributes; fontStyle values are single tokens, bold-italic included.
        /// </summary>
        public const string CharacterStyleElement = "CharacterStyle";
        public const string BackgroundAttribute = "background";
        public const string ColorAttribute = "color";
        public const string ScriptAttribute = "script";
        public const string StrikeTroughAttribute = "strikeTrough";
        public const string FontFamilyAttribute = "fontFamily";
        public const string FontSizeAttribute = "fontSize";
        public const string FontStyleAttribute = "fontStyle";
        public const string UnderlineAttribute = "underline";
        public const string NormalValue = "normal";
        public const string BoldValue = "bold";
        public const string ItalicValue = "italic";
        public const string BoldItalicValue = "bold-italic";
        public const string NoneValue = "none";
        public const string SingleValue = "single";
        public const string SuperscriptValue = "super";
        public const string SubscriptValue = "sub";

        /// <summary>
        /// Table style pieces; solid is the only line style spelling here besides none, matching
        /// BorderStyle's two members.
        /// </summary>
        public const string TableStyleElement = "TableStyle";
        public const string WidthAttribute = "width";
        public const string StyleAttribute = "style";
        public const string SolidValue = "solid";

        /// <summary>
        /// Border element names: one generic name and one per side.
        /// </summary>
        public const string BorderElement = "Border";
        public const string LeftBorderElement = "LeftBorder";
        public const string TopBorderElement = "TopBorder";
        public const string RightBorderElement = "RightBorder";
        public const string BottomBorderElement = "BottomBorder";
        public const string TopValue = "top";
        public const string BottomValue = "bottom";

        public const string TableCellStyleElement = "TableCellStyle";

        public const string ParagraphElement = "Paragraph";
        public const string TextElement = "Text";
        public const string LanguageAttribute = "lang";

        /// <summary>
        /// List item elements and attributes; the six listStyle spellings parallel the six
        /// OrderedListStyle members, number-leading-zero included.
        /// </summary>
        public const string ListParagraphElement = "ListParagraph";
        public const string UnorderedListItemElement = "UnorderedListItem";
        public const string TextAttribute = "text";
        public const string OrderedListItemElement = "OrderedListItem";
        public const string SuffixAttribute = "suffix";
        public const string ValueAttribute = "value";
        public const string ListStyleAttribute = "listStyle";
        public const string NumberValue = "number";
        public const string NumberWithLeadingZeroValue = "number-leading-zero";
        public const string LowerAlphaValue = "lower-alpha";
        public const string UpperAlphaValue = "upper-alpha";
        public const string LowerRomanValue = "lower-roman";
        public const string UpperRomanValue = "upper-roman";

        /// <summary>
        /// TypeAttribyte holds the spelling type; jpeg and png are the two image type spellings,
        /// matching ImageType's two members.
        /// </summary>
        public const string ImageElement = "Image";
        public const string HeightAttribute = "height";
        public const string TypeAttribyte = "type";
        public const string JpegValue = "jpeg";
        public const string PngValue = "png";
        public const string UrlAttribute = "url";

        public const string HyperlinkElement = "Hyperlink";

        /// <summary>
        /// Attribute names for range boundaries and a link target.
        /// </summary>
        public const string StartAttribute = "start";
        public const string EndAttribute = "end";
        public const string HrefAttribute = "href";

        public const string BookmarkRangeElement = "BookmarkRange";

        /// <summary>
        /// Table, Row and Cell elements; colSpan and rowSpan are camel case, unlike the element
        /// names.
        /// </summary>
        public const string TableElement = "Table";
        public const string RowElement = "Row";
        public const string CellElement = "Cell";
        public const string ColumnsAttribute = "columns";
        public const string ColSpanAttribute = "colSpan";
        public const string RowSpanAttribute = "rowSpan";

        public const string CreatorAttribute = "creator";

        /// <summary>
        /// BCP 47 language tags: und means undetermined and zxx means no linguistic content.
        /// </summary>
        public const string UndeterminedLanguageTagValue = "und";
        public const string NoLanguageTagValue = "zxx";
    }
}
