/*
 * Converts document-model values to and from XML attribute text. XmlWriter extensions handle
 * saving and XmlElement extensions handle loading, with XPath helpers for finding elements. Every
 * typed WriteAttribute overload turns its value into a string and passes it to the string
 * overload, so all attributes are written through one WriteAttributeString call. Enum values
 * become fixed lowercase keywords, and the matching To... reader maps the same keywords back;
 * unrecognized or absent text usually falls back to a default member instead of failing. Numbers
 * go through XmlConvert, so their text does not depend on culture on either side.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Internal
{
    /// <summary>
    /// Internal and static, so these methods are reachable as extensions only from inside this
    /// assembly.
    /// </summary>
    internal static class XmlDocumentExtensions
    {
        const string Colon = ":";

        /// <summary>
        /// Writes an integer in culture-invariant form, e.g. -1200 becomes "-1200" on any machine.
        /// ToId, ToInt32 and ToTwip parse this form back with XmlConvert.ToInt32.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, int value)
        {
            var text = XmlConvert.ToString(value);
            WriteAttribute(self, name, text);
        }

        public static void WriteAttribute(this XmlWriter self, string name, double value)
        {
            var text = XmlConvert.ToString(value);
            WriteAttribute(self, name, text);
        }

        /// <summary>
        /// Every other WriteAttribute overload ends here. The writer must be positioned inside a
        /// start tag, so callers write attributes right after WriteStartElement and before any
        /// child content.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, string value)
        {
            self.WriteAttributeString(name, value);
        }

        /// <summary>
        /// Writes the raw Value of the twip. ToTwip parses the attribute with XmlConvert.ToInt32,
        /// so a saved value loads back only if its text is a whole number.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, Twip value)
        {
            WriteAttribute(self, name, value.Value);
        }

        /// <summary>
        /// RightToLeft gives "rtl" and every other value, including unlisted ones, gives "ltr".
        /// ToDirection mirrors this by treating anything other than "rtl" as LeftToRight.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, Direction value)
        {
            switch (value)
            {
                case Direction.RightToLeft: WriteAttribute(self, name, "rtl"); break;

                case Direction.LeftToRight:
                default: WriteAttribute(self, name, "ltr"); break;
            }
        }

        /// <summary>
        /// Stores only the Lines count. ToLineSpacing rebuilds the value from it with
        /// LineSpacing.FromLines.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, LineSpacing value)
        {
            WriteAttribute(self, name, value.Lines);
        }

        /// <summary>
        /// Center, Right and Justify get their own keywords. Left and any unlisted value become
        /// "left", which is also what ToParagraphAlignment returns for unmatched text.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, ParagraphAlignment value)
        {
            switch (value)
            {
                case ParagraphAlignment.Center: WriteAttribute(self, name, "center"); break;
                case ParagraphAlignment.Right: WriteAttribute(self, name, "right"); break;
                case ParagraphAlignment.Justify: WriteAttribute(self, name, "justify"); break;

                case ParagraphAlignment.Left:
                default: WriteAttribute(self, name, "left"); break;
            }
        }

        /// <summary>
        /// These keywords must match ToSemanticIntent string for string. An enum value that has no
        /// case here is written as "unknown" and therefore loads back as Unknown.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, SemanticIntent value)
        {
            switch (value)
            {
                case SemanticIntent.Unknown: WriteAttribute(self, name, "unknown"); break;
                case SemanticIntent.BodyText: WriteAttribute(self, name, "body-text"); break;
                case SemanticIntent.Title: WriteAttribute(self, name, "title"); break;
                case SemanticIntent.Subtitle: WriteAttribute(self, name, "subtitle"); break;
                case SemanticIntent.Heading1: WriteAttribute(self, name, "heading1"); break;
                case SemanticIntent.Heading2: WriteAttribute(self, name, "heading2"); break;
                case SemanticIntent.Heading3: WriteAttribute(self, name, "heading3"); break;
                case SemanticIntent.Heading4: WriteAttribute(self, name, "heading4"); break;
                case SemanticIntent.Heading5: WriteAttribute(self, name, "heading5"); break;
                case SemanticIntent.Heading6: WriteAttribute(self, name, "heading6"); break;
                case SemanticIntent.Emphasis: WriteAttribute(self, name, "emphasis"); break;
                case SemanticIntent.Quote: WriteAttribute(self, name, "quote"); break;
                case SemanticIntent.Caption: WriteAttribute(self, name, "caption"); break;
                case SemanticIntent.TableOfContents: WriteAttribute(self, name, "table-of-contents"); break;
                default: WriteAttribute(self, name, "unknown"); break;
            }
        }

        /// <summary>
        /// A null sequence is treated as empty and yields an empty attribute. Each value is
        /// formatted with XmlConvert and joined with a separator built from ", ". ToTwipList splits
        /// on commas and trims spaces, so a separator of that form reads back cleanly.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, IEnumerable<Twip> value)
        {
            var text = string.Join(StringExtensions.NlsNeutral(", "), (value ?? new Twip[0]).Select(twip => XmlConvert.ToString(twip.Value)));
            WriteAttribute(self, name, text);
        }

        /// <summary>
        /// FontFamily supplies its own text form, and ToFontFamily reverses it with
        /// FontFamily.FromPersistString.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, FontFamily value)
        {
            var text = value.ToPersistString();
            WriteAttribute(self, name, text);
        }

        /// <summary>
        /// The size is stored in points and read back by ToFontSize through FontSize.FromPoints.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, FontSize value)
        {
            WriteAttribute(self, name, value.Points);
        }

        /// <summary>
        /// BoldItalic has its own keyword rather than a combination of two. Normal and unlisted
        /// values write "normal".
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, FontStyle value)
        {
            switch (value)
            {
                case FontStyle.Italic: WriteAttribute(self, name, "italic"); break;

                case FontStyle.Bold: WriteAttribute(self, name, "bold"); break;

                case FontStyle.BoldItalic: WriteAttribute(self, name, "bold-italic"); break;

                case FontStyle.Normal:
                default: WriteAttribute(self, name, "normal"); break;
            }
        }

        /// <summary>
        /// Only Single is distinguished; every other value is saved as "none", which ToUnderline
        /// reads as None.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, Underline value)
        {
            switch (value)
            {
                case Underline.Single: WriteAttribute(self, name, "single"); break;

                case Underline.None:
                default: WriteAttribute(self, name, "none"); break;
            }
        }

        /// <summary>
        /// The keywords are the short forms "super" and "sub", which ToScript expects. Normal and
        /// unlisted values write "normal".
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, Script value)
        {
            switch (value)
            {
                case Script.Superscript: WriteAttribute(self, name, "super"); break;

                case Script.Subscript: WriteAttribute(self, name, "sub"); break;

                case Script.Normal:
                default: WriteAttribute(self, name, "normal"); break;
            }
        }

        /// <summary>
        /// Uses the same two-keyword scheme as Underline and is read back by ToStrikeTrough.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, StrikeTrough value)
        {
            switch (value)
            {
                case StrikeTrough.Single: WriteAttribute(self, name, "single"); break;

                case StrikeTrough.None:
                default: WriteAttribute(self, name, "none"); break;
            }
        }

        /// <summary>
        /// The colour is saved as its ArgbHex text and parsed back by Color.FromHex in ToColor.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, Color value)
        {
            WriteAttribute(self, name, value.ArgbHex);
        }

        /// <summary>
        /// Left and unlisted values write "left". This type has no "justify" keyword, unlike
        /// ParagraphAlignment.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, HorizontalAlignment value)
        {
            switch (value)
            {
                case HorizontalAlignment.Center: WriteAttribute(self, name, "center"); break;
                case HorizontalAlignment.Right: WriteAttribute(self, name, "right"); break;

                case HorizontalAlignment.Left:
                default: WriteAttribute(self, name, "left"); break;
            }
        }

        /// <summary>
        /// Unlike the attribute writers, this opens a child element named by the caller and puts
        /// width, style and color on it. ToBorder reads those three attribute names from whatever
        /// element it is given, so it must be handed this child element and not its parent.
        /// </summary>
        public static void WriteBorder(this XmlWriter self, string name, Border value)
        {
            self.WriteStartElement(name);
            WriteAttribute(self, "width", value.Width);
            WriteAttribute(self, "style", value.Style);
            WriteAttribute(self, "color", value.Color);
            self.WriteEndElement();
        }

        /// <summary>
        /// Solid is the only visible style; None and unlisted values become "none".
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, BorderStyle value)
        {
            switch (value)
            {
                case BorderStyle.Solid: WriteAttribute(self, name, "solid"); break;

                case BorderStyle.None:
                default: WriteAttribute(self, name, "none"); break;
            }
        }

        /// <summary>
        /// Top and unlisted values write "top", which matches the fallback in ToVerticalAlignment.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, VerticalAlignment value)
        {
            switch (value)
            {
                case VerticalAlignment.Center: WriteAttribute(self, name, "center"); break;
                case VerticalAlignment.Bottom: WriteAttribute(self, name, "bottom"); break;

                case VerticalAlignment.Top:
                default: WriteAttribute(self, name, "top"); break;
            }
        }

        /// <summary>
        /// Dispatches on the runtime type. The explicit casts make overload resolution choose the
        /// specific overload; passing item as a ListItem would select this method again and recurse
        /// without end. Any other ListItem subclass throws NotImplementedException.
        /// </summary>
        public static void WriteListItem(
            this XmlWriter self,
            ListItem item,
            int runId, int styleId,
            string lang,
            bool isRtl)
        {
            if (item is UnorderedListItem) self.WriteListItem((UnorderedListItem)item, runId, styleId, lang, isRtl);
            else if (item is OrderedListItem) self.WriteListItem((OrderedListItem)item, runId, styleId, lang, isRtl);
            else throw new System.NotImplementedException();
        }

        /// <summary>
        /// Writes one UnorderedListItem element with no children. Its direction uses the same
        /// "rtl"/"ltr" keywords as the Direction overload, so ToDirection can read it.
        /// </summary>
        public static void WriteListItem(
            this XmlWriter self,
            UnorderedListItem item,
            int runId, int styleId,
            string lang,
            bool isRtl)
        {
            self.WriteStartElement("UnorderedListItem");
            self.WriteAttribute("id", runId);
            self.WriteAttribute("style", styleId);
            // ToIetfTag turns null into "und" and empty into "zxx", so the two stay
            // distinguishable in the file; ToLanguage reverses this on load.
            self.WriteAttribute("lang", lang.ToIetfTag());
            self.WriteAttribute("direction", isRtl ? "rtl" : "ltr");
            self.WriteAttribute("text", item.Text);
            self.WriteEndElement();
        }

        public static void WriteListItem(
            this XmlWriter self,
            OrderedListItem item,
            int runId, int styleId,
            string lang,
            bool isRtl)
        {
            // Writes the same id, style, lang and direction attributes as the unordered form,
            // followed by the numbering details. listStyle uses the OrderedListStyle keywords,
            // while value and suffix go through whichever overloads match their types.
            self.WriteStartElement("OrderedListItem");
            self.WriteAttribute("id", runId);
            self.WriteAttribute("style", styleId);
            self.WriteAttribute("lang", lang.ToIetfTag());
            self.WriteAttribute("direction", isRtl ? "rtl" : "ltr");
            self.WriteAttribute("listStyle", item.Style);
            self.WriteAttribute("value", item.Value);
            self.WriteAttribute("suffix", item.Suffix);
            self.WriteEndElement();
        }

        /// <summary>
        /// Number and unlisted values write "number". These keywords must stay in step with
        /// ToOrderedListStyle.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, OrderedListStyle value)
        {
            switch (value)
            {
                case OrderedListStyle.NumberWithLeadingZero: WriteAttribute(self, name, "number-leading-zero"); break;
                case OrderedListStyle.LowerAlpha: WriteAttribute(self, name, "lower-alpha"); break;
                case OrderedListStyle.UpperAlpha: WriteAttribute(self, name, "upper-alpha"); break;
                case OrderedListStyle.LowerRoman: WriteAttribute(self, name, "lower-roman"); break;
                case OrderedListStyle.UpperRoman: WriteAttribute(self, name, "upper-roman"); break;

                case OrderedListStyle.Number:
                default: WriteAttribute(self, name, "number"); break;
            }
        }

        /// <summary>
        /// Only Jpeg and Png have keywords; for any other value no attribute is written.
        /// ToImageType throws when it finds neither keyword.
        /// </summary>
        public static void WriteAttribute(this XmlWriter self, string name, ImageType value)
        {
            switch (value)
            {
                case ImageType.Jpeg: WriteAttribute(self, name, "jpeg"); break;
                case ImageType.Png: WriteAttribute(self, name, "png"); break;
            }
        }

        /// <summary>
        /// Each argument gets the "a:" prefix before being formatted into the {0}, {1}...
        /// placeholders, e.g. xpath "{0}/{1}" with "Table" and "Row" becomes "a:Table/a:Row". nsmgr
        /// must map the prefix "a" to the document's namespace, or the query cannot resolve.
        /// Because string.Format is used, literal braces in xpath must be doubled, and a
        /// placeholder index beyond the argument count throws FormatException.
        /// </summary>
        public static XmlNode SelectSingleNode(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
        {
            args = args.Select(arg => "a:" + arg).ToArray();
            xpath = string.Format(xpath, args);
            return self.SelectSingleNode(xpath, nsmgr);
        }

        /// <summary>
        /// When the argument count matches, C# prefers this one-argument form and the two- and
        /// three-argument forms over the params overload.
        /// </summary>
        public static XmlNode SelectSingleNode(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1)
        {
            arg1 = "a:" + arg1;
            xpath = string.Format(xpath, arg1);
            return self.SelectSingleNode(xpath, nsmgr);
        }

        public static XmlNode SelectSingleNode(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            xpath = string.Format(xpath, arg1, arg2);
            return self.SelectSingleNode(xpath, nsmgr);
        }

        public static XmlNode SelectSingleNode(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            arg3 = "a:" + arg3;
            xpath = string.Format(xpath, arg1, arg2, arg3);
            return self.SelectSingleNode(xpath, nsmgr);
        }

        /// <summary>
        /// Returns null when nothing matches, and also when the first match is not an element, such
        /// as an attribute or text node, because of the as cast.
        /// </summary>
        public static XmlElement SelectSingleElement(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
        {
            args = args.Select(arg => "a:" + arg).ToArray();
            xpath = string.Format(xpath, args);
            return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
        }

        public static XmlElement SelectSingleElement(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1)
        {
            arg1 = "a:" + arg1;
            xpath = string.Format(xpath, arg1);
            return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
        }

        public static XmlElement SelectSingleElement(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            xpath = string.Format(xpath, arg1, arg2);
            return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
        }

        public static XmlElement SelectSingleElement(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            arg3 = "a:" + arg3;
            xpath = string.Format(xpath, arg1, arg2, arg3);
            return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
        }

        /// <summary>
        /// Returns every match of the prefixed query, whether or not it is an element;
        /// SelectElements keeps only the elements.
        /// </summary>
        public static XmlNodeList SelectNodes(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
        {
            args = args.Select(arg => "a:" + arg).ToArray();
            xpath = string.Format(xpath, args);
            return self.SelectNodes(xpath, nsmgr);
        }

        public static XmlNodeList SelectNodes(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1)
        {
            arg1 = "a:" + arg1;
            xpath = string.Format(xpath, arg1);
            return self.SelectNodes(xpath, nsmgr);
        }

        public static XmlNodeList SelectNodes(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            xpath = string.Format(xpath, arg1, arg2);
            return self.SelectNodes(xpath, nsmgr);
        }

        public static XmlNodeList SelectNodes(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            arg3 = "a:" + arg3;
            xpath = string.Format(xpath, arg1, arg2, arg3);
            return self.SelectNodes(xpath, nsmgr);
        }

        /// <summary>
        /// OfType drops non-element nodes, so a query that matches only attributes yields an empty
        /// sequence rather than an error.
        /// </summary>
        public static IEnumerable<XmlElement> SelectElements(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
        {
            args = args.Select(arg => "a:" + arg).ToArray();
            xpath = string.Format(xpath, args);
            return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
        }

        public static IEnumerable<XmlElement> SelectElements(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1)
        {
            arg1 = "a:" + arg1;
            xpath = string.Format(xpath, arg1);
            return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
        }

        public static IEnumerable<XmlElement> SelectElements(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            xpath = string.Format(xpath, arg1, arg2);
            return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
        }

        public static IEnumerable<XmlElement> SelectElements(this XmlElement self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
        {
            arg1 = "a:" + arg1;
            arg2 = "a:" + arg2;
            arg3 = "a:" + arg3;
            xpath = string.Format(xpath, arg1, arg2, arg3);
            return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
        }

        /// <summary>
        /// GetAttribute returns an empty string when the attribute is absent, and
        /// XmlConvert.ToInt32 throws FormatException on it, so this attribute is required.
        /// </summary>
        public static Twip ToTwip(this XmlElement self, string attributeName)
        {
            var twip = XmlConvert.ToInt32(self.GetAttribute(attributeName));
            return new Twip(twip);
        }

        /// <summary>
        /// Defaults to "id", the same name WriteListItem uses for the run id. Missing or
        /// non-numeric text throws, as in ToTwip.
        /// </summary>
        public static int ToId(this XmlElement self, string attributeName = "id")
        {
            return XmlConvert.ToInt32(self.GetAttribute(attributeName));
        }

        /// <summary>
        /// Never fails: absent or unrecognized text yields Left.
        /// </summary>
        public static ParagraphAlignment ToParagraphAlignment(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "center") return ParagraphAlignment.Center;
            if (value == "right") return ParagraphAlignment.Right;
            if (value == "justify") return ParagraphAlignment.Justify;
            return ParagraphAlignment.Left;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so "RTL" or an absent attribute reads as
        /// LeftToRight.
        /// </summary>
        public static Direction ToDirection(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "rtl") return Direction.RightToLeft;
            return Direction.LeftToRight;
        }

        /// <summary>
        /// Exact, case-sensitive comparisons; an absent attribute gives an empty string and
        /// therefore Unknown.
        /// </summary>
        public static SemanticIntent ToSemanticIntent(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "unknown") return SemanticIntent.Unknown;
            if (value == "body-text") return SemanticIntent.BodyText;
            if (value == "title") return SemanticIntent.Title;
            if (value == "subtitle") return SemanticIntent.Subtitle;
            if (value == "heading1") return SemanticIntent.Heading1;
            if (value == "heading2") return SemanticIntent.Heading2;
            if (value == "heading3") return SemanticIntent.Heading3;
            if (value == "heading4") return SemanticIntent.Heading4;
            if (value == "heading5") return SemanticIntent.Heading5;
            if (value == "heading6") return SemanticIntent.Heading6;
            if (value == "emphasis") return SemanticIntent.Emphasis;
            if (value == "quote") return SemanticIntent.Quote;
            if (value == "caption") return SemanticIntent.Caption;
            if (value == "table-of-contents") return SemanticIntent.TableOfContents;
            return SemanticIntent.Unknown;
        }

        /// <summary>
        /// Parsed as a culture-invariant double, so the attribute must be present and numeric, e.g.
        /// "1.15" gives LineSpacing.FromLines(1.15).
        /// </summary>
        public static LineSpacing ToLineSpacing(this XmlElement self, string attributeName)
        {
            var value = XmlConvert.ToDouble(self.GetAttribute(attributeName));
            return LineSpacing.FromLines(value);
        }

        /// <summary>
        /// Splits on commas, trims each piece and drops empty pieces before parsing. So "720,
        /// ,1440" gives [720, 1440], and an absent or empty attribute gives an empty list. Any
        /// piece that is not an integer throws FormatException.
        /// </summary>
        public static IReadOnlyList<int> ToInt32List(this XmlElement self, string attributeName)
        {
            var text = self.GetAttribute(attributeName);
            return text
                .Split(',')
                .Select(e => e.Trim())
                .Where(e => e.Length > 0)
                .Select(e => XmlConvert.ToInt32(e))
                .ToArray();
        }

        /// <summary>
        /// Builds on ToInt32List, so it reads the comma-separated form written by the
        /// IEnumerable&lt;Twip&gt; overload and wraps each integer in a Twip.
        /// </summary>
        public static IReadOnlyList<Twip> ToTwipList(this XmlElement self, string attributeName)
        {
            return self
                .ToInt32List(attributeName)
                .Select(v => new Twip(v))
                .ToArray();
        }

        /// <summary>
        /// Passes the raw text, which is empty when the attribute is absent, to
        /// FontFamily.FromPersistString.
        /// </summary>
        public static FontFamily ToFontFamily(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            return FontFamily.FromPersistString(value);
        }

        /// <summary>
        /// Like ToLineSpacing, this requires numeric text, e.g. "10.5" gives
        /// FontSize.FromPoints(10.5).
        /// </summary>
        public static FontSize ToFontSize(this XmlElement self, string attributeName)
        {
            var value = XmlConvert.ToDouble(self.GetAttribute(attributeName));
            return FontSize.FromPoints(value);
        }

        /// <summary>
        /// Unrecognized or absent text gives Normal.
        /// </summary>
        public static FontStyle ToFontStyle(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "bold") return FontStyle.Bold;
            if (value == "bold-italic") return FontStyle.BoldItalic;
            if (value == "italic") return FontStyle.Italic;
            return FontStyle.Normal;
        }

        public static Underline ToUnderline(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "single") return Underline.Single;
            return Underline.None;
        }

        /// <summary>
        /// Expects the short keywords, so "superscript" reads as Normal.
        /// </summary>
        public static Script ToScript(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "super") return Script.Superscript;
            if (value == "sub") return Script.Subscript;
            return Script.Normal;
        }

        public static StrikeTrough ToStrikeTrough(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "single") return StrikeTrough.Single;
            return StrikeTrough.None;
        }

        /// <summary>
        /// Passes the raw text, which is empty when the attribute is absent, to Color.FromHex.
        /// </summary>
        public static Color ToColor(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            return Color.FromHex(value);
        }

        public static HorizontalAlignment ToHorizontalAlignment(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "center") return HorizontalAlignment.Center;
            if (value == "right") return HorizontalAlignment.Right;
            return HorizontalAlignment.Left;
        }

        public static VerticalAlignment ToVerticalAlignment(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "center") return VerticalAlignment.Center;
            if (value == "bottom") return VerticalAlignment.Bottom;
            return VerticalAlignment.Top;
        }

        /// <summary>
        /// Reads from the border element itself. Width is required because ToTwip throws on missing
        /// text, while an unmatched style becomes None.
        /// </summary>
        public static Border ToBorder(this XmlElement self)
        {
            return new Border(
                self.ToTwip("width"),
                self.ToBorderStyle("style"),
                self.ToColor("color"));
        }

        public static BorderStyle ToBorderStyle(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "solid") return BorderStyle.Solid;
            return BorderStyle.None;
        }

        /// <summary>
        /// Encodes a language for storage. null becomes "und" (undetermined) and empty becomes
        /// "zxx" (no linguistic content), both reserved ISO 639 codes; any other string passes
        /// through unchanged, e.g. "en-US" stays "en-US".
        /// </summary>
        public static string ToIetfTag(this string self) => self == null ? "und" : self.Length == 0 ? "zxx" : self;

        /// <summary>
        /// Inverse of ToIetfTag: "und" gives null and "zxx" gives an empty string, so both
        /// round-trip. A language actually stored as "und" also comes back as null.
        /// </summary>
        public static string ToLanguage(this string self) => self == "und" ? null : self == "zxx" ? string.Empty : self;

        /// <summary>
        /// Unlike the other readers, this has no fallback: anything other than "jpeg" or "png",
        /// including an absent attribute, throws NotImplementedException.
        /// </summary>
        public static ImageType ToImageType(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "jpeg") return ImageType.Jpeg;
            if (value == "png") return ImageType.Png;

            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Unmatched or absent text gives Number.
        /// </summary>
        public static OrderedListStyle ToOrderedListStyle(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            if (value == "number-leading-zero") return OrderedListStyle.NumberWithLeadingZero;
            if (value == "lower-alpha") return OrderedListStyle.LowerAlpha;
            if (value == "upper-alpha") return OrderedListStyle.UpperAlpha;
            if (value == "lower-roman") return OrderedListStyle.LowerRoman;
            if (value == "upper-roman") return OrderedListStyle.UpperRoman;
            return OrderedListStyle.Number;
        }

        /// <summary>
        /// Parses the same way as ToId but requires the attribute name; missing or non-numeric text
        /// throws FormatException.
        /// </summary>
        public static int ToInt32(this XmlElement self, string attributeName)
        {
            var value = self.GetAttribute(attributeName);
            return XmlConvert.ToInt32(value);
        }
    }
}
