/*
 * Holds the element names, attribute names and fixed attribute values of an XML text document
 * format. They cover metadata and style tables, paragraph and character styling, lists, images,
 * hyperlinks, bookmark ranges, tables and a versioned document that records edits. Every member is
 * a string constant, so all code using a name shares one spelling. Element names begin with an
 * upper-case letter, while attribute names and values begin in lower case. Values of more than one
 * word are joined by hyphens, as in body-text or bold-italic.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Internal
{
   /// <summary>
   /// Because every member is const, the compiler copies each value into each place that uses it,
   /// so a changed value takes effect only where that code is recompiled.
   /// </summary>
   internal static class XmlDocumentConstants
   {
      /// <summary>
      /// Elements belong to the schema by its namespace URI; the prefix "a" only names that
      /// namespace in serialized text.
      /// </summary>
      public const string XmlSchemaUri = "http://net.elsatia.example/Schemas/atlastext3";
      public const string XmlPrefix = "a";

      /// <summary>
      /// A single line feed, fixed rather than taken from Environment.NewLine, so the text does not
      /// change with the operating system that writes it.
      /// </summary>
      public const string NewLine = "\n";

      /// <summary>
      /// Root element; the names after it, from Meta to BookmarkRanges, are the section elements
      /// that sit beneath a document.
      /// </summary>
      public const string DocumentElement = "Document";

      public const string MetaElement = "Meta";
      public const string InfoElement = "Info";
      public const string ParagraphStylesElement = "ParagraphStyles";
      public const string CharacterStylesElement = "CharacterStyles";
      public const string TableStylesElement = "TableStyles";
      public const string TableCellStylesElement = "TableCellStyles";
      public const string ContentElement = "Content";
      public const string HyperlinksElement = "Hyperlinks";
      public const string BookmarkRangesElement = "BookmarkRanges";

      /// <summary>
      /// These three attribute names are declared apart from any element group, so nothing here
      /// ties them to a single element.
      /// </summary>
      public const string IdAttribute = "id";
      public const string VersionAttribute = "version";
      public const string NameAttribute = "name";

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

      /// <summary>
      /// ltr and rtl are the usual left-to-right and right-to-left direction tokens, the same words
      /// HTML uses for its dir attribute.
      /// </summary>
      public const string LtrValue = "ltr";
      public const string RtlValue = "rtl";

      /// <summary>
      /// Four horizontal alignment tokens, written as plain lower-case words like the CSS
      /// text-align keywords.
      /// </summary>
      public const string LeftValue = "left";
      public const string CenterValue = "center";
      public const string RightValue = "right";
      public const string JustifyValue = "justify";

      /// <summary>
      /// Semantic intent gives the role of text rather than its look: six heading levels plus
      /// title, subtitle, body text, emphasis, quote, caption, table of contents and an explicit
      /// unknown.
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

      public const string CharacterStyleElement = "CharacterStyle";
      public const string BackgroundAttribute = "background";
      public const string ColorAttribute = "color";
      public const string ScriptAttribute = "script";
      public const string StrikeTroughAttribute = "strikeTrough";
      public const string FontFamilyAttribute = "fontFamily";
      public const string FontSizeAttribute = "fontSize";
      public const string FontStyleAttribute = "fontStyle";
      public const string UnderlineAttribute = "underline";

      /// <summary>
      /// Font style joins weight and slant into one value, so bold and italic together are the
      /// single token bold-italic; no separate weight attribute is defined.
      /// </summary>
      public const string NormalValue = "normal";
      public const string BoldValue = "bold";
      public const string ItalicValue = "italic";
      public const string BoldItalicValue = "bold-italic";

      /// <summary>
      /// Two underline tokens are defined: none and single.
      /// </summary>
      public const string NoneValue = "none";
      public const string SingleValue = "single";

      /// <summary>
      /// The stored tokens are the short forms super and sub, not the full words superscript and
      /// subscript.
      /// </summary>
      public const string SuperscriptValue = "super";
      public const string SubscriptValue = "sub";

      public const string TableStyleElement = "TableStyle";
      public const string WidthAttribute = "width";
      public const string StyleAttribute = "style";

      /// <summary>
      /// solid is the only border style value defined; beside the general Border element, four side
      /// elements let each edge carry its own border.
      /// </summary>
      public const string SolidValue = "solid";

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
      public const string NextParagraphElement = "NextParagraph";

      public const string LanguageAttribute = "lang";

      public const string ListParagraphElement = "ListParagraph";
      public const string UnorderedListItemElement = "UnorderedListItem";
      public const string TextAttribute = "text";

      public const string OrderedListItemElement = "OrderedListItem";
      public const string SuffixAttribute = "suffix";
      public const string ValueAttribute = "value";
      public const string ListStyleAttribute = "listStyle";

      /// <summary>
      /// Numbering styles: plain numbers, numbers padded with a leading zero, and lower- or
      /// upper-case letters or Roman numerals.
      /// </summary>
      public const string NumberValue = "number";
      public const string NumberWithLeadingZeroValue = "number-leading-zero";
      public const string LowerAlphaValue = "lower-alpha";
      public const string UpperAlphaValue = "upper-alpha";
      public const string LowerRomanValue = "lower-roman";
      public const string UpperRomanValue = "upper-roman";

      public const string ImageElement = "Image";

      public const string HeightAttribute = "height";
      public const string TypeAttribyte = "type";

      /// <summary>
      /// Only two image format tokens are defined, jpeg and png.
      /// </summary>
      public const string JpegValue = "jpeg";
      public const string PngValue = "png";

      public const string UrlAttribute = "url";

      public const string HyperlinkElement = "Hyperlink";

      public const string StartAttribute = "start";
      public const string EndAttribute = "end";

      public const string HrefAttribute = "href";

      public const string BookmarkRangeElement = "BookmarkRange";

      public const string TableElement = "Table";
      public const string RowElement = "Row";
      public const string CellElement = "Cell";

      public const string ColumnsAttribute = "columns";
      public const string ColSpanAttribute = "colSpan";
      public const string RowSpanAttribute = "rowSpan";

      public const string CreatorAttribute = "creator";

      /// <summary>
      /// Special language tags from BCP 47: und marks a language that is undetermined, while zxx
      /// marks content that has no linguistic content at all.
      /// </summary>
      public const string UndeterminedLanguageTagValue = "und";
      public const string NoLanguageTagValue = "zxx";

      /// <summary>
      /// The versioning names pair each change kind, matched, deleted and inserted, with a Text
      /// form and a Run form. AtTextPosition and AtRunPosition likewise come in text and run forms.
      /// originalId and editedId are separate attributes, so one element can name an id on each
      /// side.
      /// </summary>
      public const string VersionedDocumentElement = "VersionedDocument";
      public const string VersionElement = "Version";
      public const string RunElement = "Run";
      public const string MatchesTextElement = "MatchesText";
      public const string MatchesRunElement = "MatchesRun";
      public const string DeletedTextElement = "DeletedText";
      public const string DeletedRunElement = "DeletedRun";
      public const string InsertedTextElement = "InsertedText";
      public const string InsertedRunElement = "InsertedRun";
      public const string AtTextPositionElement = "AtTextPosition";
      public const string AtRunPositionElement = "AtRunPosition";
      public const string OriginalIdAttribute = "originalId";
      public const string EditedIdAttribute = "editedId";
      public const string OffsetAttribute = "offset";
      public const string LengthAttribute = "length";
      public const string PositionAttribute = "position";
      /// <summary>
      /// at-start and at-end are the only two position tokens defined.
      /// </summary>
      public const string AtStartValue = "at-start";
      public const string AtEndValue = "at-end";
   }
}
