/*
 * Turns protobuf attributed strings into document-model values. An attributed string is a list of
 * substrings, each holding plain text or an image plus a list of attributes. Three passes edit the
 * substring list in place. One merges adjacent text runs with equal attributes and drops empty
 * runs. One splits runs at line and paragraph breaks, ending each piece with "\n". One merges the
 * runs of a list paragraph so its marker, between a leading and a trailing tab, lies in one
 * substring; it relies on the "\n" endings the split pass writes. The Extract methods then read a
 * single substring's attributes to build a character style, a paragraph style, a list item with
 * its marker value, a hyperlink or an image.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Google.Protobuf.Collections;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using Attribute = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Attribute;
using ParagraphStyle = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle;
using DocumentModel = RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Sources.Internal
{
    /// <summary>
    /// Extension methods shared by the conversion passes and the per-substring extractors; the only
    /// state is the logger and two read-only lookup objects.
    /// </summary>
    internal static class AttributedStringExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Matches CRLF, lone CR, lone LF or U+2029. CRLF is listed first, so the pair counts as
        /// one break instead of a CR break followed by an LF break.
        /// </summary>
        private static readonly Regex ParagraphBreakRegex = new Regex("\r\n|\r|\n|\u2029", RegexOptions.Compiled);

        #region Private

        /// <summary>
        /// Any trait other than Italic, Bold or BoldItalic falls through to Plain.
        /// </summary>
        private static FontStyle ExtractFontStyle(this Font portableFont)
        {
            switch (portableFont.Trait)
            {
                case FontTrait.Italic:
                    return FontStyle.Italic;
                case FontTrait.Bold:
                    return FontStyle.Bold;
                case FontTrait.BoldItalic:
                    return FontStyle.BoldItalic;
                default:
                    return FontStyle.Plain;
            }
        }

        private static FontFamily ExtractFontFamily(this Font portableFont)
        {
            GenericFont genericFont;
            // Only the five generic families are mapped; any other value throws
            // ArgumentOutOfRangeException, which escapes from ExtractCharacterStyle when a Font
            // attribute carries it.
            switch (portableFont.GenericFamily)
            {
                case GenericFontFamily.Serif:
                    genericFont = GenericFont.Serif;
                    break;

                case GenericFontFamily.SansSerif:
                    genericFont = GenericFont.SansSerif;
                    break;

                case GenericFontFamily.MonoSpace:
                    genericFont = GenericFont.Monospace;
                    break;

                case GenericFontFamily.Cursive:
                    genericFont = GenericFont.Cursive;
                    break;

                case GenericFontFamily.Fantasy:
                    genericFont = GenericFont.Fantasy;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // A null or empty font name falls back to "Helvetica", while the generic family is
            // still kept from the source.
            var familyName = String.IsNullOrEmpty(portableFont.Name) ? "Helvetica" : portableFont.Name;
            var fontFamily = new FontFamily(familyName, genericFont);

            return fontFamily;
        }

        private static int ParseDecimalNumber(this string valueString)
        {
            uint unsignedValue;

            // Parsed as unsigned, so "12" gives 12, but "-3", "", "1.5" or any text that is not
            // digits gives 0 after a trace message.
            if (uint.TryParse(valueString, out unsignedValue))
            {
                if (Log.IsTraceEnabled) { Log.Trace("{ValueString} --> {Number}", valueString, unsignedValue); }
            }
            else
            {
                if (Log.IsTraceEnabled) { Log.Trace("Failed to parse '{ValueString}'", valueString); }
                
                unsignedValue = 0;
            }

            return (int)unsignedValue;
        }

        /// <summary>
        /// Values of single Roman digits for ParseRomanNumber; any other character in the value
        /// string throws KeyNotFoundException there.
        /// </summary>
        private static readonly Dictionary<char, int> RomanMap = new Dictionary<char, int>()
        {
            { 'I', 1 },
            { 'V', 5 },
            { 'X', 10 },
            { 'L', 50 },
            { 'C', 100 },
            { 'D', 500 },
            { 'M', 1000 }
        };


        private static int ParseRomanNumber(this string valueString)
        {
            // Upper-casing lets lower-roman markers such as "iv" use the same map.
            valueString = valueString.ToUpperInvariant();

            int total = 0;

            for (int i = 0; i < valueString.Length; i++)
            {
                if ((i + 1) < valueString.Length && (RomanMap[valueString[i]] < RomanMap[valueString[i + 1]]))
                {
                    total -= RomanMap[valueString[i]];
                }
                else
                {
                    total += RomanMap[valueString[i]]; 
                }
            }

            return total;
        }

        /// <summary>
        /// The value comes only from the first letter and the string length, which matches markers
        /// that repeat one letter. "C" gives 3, "AA" gives 27 and "BB" gives 26 * 1 + 2 = 28. An
        /// empty string throws in Substring.
        /// </summary>
        private static int ParseAlpha(this string valueString)
        {
            valueString = valueString.ToUpper();

            var firstLetter = valueString.Substring(0, 1);
            // ASCII 'A' is 65, so 'A' maps to 1 and 'Z' maps to 26.
            var firstLetterAsciiValue = ASCIIEncoding.ASCII.GetBytes(firstLetter)[0] - 64; // Minus 64 to make sure that A starts at value 1.
            var length = valueString.Length;
            var result = 26 * (length - 1) + firstLetterAsciiValue;

            return result;
        }

        #endregion

        /// <summary>
        /// Returns the marker text to show, with a leading tab, plus two numbers for the caller.
        /// For alphabetic ordered lists, a run of repeated leading letters collapses to one letter.
        /// </summary>
        internal static (string, int, int) ListItemTextForAttributedString(this IListParagraph listParagraph)
        {
            var listItemText = listParagraph.ListItemText.Text;
            var offset = 0;
            // Both stay 0 for every list style except upper and lower alpha.
            var lengthDelta = 0;

            if (Log.IsTraceEnabled) { Log.Trace("Text (original): '{ListItemText}' ({ListItemTextLength} CU)", listItemText, listItemText.Length); }

            var orderedListItem = listParagraph.ListItem as OrderedListItem;
            if (orderedListItem != null)
            {
                if (orderedListItem.Style == OrderedListStyle.UpperAlpha || orderedListItem.Style == OrderedListStyle.LowerAlpha)
                {
                    // An empty ListItemText throws here for alphabetic lists.
                    var firstCharacter = listItemText[0];
                    var firstCharacterStr = listItemText.Substring(0, 1);
                    // TrimStart removes every leading copy of the first letter. For "aaa." the
                    // rest is ".", so offset is 4 - 1 = 3, lengthDelta is 1 and the text becomes
                    // "a.".
                    var textWithoutFirstCharacter = listItemText.TrimStart(firstCharacter);

                    offset = listItemText.Length - textWithoutFirstCharacter.Length;
                    lengthDelta = firstCharacterStr.Length;

                    listItemText = firstCharacterStr + textWithoutFirstCharacter;

                    if (Log.IsTraceEnabled) { Log.Trace("Text (single):   '{ListItemText}' ({ListItemTextLength} CU)", listItemText, listItemText.Length); }
                }
            }

            // The leading tab matches the tab that list paragraphs start with, which the
            // list-marker pass looks for.
            listItemText = "\t" + listItemText;

            if (Log.IsTraceEnabled) { Log.Trace("Text (final):    '{ListItemText}' ({ListItemTextLength} CU)", listItemText, listItemText.Length); }

            return (listItemText, offset, lengthDelta);
        }

        internal static string ExtractHyperlink(this AttributedSubstring attributedSubstring)
        {
            // On Mac, if there are multiple links, only the first one is picked up for some reason.
            // On Win, we only accumulate the first one, too, so all is fine.
            var link =
                (from attribute in attributedSubstring.Attributes
                 where attribute.PropertyCase == Attribute.PropertyOneofCase.Link
                 select attribute.Link).FirstOrDefault();
            // Null when the substring has no Link attribute.
            return link;
        }

        public static (Stream, int, int) ExtractImage(this AttributedSubstring attributedSubstring)
        {
            // Text substrings give a null stream and a 0 by 0 size, so callers can test the
            // stream.
            if (attributedSubstring.ContentCase != AttributedSubstring.ContentOneofCase.Image)
                return (null, 0, 0);

            var image = attributedSubstring.Image;
            // The stream comes from ToStream on the same-named class in the Text.Internal
            // namespace.
            var stream = Text.Internal.AttributedStringExtensions.ToStream(image);
            return (stream, image.Width, image.Height);
        }

        public static ParagraphStyle ExtractPortableParagraphStyle(this AttributedSubstring attributedSubstring)
        {
            var portableParagraphStyle =
                (from attribute in attributedSubstring.Attributes
                 where attribute.PropertyCase == Attribute.PropertyOneofCase.ParagraphStyle
                 select attribute.ParagraphStyle).FirstOrDefault();

            // The first ParagraphStyle attribute, or null when there is none.
            // ExtractParagraphStyle, ExtractListItem and the list-marker pass all read the
            // paragraph settings through this method.
            return portableParagraphStyle;
        }

        /// <summary>
        /// Returns null without a ParagraphStyle attribute. Otherwise every measurement goes from
        /// points to twips, and indents are placed by writing direction.
        /// </summary>
        public static DocumentModel.ParagraphStyle ExtractParagraphStyle(this AttributedSubstring attributedSubstring)
        {
            var portableParagraphStyle = ExtractPortableParagraphStyle(attributedSubstring);
            if (portableParagraphStyle == null)
                return null;

            ParagraphAlignment alignment;
            switch (portableParagraphStyle.Alignment)
            {
                case TextAlignment.Left:
                    alignment = ParagraphAlignment.Left;
                    break;
                case TextAlignment.Center:
                    alignment = ParagraphAlignment.Center;
                    break;
                case TextAlignment.Right:
                    alignment = ParagraphAlignment.Right;
                    break;
                // Every alignment other than Left, Center and Right becomes Justify.
                default:
                    alignment = ParagraphAlignment.Justify;
                    break;
            }

            // Only RightToLeft counts as right to left; every other value gives LeftToRight.
            var direction = portableParagraphStyle.BaseWritingDirection == WritingDirection.RightToLeft ? Direction.RightToLeft : Direction.LeftToRight;

            var isRtl = direction == Direction.RightToLeft;

            // The trailing indent is the negated tail indent, clamped at 0. A TailIndent of -36
            // gives 36 pt, while 0 or any positive value gives no trailing indent.
            var trailingIndent = Math.Max(portableParagraphStyle.TailIndent * -1, 0);

            // In right-to-left paragraphs the head indent goes to the right side and the trailing
            // indent to the left.
            var leftIndent = isRtl ? trailingIndent : portableParagraphStyle.HeadIndent;
            var rightIndent = isRtl ? portableParagraphStyle.HeadIndent : trailingIndent;

            // The first-line indent is taken relative to the head indent. FirstLineHeadIndent 36
            // with HeadIndent 18 gives 18 pt, which is 360 twips; a smaller first-line value gives
            // a negative (hanging) indent.
            var firstLineIndent = Twip.FromPoints(portableParagraphStyle.FirstLineHeadIndent - portableParagraphStyle.HeadIndent);
            var portableLeftIndent = Twip.FromPoints(leftIndent);
            var portableRightIndent = Twip.FromPoints(rightIndent);
            var tabInterval = Twip.FromMillimeters(10);
            // The default tab interval is at least 10 mm (about 28.35 pt), so a source value of 0
            // or any smaller value is raised to 10 mm.
            var defaultTabInterval = Twip.FromPoints(Math.Max(tabInterval.ToPoints(), portableParagraphStyle.DefaultTabInterval));
            var tabStops =
                portableParagraphStyle.TabStops.Select(
                    textTab => Twip.FromPoints(textTab.Location)).ToList();
            // A multiple below 1, including an unset 0, gives single line spacing.
            var lineSpacing = LineSpacing.FromLines(Math.Max(portableParagraphStyle.LineHeightMultiple, 1));
            var paragraphSpacingBefore = Twip.FromPoints(portableParagraphStyle.ParagraphSpacingBefore);
            // The source's ParagraphSpacing is the space after the paragraph.
            var paragraphSpacingAfter = Twip.FromPoints(portableParagraphStyle.ParagraphSpacing);

            return new DocumentModel.ParagraphStyle(portableLeftIndent, portableRightIndent, paragraphSpacingBefore,
                paragraphSpacingAfter, alignment, firstLineIndent, lineSpacing, defaultTabInterval, tabStops, direction);
        }

        public static RepeatedField<TextTableBlock> ExtractTextTableBlocks(this AttributedSubstring attributedSubstring)
        {
            var portableParagraphStyle =
                (from attribute in attributedSubstring.Attributes
                 where attribute.PropertyCase == Attribute.PropertyOneofCase.ParagraphStyle
                 select attribute.ParagraphStyle).FirstOrDefault();

            // Null when there is no ParagraphStyle attribute. Like ExtractPortableParagraphStyle,
            // only the first such attribute is read.
            return portableParagraphStyle?.TextTableBlocks;
        }

        /// <summary>
        /// Returns the paragraph text, the source list and a list item built from the list's marker
        /// format. The ordered-list path also needs the list and the item of the paragraph before,
        /// to number alphabetic markers.
        /// </summary>
        public static Tuple<string, TextList, ListItem> ExtractListItem(this AttributedSubstring attributedSubstring, TextList currentTextList, ListItem previousListItem)
        {
            var text = attributedSubstring.PlainText;

            var portableParagraphStyle = ExtractPortableParagraphStyle(attributedSubstring);
            // A missing list or an empty marker format means a plain paragraph: the text comes
            // back unchanged with a null list and a null item.
            if (portableParagraphStyle?.TextList == null || portableParagraphStyle.TextList.MarkerFormat == String.Empty)
                return Tuple.Create<string,TextList,ListItem>(text, null, null);

            var textList = portableParagraphStyle.TextList;

            if (Log.IsTraceEnabled) { Log.Trace("{TextListMarkerFormatName}: '{TextListMarkerFormat}', {TextListStartingItemNumberName}: {TextListStartingItemNumber}, {TextListIdentifierName}: {TextListIdentifier}", nameof(textList.MarkerFormat), textList.MarkerFormat, nameof(textList.StartingItemNumber), textList.StartingItemNumber, nameof(textList.Identifier), textList.Identifier); }

            var markerComponents = ExtractListPrefixAndKeywordAndSuffix(attributedSubstring, textList.MarkerFormat);

            var prefix = markerComponents.Item1;
            var keyword = markerComponents.Item2;
            var suffix = markerComponents.Item3;

            if (Log.IsTraceEnabled) { Log.Trace("{PrefixName}: '{Prefix}', {KeywordName}: '{Keyword}', {SuffixName}: '{Suffix}'", nameof(prefix), prefix, nameof(keyword), keyword, nameof(suffix), suffix); }

            // A format without braces, such as "-", has no keyword or suffix; the whole format
            // becomes a bullet, so "-" gives an unordered item "-\t".
            if (keyword.Length == 0 && suffix.Length == 0)
            {
                // This is a ul list
                ListItem bulletListItem = new DocumentModel.UnorderedListItem(prefix + "\t");

                return Tuple.Create(text, textList, bulletListItem);
            }
            
            var bullet = String.Empty;
            var orderedListStyle = (OrderedListStyle)OrderedListStyle.Decimal;
            // Bullet keywords pick a glyph and make an unordered item. Other keywords pick an
            // ordered style, and unknown keywords count as Decimal.
            switch (keyword)
            {
                case "box":
                    bullet = "▫";
                    break;
                case "circle":
                    bullet = "◦";
                    break;
                case "disc":
                case "check":
                case "hyphen":
                    bullet = "•";
                    break;
                case "square":
                case "diamond":
                    bullet = "▪";
                    break;
                case "lower-alpha":
                case "lower-latin":
                    orderedListStyle = OrderedListStyle.LowerAlpha;
                    break;
                case "upper-alpha":
                case "upper-latin":
                    orderedListStyle = OrderedListStyle.UpperAlpha;
                    break;
                case "lower-roman":
                    orderedListStyle = OrderedListStyle.LowerRoman;
                    break;
                case "upper-roman":
                    orderedListStyle = OrderedListStyle.UpperRoman;
                    break;
                case "decimal-leading-zero":
                    orderedListStyle = OrderedListStyle.DecimalLeadingZero;
                    break;
                default:
                    orderedListStyle = OrderedListStyle.Decimal;
                    break;
            }

            // The suffix plus a tab ends the marker; "{decimal}." gives the separator ".\t".
            var listSeparator = suffix + "\t";

            if (bullet != string.Empty)
            {
                ListItem unorderedListItem = new UnorderedListItem(bullet + listSeparator);

                return Tuple.Create(text, textList, unorderedListItem);
            }

            // OL
            var valueTuple = ExtractListValue(attributedSubstring, orderedListStyle, prefix, listSeparator, textList, currentTextList, previousListItem);
            // For alphabetic styles, the text comes back with its marker letters rewritten; for
            // other styles it is the substring's plain text unchanged.
            text = valueTuple.Item1;
            var value = valueTuple.Item2;
            ListItem orderedListItem = new OrderedListItem(orderedListStyle, value, listSeparator);

            return Tuple.Create(text, textList, orderedListItem);
        }

        /// <summary>
        /// Splits on both braces, so "({lower-roman})" gives the prefix "(", the keyword
        /// "lower-roman" and the suffix ")". Pieces after the third are ignored, and missing ones
        /// stay empty.
        /// </summary>
        private static (string prefix, string keyword, string suffix) ExtractListPrefixAndKeywordAndSuffix (this AttributedSubstring attributedSubstring, string markerFormat)
        {
            string prefix = string.Empty, keyword = string.Empty, suffix = string.Empty;

            var strings = markerFormat.Split(new[] { '{', '}' });

            if (strings.Length > 0)
            {
                prefix = strings[0];
                if (strings.Length > 1)
                {
                    keyword = strings[1];
                    if (strings.Length > 2)
                    {
                        suffix = strings[2];
                    }
                }
            }

            return (prefix, keyword, suffix);
        }

        /// <summary>
        /// Reads the marker value out of the paragraph text, which is taken to be a tab, the
        /// prefix, the value, then the separator. It returns the numeric value and, for alphabetic
        /// lists, the rewritten text.
        /// </summary>
        private static Tuple<string,int> ExtractListValue(this AttributedSubstring attributedSubstring, OrderedListStyle orderedListStyle, string prefix, string suffixAndListSeparator, TextList textList, TextList currentTextList, DocumentModel.ListItem previousListItem)
        {
            // First establish the list value string, so something like 'ii' or 'A'
            var text = attributedSubstring.PlainText;
            // Skips a tab and the prefix by length only, with no check of their content; text
            // shorter than that throws. For "\t(iv)\tItem" with prefix "(", this keeps "\t(" and
            // leaves "iv)\tItem".
            var prefixWithoutVitalInformation = text.Substring(0, "\t".Length + prefix.Length);
            var valueString = text.Substring(prefixWithoutVitalInformation.Length);
            var suffix = String.Empty;
            // The first separator ends the value. Continuing the example, the separator ")\t"
            // gives the value "iv" and a suffix of ")\tItem", meaning the rest of the text.
            // Without a separator, the whole remainder is the value and the suffix is empty.
            var endOfValueString = valueString.IndexOf(suffixAndListSeparator, StringComparison.Ordinal);
            if (endOfValueString >= 0)
            {
                suffix = valueString.Substring(endOfValueString);
                valueString = valueString.Substring(0, endOfValueString);
            }

            var value = 0;
            switch (orderedListStyle)
            {
                case OrderedListStyle.UpperAlpha:
                case OrderedListStyle.LowerAlpha:
                    {
                        // Alphabetic markers are rebuilt from the item number, then parsed back.
                        // Only this branch rewrites the text.
                        var expandedValue = ExpandAlphaValue(valueString, textList, currentTextList, previousListItem);
                        value = ParseAlpha(expandedValue);
                        text = prefixWithoutVitalInformation + expandedValue + suffix;
                    }
                    break;

                case OrderedListStyle.UpperRoman:
                case OrderedListStyle.LowerRoman:
                    {
                        // "iv" gives 4; the text keeps its original marker.
                        value = ParseRomanNumber(valueString);
                    }
                    break;

                case OrderedListStyle.Decimal:
                default:
                    // Decimal, decimal-leading-zero and any other style parse digits only; a
                    // marker that does not parse gives 0.
                    value = ParseDecimalNumber(valueString);
                    break;
            }
            return Tuple.Create(text,value);
        }

        /// <summary>
        /// Works out the item number for an alphabetic marker. A new list, or one with a different
        /// identifier from the current list, starts at StartingItemNumber. Otherwise the number is
        /// the previous ordered item's value plus 1.
        /// </summary>
        private static string ExpandAlphaValue(this string valueString, TextList textList, TextList currentTextList, DocumentModel.ListItem previousListItem)
        {
            var startingItemNumber = textList.StartingItemNumber;
            var isStartingNewList = currentTextList == null || !currentTextList.Identifier.Equals(textList.Identifier);

            if (Log.IsTraceEnabled) { Log.Trace("{IsStartingNewListName}: {IsStartingNewList}", nameof(isStartingNewList), isStartingNewList); }

            int currentItemNumber;
            if (isStartingNewList)
            {
                currentItemNumber = startingItemNumber;
            }
            else
            {
                // If the previous item is missing or unordered, the number cannot be worked out,
                // so the value string is returned as read.
                var orderedListItem = previousListItem as OrderedListItem;
                if (orderedListItem != null)
                {
                    currentItemNumber = orderedListItem.Value + 1;
                }
                else
                {
                    // Not an ordered list item. Cannot determine next value, so we leave it at the current value.
                    return valueString;
                }
            }

            return valueString.ExpandedValueString(currentItemNumber);
        }
        
        /// <summary>
        /// Repeats the value's first letter once for each started block of 26. With 28 that is
        /// ceiling(28 / 26) = 2, so "b" becomes "bb", which ParseAlpha reads back as 28. The letter
        /// itself is never recomputed. A number of 0 or less gives an empty string, and ParseAlpha
        /// then throws on it; an empty value string throws here.
        /// </summary>
        private static string ExpandedValueString(this string valueString, int expandedValue)
        {
            var firstCharStr = valueString.Substring(0, 1);
            var expandedValueString = string.Empty;
            var repeatCount = (int)Math.Ceiling(expandedValue / 26.0);

            for (var i = 0; i < repeatCount; i++)
            {
                expandedValueString += firstCharStr;
            }

            if (Log.IsTraceEnabled) { Log.Trace("{ExpandedValue} --> '{ExpandedValueString}'", expandedValue, expandedValueString); }

            return expandedValueString;
        }


        /// <summary>
        /// Starts from the default font and size and refines the style once per attribute, in
        /// order, so a later Font attribute overrides an earlier one.
        /// </summary>
        public static CharacterStyle ExtractCharacterStyle(this AttributedSubstring attributedSubstring)
        {
            // Start to extract relevant character information
            // Initialize the font when building the character style
            var characterStyle = new CharacterStyle(DocumentModel.FontFamily.Default, DocumentModel.FontSize.Default);

            // Colors are collected during the loop and applied once at the end, so their position
            // among the attributes does not matter; when absent they stay at the default.
            var foregroundColor = DocumentModel.Color.Default;
            var backgroundColor = DocumentModel.Color.Default;

            foreach (var attribute in attributedSubstring.Attributes)
            {
                TextEffects textEffects;
                Script script;

                switch (attribute.PropertyCase)
                {
                    case Attribute.PropertyOneofCase.Font:
                        characterStyle = characterStyle
                            .Derive(attribute.Font.ExtractFontFamily())
                            .Derive(FontSize.FromPoints(attribute.Font.Size))
                            .Derive(attribute.Font.ExtractFontStyle());
                        break;

                    case Attribute.PropertyOneofCase.ForegroundColor:
                        foregroundColor = DocumentModel.Color.FromHex(attribute.ForegroundColor);
                        break;


                    case Attribute.PropertyOneofCase.BackgroundColor:
                        backgroundColor = DocumentModel.Color.FromHex(attribute.BackgroundColor);
                        break;

                    case Attribute.PropertyOneofCase.UnderlineStyle:
                        // Single underline maps to Single; every other line style removes the
                        // underline.
                        characterStyle = characterStyle.Derive(attribute.UnderlineStyle == LineStyle.Single ? DocumentModel.Underline.Single : Underline.None);
                        break;

                    case Attribute.PropertyOneofCase.StrikeThroughStyle:
                        // Only a single strike-through is applied; other styles leave the effects
                        // as they are. The new effects keep the current script setting.
                        if (attribute.StrikeThroughStyle == LineStyle.Single)
                        {
                            textEffects = new TextEffects(DocumentModel.StrikeTrough.Single, characterStyle.Effects.Script);
                            characterStyle = characterStyle.Derive(textEffects);
                        }
                        break;

                    case Attribute.PropertyOneofCase.SuperScript:
                        var superScript = attribute.SuperScript;
                        // A positive value means superscript and a negative one subscript; 0
                        // leaves the script as it is. The strike-through already set is kept.
                        if (superScript != 0)
                        {
                            script = superScript > 0 ? DocumentModel.Script.Super : Script.Sub;
                            textEffects = new TextEffects(characterStyle.Effects.StrikeTrough, script);
                            characterStyle = characterStyle.Derive(textEffects);
                        }
                        break;

                }
            }

            characterStyle = characterStyle.Derive(foregroundColor, backgroundColor);

            return characterStyle;
        }

        /// <summary>
        /// Walks the list in place, removing empty text runs and appending each run to the one
        /// before when their attributes match. Attributes are compared by their string form, so the
        /// same values in the same order count as equal. Runs "ab" and "cd" with equal attributes
        /// and an empty run between them become "ab" + "cd".
        /// </summary>
        internal static void JoinSubstringsWithSameAttributes(this AttributedString attributedString)
        {
            var substrings = attributedString.Substrings;
            AttributedSubstring previousSubstring = null;
            var previousAttributesHash = string.Empty;
            var index = 0;
            while (index < substrings.Count)
            {
                var substring = substrings[index];

                // An image resets the stored attribute string, so the text run after it starts a
                // new group instead of being appended to the image.
                if (substring.Image != null)
                {
                    previousSubstring = substring;
                    previousAttributesHash = string.Empty;

                    index++;
                    continue;
                }

                var plainText = substring.PlainText;

                if (plainText.Length == 0)
                {
                    // The index stays put after a removal, because the next substring has moved
                    // into this slot.
                    substrings.RemoveAt(index);
                }
                else
                {
                    var currentAttributesHash = substring.Attributes.ToString();
                    if (currentAttributesHash != previousAttributesHash || previousSubstring == null)
                    {
                        // Different, so take current as previous going forward and bump up the index
                        previousSubstring = substring;
                        previousAttributesHash = currentAttributesHash;

                        index++;
                    }
                    else
                    {
                        // Same, so make the content part of the previous one and remove the current one
                        previousSubstring.PlainText += plainText;
                        substrings.RemoveAt(index);
                    }
                }
            }
        }

        /// <summary>
        /// Splits each text run at every break the regex matches. Each piece but the last ends with
        /// "\n", so CRLF, CR and U+2029 all become "\n". For example, "a\r\nb" becomes "a\n" and
        /// "b".
        /// </summary>
        internal static void SplitSubstringsAtParagraphBoundaries(this AttributedString attributedString)
        {
            var substrings = attributedString.Substrings;
            var index = 0;
            while (index < substrings.Count)
            {
                var substring = substrings[index];
                if (substring.Image != null)
                {
                    index++;
                    continue;
                }

                // Text ending in a break yields an empty last piece, so "a\n" becomes "a\n"
                // followed by an empty substring with the same attributes.
                var subStrings = ParagraphBreakRegex.Split(substring.PlainText);
                if (subStrings.Length == 1)
                {
                    // Has no paragraph breaks, so just continue.
                    index++;
                    continue;
                }

                // Every new piece gets the same attributes as the run it came from.
                var attributes = substring.Attributes;

                var count = subStrings.Length;
                for (var i = 0; i < count; i++)
                {
                    var text = subStrings[i];
                    if (i + 1 < count)
                    {
                        text += "\n";
                    }

                    if (i == 0)
                    {
                        // For the first substring, we reuse and modify the original to become the first
                        substring.PlainText = text;
                    }
                    else
                    {
                        // For all the rest, we create new substrings and tack them on
                        var additionalSubstring = new AttributedSubstring { PlainText = text, Attributes = { attributes } };
                        // The pre-increment inserts each piece after the one before and leaves the
                        // index on the last inserted piece, so the step below moves past it and no
                        // piece is split again.
                        substrings.Insert(++index, additionalSubstring);
                    }
                }

                // Continue with the next substring
                index++;
            }
        }



        /// <summary>
        /// List paragraph text looks like a tab, the marker, another tab, then content. When the
        /// marker is spread over several runs, they are merged so the marker and both tabs end up
        /// in one substring, and any content after the second tab is split off into its own
        /// substring. Two flags record that the current paragraph's marker is done, so later runs
        /// of that paragraph are skipped until a run ending in "\n" resets them.
        /// </summary>
        internal static void JoinMultipleSubstringsForListMarkers(this AttributedString attributedString)
        {
            var substrings = attributedString.Substrings;
            
            // We skip items that have no list. This may fail in some other scenario not yet known to us.
            const string listItemSuffix = "\t";
            var listItemSuffixLength = listItemSuffix.Length;

            var isInsideNewListItem = false;
            var didFindCompleteListItemInOneSubstring = false;

            var index = 0;
            while (index < substrings.Count)
            {
                var substring = substrings[index];
                if (substring.Image != null)
                {
                    index++;
                    continue;
                }

                var text = substring.PlainText;

                if (Log.IsTraceEnabled) { Log.Trace("{CurrentTextName} ({I}): '{CurrentText}'", "currentText", index, text); }

                if (string.IsNullOrEmpty(text))
                {
                    index++;
                    continue;
                }

                var paragraphStyle = substring.ExtractPortableParagraphStyle();
                if (paragraphStyle?.TextList == null)
                {
                    index++;
                    continue;
                }

                // A run that ends the paragraph resets the flags; an earlier merge in the same
                // paragraph never touches it.
                if (text.EndsWith("\n"))
                {
                    // It doesn't matter if we where in the middle of something, we're treating this as the end of list item anyway.
                    isInsideNewListItem = false;
                    didFindCompleteListItemInOneSubstring = false;

                    index++;
                    continue;
                }

                if (isInsideNewListItem && didFindCompleteListItemInOneSubstring)
                {
                    // Nothing to do, so just move on
                    index++;
                    continue;
                }

                // Only a run starting with a tab can begin a marker; for others an assertion is
                // reported through Trace.Assert and the run is left alone.
                var didFindLeadingListSeparator = text.IndexOf(listItemSuffix, StringComparison.Ordinal) == 0;
                isInsideNewListItem = didFindLeadingListSeparator;

                if (Log.IsTraceEnabled) { Log.Trace("{DidFindLeadingListSeparatorName}: {DidFindLeadingListSeparator}", nameof(didFindLeadingListSeparator), didFindLeadingListSeparator); }

                if (!didFindLeadingListSeparator)
                {
                    // Unexpected: Cannot find list separator at start of paragraph. Ignore.
                    System.Diagnostics.Trace.Assert(didFindLeadingListSeparator, "Expected leading list separator when examining new list paragraph.");
                    index++;
                    continue;
                }

                // We are either starting a new list item or just starting work on one where the prefix was positioned
                // at the end of a previous list item substring.

                var indexOfFirstSubstringOfCurrentListItem = index;

                // Searches for the second tab from position 1; "\t1.\tText" finds it at 3, so the
                // marker is already complete in one run and nothing is merged.
                didFindCompleteListItemInOneSubstring = text.IndexOf(listItemSuffix, listItemSuffixLength, StringComparison.Ordinal) > 0;

                if (Log.IsTraceEnabled) { Log.Trace("{DidFindTrailingListSeparatorName} (in same substring): {DidFindTrailingListSeparator}", "didFindTrailingListSeparator", didFindCompleteListItemInOneSubstring); }

                if (didFindCompleteListItemInOneSubstring)
                {
                    index++;
                    continue;
                }

                var substringsCurrentListItem = new List<AttributedSubstring> { substring };

                var indexOfList = -1;
                var didFindTrailingListSeparator = false;
                // Collects the following runs up to and including the first one with a tab,
                // stopping at the end of the list.
                while (!didFindTrailingListSeparator && index < substrings.Count - 1)
                {
                    index++;

                    substring = substrings[index];
                    
                    text = substring.PlainText;

                    if (Log.IsTraceEnabled) { Log.Trace("{CurrentTextName} ({I}): '{CurrentText}'", "currentText", index, text); }

                    indexOfList = text.IndexOf(listItemSuffix, StringComparison.Ordinal);
                    didFindTrailingListSeparator = indexOfList >= 0;

                    if (Log.IsTraceEnabled) { Log.Trace("{DidFindTrailingListSeparatorName}: {DidFindTrailingListSeparator}", nameof(didFindTrailingListSeparator), didFindTrailingListSeparator); }

                    substringsCurrentListItem.Add(substring);
                }

                didFindCompleteListItemInOneSubstring = didFindTrailingListSeparator;

                if (!didFindTrailingListSeparator)
                {
                    // With no trailing tab before the list ends, the runs collected so far stay
                    // separate.
                    System.Diagnostics.Trace.Assert(didFindTrailingListSeparator, "Expected trailing list separator when examining last list paragraph.");
                    index++;
                    continue;
                }

                var subIndexOfList = indexOfList + listItemSuffixLength;
                var textAfterListSeparator = text.Substring(subIndexOfList);

                if (Log.IsTraceEnabled) { Log.Trace("{TextAfterListSeparatorName}: '{TextAfterListSeparator}'", nameof(textAfterListSeparator), textAfterListSeparator); }

                // Content after the trailing tab moves into a clone with the same attributes,
                // inserted after this run, so this run ends exactly at the tab.
                if (!string.IsNullOrEmpty(textAfterListSeparator))
                {
                    // Separate list separator marker and the rest of the content
                    substring.PlainText = text.Substring(0, subIndexOfList);

                    var substringAfterListSeparator = substring.Clone();
                    substringAfterListSeparator.PlainText = textAfterListSeparator;

                    if (Log.IsTraceEnabled) { Log.Trace("{SubstringAfterListSeparatorName}: '{SubstringAfterListSeparator}'", nameof(substringAfterListSeparator), substringAfterListSeparator); }

                    index++;

                    substrings.Insert(index, substringAfterListSeparator);
                }

                // If the first run is only the leading tab, the second run collects the merged
                // text; this gives the marker the attributes of its own run instead of the tab's.
                var substringBeforeListSeparatorIndex =
                    substringsCurrentListItem[0].PlainText.Length <= listItemSuffixLength ? 1 : 0;
                // Runs before the receiver are prepended and removed from before it; runs after it
                // are appended and removed from after it. Each removal lowers the index, so the
                // index ends on the last remaining piece. For "\t", "1", ".\tText", this gives
                // "\t1.\t" and "Text".
                var substringBeforeListSeparator = substringsCurrentListItem[substringBeforeListSeparatorIndex];

                var firstSubstringIndex = indexOfFirstSubstringOfCurrentListItem + substringBeforeListSeparatorIndex;
                for (var j = 0; j < substringsCurrentListItem.Count; j++)
                {
                    if (j == substringBeforeListSeparatorIndex)
                        continue;

                    var substringToJoin = substringsCurrentListItem[j];
                    if (j < substringBeforeListSeparatorIndex)
                    {
                        substringBeforeListSeparator.PlainText = substringToJoin.PlainText + substringBeforeListSeparator.PlainText;
                        // Remove substring
                        substrings.RemoveAt(firstSubstringIndex - 1);
                        firstSubstringIndex--;
                        index--;
                    }
                    else
                    {
                        substringBeforeListSeparator.PlainText += substringToJoin.PlainText;
                        // Remove substring
                        substrings.RemoveAt(firstSubstringIndex + 1);
                        index--;
                    }

                    if (Log.IsTraceEnabled) { Log.Trace("{SubstringWithMarkerName} ({SubstringToJoinIndex}): '{SubstringWithMarker}'", "substringWithMarker", j, substringBeforeListSeparator); }
                }

                // The text still holds the last collected run before it was split, so a paragraph
                // ending inside it resets the flags here.
                if (text.EndsWith("\n"))
                {
                    // It doesn't matter if we where in the middle of something, we're treating this as the end of list item anyway.
                    isInsideNewListItem = false;
                    didFindCompleteListItemInOneSubstring = false;
                }

                index++;
            }
        }

        /// <summary>
        /// The length in UTF-16 code units, counting each image as one unit.
        /// </summary>
        public static int Length(this AttributedString attributedString)
        {
            var length = 0;
            foreach (var attributedSubstring in attributedString.Substrings)
            {
                length += attributedSubstring.Image != null ? 1 : attributedSubstring.PlainText.Length;
            }

            return length;
        }
    }
}
