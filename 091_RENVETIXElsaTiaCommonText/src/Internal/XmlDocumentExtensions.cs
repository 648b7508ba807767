/*
 * Converts a text document model to XML attributes and elements, and reads it back. Each
 * WriteAttribute overload turns one model value into a string token and passes it to the string
 * overload, which alone calls WriteAttributeString; numbers go through XmlConvert, so the output
 * does not depend on the thread culture. The To* readers on XmlElement reverse those tokens
 * through GetAttribute, so the writer's and reader's token sets must change together. The Select*
 * helpers put "a:" in front of every name they format into an XPath, so callers need a namespace
 * manager that binds that prefix. ToIetfTag and ToLanguage carry null and empty language strings
 * through the XML as tags and back.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;








namespace RENVETIX.ElsaTia.Common.Text.Internal
{
	internal static class XmlDocumentExtensions
	{
		#region Characters -------------------------------------------------------------------
		private const string Colon = ":";
		#endregion

		#region Methods ----------------------------------------------------------------------
		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static void WriteAttribute(this XmlWriter self, string name, int value)
		{
			// XmlConvert formats with invariant rules, so 1234 is always written as "1234", and
			// XmlConvert.ToInt32 in the readers parses it back.
			var attributeValue = XmlConvert.ToString(value);
			WriteAttribute(self, name, attributeValue);
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static void WriteAttribute(this XmlWriter self, string name, double value)
		{
			var attributeValue = XmlConvert.ToString(value);
			WriteAttribute(self, name, attributeValue);
		}

		public static void WriteAttribute(this XmlWriter self, string name, string value)
		{
			// Every other WriteAttribute overload ends here, so this is the one place where a
			// value reaches the writer.
			self.WriteAttributeString(name, value);
		}

		public static void WriteAttribute(this XmlWriter self, string name, Twip value)
		{
			// Writes the raw twip count; ToTwip reads it back with XmlConvert.ToInt32, so the
			// written text has to be an integer for the round trip to work.
			WriteAttribute(self, name, value.Value);
		}

		public static void WriteAttribute(this XmlWriter self, string name, Direction value)
		{
			// Anything other than RightToLeft, including an undefined enum value, is written as
			// "ltr", which ToDirection also uses as its fallback.
			switch (value)
			{
				case Direction.RightToLeft:
					WriteAttribute(self, name, "rtl");
					break;

				case Direction.LeftToRight:
				default:
					WriteAttribute(self, name, "ltr");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, LineSpacing value)
		{
			// Stores the spacing as a number of lines; ToLineSpacing rebuilds it with
			// LineSpacing.FromLines from the parsed double.
			WriteAttribute(self, name, value.Lines);
		}

		public static void WriteAttribute(this XmlWriter self, string name, ParagraphAlignment value)
		{
			// Left is both an explicit case and the fallback, so an out-of-range value is written
			// as "left"; ToParagraphAlignment reads the same four tokens.
			switch (value)
			{
				case ParagraphAlignment.Center:
					WriteAttribute(self, name, "center");
					break;

				case ParagraphAlignment.Right:
					WriteAttribute(self, name, "right");
					break;

				case ParagraphAlignment.Justify:
					WriteAttribute(self, name, "justify");
					break;

				case ParagraphAlignment.Left:
				default:
					WriteAttribute(self, name, "left");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, SemanticIntent value)
		{
			// These tokens mirror ToSemanticIntent one for one; a value without a case is written
			// as "unknown", which reads back as Unknown.
			switch (value)
			{
				case SemanticIntent.Unknown:
					WriteAttribute(self, name, "unknown");
					break;

				case SemanticIntent.BodyText:
					WriteAttribute(self, name, "body-text");
					break;

				case SemanticIntent.Title:
					WriteAttribute(self, name, "title");
					break;

				case SemanticIntent.Subtitle:
					WriteAttribute(self, name, "subtitle");
					break;

				case SemanticIntent.Heading1:
					WriteAttribute(self, name, "heading1");
					break;

				case SemanticIntent.Heading2:
					WriteAttribute(self, name, "heading2");
					break;

				case SemanticIntent.Heading3:
					WriteAttribute(self, name, "heading3");
					break;

				case SemanticIntent.Heading4:
					WriteAttribute(self, name, "heading4");
					break;

				case SemanticIntent.Heading5:
					WriteAttribute(self, name, "heading5");
					break;

				case SemanticIntent.Heading6:
					WriteAttribute(self, name, "heading6");
					break;

				case SemanticIntent.Emphasis:
					WriteAttribute(self, name, "emphasis");
					break;

				case SemanticIntent.Quote:
					WriteAttribute(self, name, "quote");
					break;

				case SemanticIntent.Caption:
					WriteAttribute(self, name, "caption");
					break;

				case SemanticIntent.TableOfContents:
					WriteAttribute(self, name, "table-of-contents");
					break;

				default:
					WriteAttribute(self, name, "unknown");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, IEnumerable<Twip> value)
		{
			// A null sequence counts as empty and gives an empty attribute. Otherwise the values
			// are joined with a comma and a space: twips 720 and 1440 become "720, 1440", which
			// ToTwipList splits on commas and trims back into the same list.
			var attributeValue = string.Join(StringExtensions.NlsNeutral(", "), (value ?? []).Select(twip => XmlConvert.ToString(twip.Value)));
			WriteAttribute(self, name, attributeValue);
		}

		public static void WriteAttribute(this XmlWriter self, string name, FontFamily value)
		{
			// FontFamily supplies its own persisted string, which ToFontFamily hands back to
			// FontFamily.FromPersistString.
			var attributeValue = value.ToPersistString();
			WriteAttribute(self, name, attributeValue);
		}

		public static void WriteAttribute(this XmlWriter self, string name, FontSize value)
		{
			// Only the point size is stored; ToFontSize rebuilds the value with
			// FontSize.FromPoints.
			WriteAttribute(self, name, value.Points);
		}

		public static void WriteAttribute(this XmlWriter self, string name, FontStyle value)
		{
			// Each token must match a case in ToFontStyle; Normal and any unlisted value both
			// become "normal".
			switch (value)
			{
				case FontStyle.Italic:
					WriteAttribute(self, name, "italic");
					break;

				case FontStyle.Bold:
					WriteAttribute(self, name, "bold");
					break;

				case FontStyle.BoldItalic:
					WriteAttribute(self, name, "bold-italic");
					break;

				case FontStyle.Normal:
				default:
					WriteAttribute(self, name, "normal");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, Underline value)
		{
			// Only Single has its own token; every other value is written as "none", the same
			// fallback ToUnderline uses.
			switch (value)
			{
				case Underline.Single:
					WriteAttribute(self, name, "single");
					break;

				case Underline.None:
				default:
					WriteAttribute(self, name, "none");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, Script value)
		{
			// The short tokens "super" and "sub" are what ToScript matches; changing them on one
			// side only makes the reader fall back to Normal.
			switch (value)
			{
				case Script.Superscript:
					WriteAttribute(self, name, "super");
					break;

				case Script.Subscript:
					WriteAttribute(self, name, "sub");
					break;

				case Script.Normal:
				default:
					WriteAttribute(self, name, "normal");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, StrikeTrough value)
		{
			// Uses the same two-token scheme as Underline and is read back by ToStrikeTrough.
			switch (value)
			{
				case StrikeTrough.Single:
					WriteAttribute(self, name, "single");
					break;

				case StrikeTrough.None:
				default:
					WriteAttribute(self, name, "none");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, Color value)
		{
			// Colors are stored as the ARGB hex string and parsed back by Color.FromHex in
			// ToColor.
			WriteAttribute(self, name, value.ArgbHex);
		}

		public static void WriteAttribute(this XmlWriter self, string name, HorizontalAlignment value)
		{
			// Unlike ParagraphAlignment there is no justify token; anything other than Center or
			// Right is written as "left".
			switch (value)
			{
				case HorizontalAlignment.Center:
					WriteAttribute(self, name, "center");
					break;

				case HorizontalAlignment.Right:
					WriteAttribute(self, name, "right");
					break;

				case HorizontalAlignment.Left:
				default:
					WriteAttribute(self, name, "left");
					break;
			}
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static void WriteBorder(this XmlWriter self, string name, Border value)
		{
			// Starting a child element closes the parent's start tag, so the parent's attributes
			// must be written before this call. ToBorder reads width, style and color from this
			// element itself, so callers must pass it the border element, not its parent.
			self.WriteStartElement(name);

			WriteAttribute(self, "width", value.Width);
			WriteAttribute(self, "style", value.Style);
			WriteAttribute(self, "color", value.Color);

			self.WriteEndElement();
		}

		public static void WriteAttribute(this XmlWriter self, string name, BorderStyle value)
		{
			// Only Solid is distinct; None and unknown values become "none", which is also the
			// fallback of ToBorderStyle.
			switch (value)
			{
				case BorderStyle.Solid:
					WriteAttribute(self, name, "solid");
					break;

				case BorderStyle.None:
				default:
					WriteAttribute(self, name, "none");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, VerticalAlignment value)
		{
			// Top is the fallback both here and in ToVerticalAlignment, so an unknown value
			// round-trips as Top.
			switch (value)
			{
				case VerticalAlignment.Center:
					WriteAttribute(self, name, "center");
					break;

				case VerticalAlignment.Bottom:
					WriteAttribute(self, name, "bottom");
					break;

				case VerticalAlignment.Top:
				default:
					WriteAttribute(self, name, "top");
					break;
			}
		}

		public static void WriteListItem(this XmlWriter self, ListItem item, int runId, int styleId, string lang, bool isRtl)
		{
			// Each case variable has the derived static type, so these calls bind to the more
			// specific overloads below instead of back to this method. A ListItem of any other
			// type throws NotImplementedException.
			switch (item)
			{
				case UnorderedListItem unorderedListItem:
					WriteListItem(self, unorderedListItem, runId, styleId, lang, isRtl);
					break;

				case OrderedListItem orderedListItem:
					WriteListItem(self, orderedListItem, runId, styleId, lang, isRtl);
					break;

				default:
					throw new NotImplementedException();
			}
		}

		public static void WriteListItem(this XmlWriter self, UnorderedListItem item, int runId, int styleId, string lang, bool isRtl)
		{
			// The element name tells the reader which kind of item this is; id and style hold the
			// numbers supplied by the caller.
			self.WriteStartElement("UnorderedListItem");

			WriteAttribute(self, "id", runId);
			WriteAttribute(self, "style", styleId);
			// ToIetfTag keeps lang from being written as null or empty: null becomes "und" and an
			// empty string becomes "zxx", and ToLanguage turns both back.
			WriteAttribute(self, "lang", lang.ToIetfTag());
			WriteAttribute(self, "direction", isRtl ? "rtl" : "ltr");
			// Only the unordered variant stores text; the ordered variant stores its numbering
			// style, value and suffix instead.
			WriteAttribute(self, "text", item.Text);

			self.WriteEndElement();
		}

		public static void WriteListItem(this XmlWriter self, OrderedListItem item, int runId, int styleId, string lang, bool isRtl)
		{
			self.WriteStartElement("OrderedListItem");

			WriteAttribute(self, "id", runId);
			WriteAttribute(self, "style", styleId);
			WriteAttribute(self, "lang", lang.ToIetfTag());
			WriteAttribute(self, "direction", isRtl ? "rtl" : "ltr");
			// listStyle goes through the OrderedListStyle overload, so it uses the tokens that
			// ToOrderedListStyle matches.
			WriteAttribute(self, "listStyle", item.Style);
			WriteAttribute(self, "value", item.Value);
			WriteAttribute(self, "suffix", item.Suffix);

			self.WriteEndElement();
		}

		public static void WriteAttribute(this XmlWriter self, string name, OrderedListStyle value)
		{
			// Number is the fallback on both sides, so an unrecognised enum value or token becomes
			// plain numbering.
			switch (value)
			{
				case OrderedListStyle.NumberWithLeadingZero:
					WriteAttribute(self, name, "number-leading-zero");
					break;

				case OrderedListStyle.LowerAlpha:
					WriteAttribute(self, name, "lower-alpha");
					break;

				case OrderedListStyle.UpperAlpha:
					WriteAttribute(self, name, "upper-alpha");
					break;

				case OrderedListStyle.LowerRoman:
					WriteAttribute(self, name, "lower-roman");
					break;

				case OrderedListStyle.UpperRoman:
					WriteAttribute(self, name, "upper-roman");
					break;

				case OrderedListStyle.Number:
				default:
					WriteAttribute(self, name, "number");
					break;
			}
		}

		public static void WriteAttribute(this XmlWriter self, string name, ImageType value)
		{
			// These tokens must match ToImageType, which throws NotImplementedException for
			// anything other than "jpeg" or "png".
			switch (value)
			{
				case ImageType.Jpeg:
					WriteAttribute(self, name, "jpeg");
					break;

				case ImageType.Png:
					WriteAttribute(self, name, "png");
					break;
			}
		}

		// ReSharper disable MustUseReturnValue
		public static XmlNode SelectSingleNode(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
		{
			// Each argument gets "a:" in front and is substituted into the {n} placeholders. For
			// example, xpath "{0}/{1}" with "Body" and "Paragraph" becomes "a:Body/a:Paragraph".
			// nsmgr must bind the prefix "a" to the document's namespace. Because string.Format is
			// used, any literal braces in xpath must be doubled.
			args = args.Select(arg => "a:" + arg).ToArray();
			xpath = string.Format(xpath, args);
			return self.SelectSingleNode(xpath, nsmgr);
		}

		public static XmlNode SelectSingleNode(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1)
		{
			// The fixed-count overloads here and below add the same prefix as the params versions,
			// one named argument at a time.
			arg1 = "a:" + arg1;
			xpath = string.Format(xpath, arg1);
			return self.SelectSingleNode(xpath, nsmgr);
		}

		public static XmlNode SelectSingleNode(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			xpath = string.Format(xpath, arg1, arg2);
			return self.SelectSingleNode(xpath, nsmgr);
		}

		public static XmlNode SelectSingleNode(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			arg3 = "a:" + arg3;
			xpath = string.Format(xpath, arg1, arg2, arg3);
			return self.SelectSingleNode(xpath, nsmgr);
		}

		public static XmlElement SelectSingleElement(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
		{
			args = args.Select(arg => "a:" + arg).ToArray();
			xpath = string.Format(xpath, args);
			// The as cast returns null both when nothing matches and when the first match is not
			// an element, such as an attribute or text node.
			return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
		}

		public static XmlElement SelectSingleElement(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1)
		{
			arg1 = "a:" + arg1;
			xpath = string.Format(xpath, arg1);
			return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
		}

		public static XmlElement SelectSingleElement(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			xpath = string.Format(xpath, arg1, arg2);
			return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
		}

		public static XmlElement SelectSingleElement(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			arg3 = "a:" + arg3;
			xpath = string.Format(xpath, arg1, arg2, arg3);
			return self.SelectSingleNode(xpath, nsmgr) as XmlElement;
		}

		public static XmlNodeList SelectNodes(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
		{
			// Returns every match instead of the first; an XPath that matches nothing gives an
			// empty list, not null.
			args = args.Select(arg => "a:" + arg).ToArray();
			xpath = string.Format(xpath, args);
			return self.SelectNodes(xpath, nsmgr);
		}

		public static XmlNodeList SelectNodes(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1)
		{
			arg1 = "a:" + arg1;
			xpath = string.Format(xpath, arg1);
			return self.SelectNodes(xpath, nsmgr);
		}

		public static XmlNodeList SelectNodes(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			xpath = string.Format(xpath, arg1, arg2);
			return self.SelectNodes(xpath, nsmgr);
		}

		public static XmlNodeList SelectNodes(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			arg3 = "a:" + arg3;
			xpath = string.Format(xpath, arg1, arg2, arg3);
			return self.SelectNodes(xpath, nsmgr);
		}

		public static IEnumerable<XmlElement> SelectElements(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, params string[] args)
		{
			args = args.Select(arg => "a:" + arg).ToArray();
			xpath = string.Format(xpath, args);
			// OfType skips any matched node that is not an element and runs lazily, filtering each
			// time the sequence is enumerated.
			return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
		}

		[SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
		public static IEnumerable<XmlElement> SelectElements(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1)
		{
			arg1 = "a:" + arg1;
			xpath = string.Format(xpath, arg1);
			return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
		}

		[SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
		public static IEnumerable<XmlElement> SelectElements(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			xpath = string.Format(xpath, arg1, arg2);
			return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
		}

		public static IEnumerable<XmlElement> SelectElements(this XmlNode self, XmlNamespaceManager nsmgr, string xpath, string arg1, string arg2, string arg3)
		{
			arg1 = "a:" + arg1;
			arg2 = "a:" + arg2;
			arg3 = "a:" + arg3;
			xpath = string.Format(xpath, arg1, arg2, arg3);
			return self.SelectNodes(xpath, nsmgr).OfType<XmlElement>();
		}

		public static XmlElement FirstChildElement(this XmlNode self)
		{
			// Skips whitespace, comments and other non-element children; returns null when the
			// node has no child element.
			return self.ChildNodes.OfType<XmlElement>().FirstOrDefault();
		}
		// ReSharper restore MustUseReturnValue

		public static Twip ToTwip(this XmlElement self, string attributeName)
		{
			// GetAttribute returns an empty string for a missing attribute, so a missing or
			// non-integer value makes XmlConvert.ToInt32 throw FormatException instead of giving
			// zero.
			return new Twip(XmlConvert.ToInt32(self.GetAttribute(attributeName)));
		}

		public static int ToId(this XmlElement self, string attributeName = "id")
		{
			// Defaults to the "id" attribute written by WriteListItem; a missing value throws
			// FormatException here too.
			return XmlConvert.ToInt32(self.GetAttribute(attributeName));
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static ParagraphAlignment ToParagraphAlignment(this XmlElement self, string attributeName)
		{
			// Unknown or missing tokens fall back to Left, so reading an alignment never fails.
			switch (self.GetAttribute(attributeName))
			{
				case "center":
					return ParagraphAlignment.Center;

				case "right":
					return ParagraphAlignment.Right;

				case "justify":
					return ParagraphAlignment.Justify;

				case "left":
				default:
					return ParagraphAlignment.Left;
			}
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static Direction ToDirection(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "rtl":
					return Direction.RightToLeft;

				case "ltr":
				default:
					return Direction.LeftToRight;
			}
		}

		public static SemanticIntent ToSemanticIntent(this XmlElement self, string attributeName)
		{
			// Unrecognised or missing tokens read as Unknown, matching the writer's fallback.
			switch (self.GetAttribute(attributeName))
			{
				case "unknown":
					return SemanticIntent.Unknown;

				case "body-text":
					return SemanticIntent.BodyText;

				case "title":
					return SemanticIntent.Title;

				case "subtitle":
					return SemanticIntent.Subtitle;

				case "heading1":
					return SemanticIntent.Heading1;

				case "heading2":
					return SemanticIntent.Heading2;

				case "heading3":
					return SemanticIntent.Heading3;

				case "heading4":
					return SemanticIntent.Heading4;

				case "heading5":
					return SemanticIntent.Heading5;

				case "heading6":
					return SemanticIntent.Heading6;

				case "emphasis":
					return SemanticIntent.Emphasis;

				case "quote":
					return SemanticIntent.Quote;

				case "caption":
					return SemanticIntent.Caption;

				case "table-of-contents":
					return SemanticIntent.TableOfContents;

				default:
					return SemanticIntent.Unknown;
			}
		}

		public static LineSpacing ToLineSpacing(this XmlElement self, string attributeName)
		{
			return LineSpacing.FromLines(XmlConvert.ToDouble(self.GetAttribute(attributeName)));
		}

		public static IReadOnlyList<int> ToInt32List(this XmlElement self, string attributeName)
		{
			// Splits on commas and drops pieces that are blank after trimming. For example, "720,
			// 1440,," yields [720, 1440], and a missing attribute yields an empty list. Any piece
			// that is not an integer throws FormatException.
			return self
				.GetAttribute(attributeName)
				.Split(',')
				.Select(e => e.Trim())
				.Where(e => e.Length > 0)
				.Select(e => XmlConvert.ToInt32(e))
				.ToArray();
		}

		public static IReadOnlyList<Twip> ToTwipList(this XmlElement self, string attributeName)
		{
			// Reuses ToInt32List, so it accepts the comma-and-space form written by the
			// IEnumerable<Twip> overload as well as plain commas.
			return self
				.ToInt32List(attributeName)
				.Select(v => new Twip(v))
				.ToArray();
		}

		public static FontFamily ToFontFamily(this XmlElement self, string attributeName)
		{
			// Reverses the WriteAttribute FontFamily overload by handing the persisted string back
			// to FontFamily.
			return FontFamily.FromPersistString(self.GetAttribute(attributeName));
		}

		public static FontSize ToFontSize(this XmlElement self, string attributeName)
		{
			// Parsed as an invariant double and rebuilt with FontSize.FromPoints, the reverse of
			// the FontSize writer.
			return FontSize.FromPoints(XmlConvert.ToDouble(self.GetAttribute(attributeName)));
		}

		public static FontStyle ToFontStyle(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "bold":
					return FontStyle.Bold;

				case "bold-italic":
					return FontStyle.BoldItalic;

				case "italic":
					return FontStyle.Italic;

				case "normal":
				default:
					return FontStyle.Normal;
			}
		}

		public static Underline ToUnderline(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "single":
					return Underline.Single;

				case "none":
				default:
					return Underline.None;
			}
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static Script ToScript(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "super":
					return Script.Superscript;

				case "sub":
					return Script.Subscript;

				case "normal":
				default:
					return Script.Normal;
			}
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static StrikeTrough ToStrikeTrough(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "single":
					return StrikeTrough.Single;

				case "none":
				default:
					return StrikeTrough.None;
			}
		}

		public static Color ToColor(this XmlElement self, string attributeName)
		{
			return Color.FromHex(self.GetAttribute(attributeName));
		}

		public static HorizontalAlignment ToHorizontalAlignment(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "center":
					return HorizontalAlignment.Center;

				case "right":
					return HorizontalAlignment.Right;

				case "left":
				default:
					return HorizontalAlignment.Left;
			}
		}

		public static VerticalAlignment ToVerticalAlignment(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "center":
					return VerticalAlignment.Center;

				case "bottom":
					return VerticalAlignment.Bottom;

				case "top":
				default:
					return VerticalAlignment.Top;
			}
		}

		[SuppressMessage("ReSharper", "ConvertToLambdaExpression")]
		public static Border ToBorder(this XmlElement self)
		{
			// Reads the three attributes WriteBorder puts on the border element. width must be
			// present and an integer because ToTwip throws otherwise, while an unknown or missing
			// style falls back to None.
			return new Border(
				self.ToTwip(attributeName: "width"),
				self.ToBorderStyle(attributeName: "style"),
				self.ToColor(attributeName: "color"));
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static BorderStyle ToBorderStyle(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "solid":
					return BorderStyle.Solid;

				case "none":
				default:
					return BorderStyle.None;
			}
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static string ToIetfTag(this string self)
		{
			// Encodes the two special language values as tags: null becomes "und" and an empty
			// string becomes "zxx". Any other string, such as "de-CH", passes through unchanged.
			if (self == null)
				return "und";
			else if (self.Length == 0)
				return "zxx";

			return self;
		}

		[SuppressMessage("ReSharper", "RedundantIfElseBlock")]
		public static string ToLanguage(this string self)
		{
			// Reverses ToIetfTag: "und" gives null and "zxx" gives an empty string, so null, empty
			// and ordinary languages all survive a write followed by a read.
			if (self == "und")
				return null;
			else if (self == "zxx")
				return string.Empty;

			return self;
		}

		public static ImageType ToImageType(this XmlElement self, string attributeName)
		{
			// Unlike the other enum readers there is no fallback here; a missing or unknown token
			// throws NotImplementedException.
			switch (self.GetAttribute(attributeName))
			{
				case "jpeg":
					return ImageType.Jpeg;

				case "png":
					return ImageType.Png;

				default:
					throw new NotImplementedException();
			}
		}

		public static OrderedListStyle ToOrderedListStyle(this XmlElement self, string attributeName)
		{
			switch (self.GetAttribute(attributeName))
			{
				case "number-leading-zero":
					return OrderedListStyle.NumberWithLeadingZero;

				case "lower-alpha":
					return OrderedListStyle.LowerAlpha;

				case "upper-alpha":
					return OrderedListStyle.UpperAlpha;

				case "lower-roman":
					return OrderedListStyle.LowerRoman;

				case "upper-roman":
					return OrderedListStyle.UpperRoman;

				case "number":
				default:
					return OrderedListStyle.Number;
			}
		}

		public static int ToInt32(this XmlElement self, string attributeName)
		{
			return XmlConvert.ToInt32(self.GetAttribute(attributeName));
		}

		public static XmlDocument ToDocument(this XmlReader self)
		{
			// Contract.RequiresNotNull checks the reader before a new XmlDocument is created. The
			// document then loads what the reader delivers from its current position.
			Contract.RequiresNotNull(self, nameof(self));

			var document = new XmlDocument();
			document.Load(self);
			return document;
		}
		#endregion
	}
}
