/*
 * Builds and persists a two-way index between a plain-text rendering of an HTML body and positions
 * inside that HTML. Generate walks an AngleSharp body whose elements carry numeric id attributes,
 * producing one canonical string plus one EncodedElementRange per element. FromEncodedData
 * rebuilds these records as a DomElement tree and derives three arrays from it. One array, ordered
 * by code unit index, says which element and offset a string position falls in; another, ordered
 * by element id, says where an element or text offset lands in the string. Save and Load write
 * these arrays behind a GUID version marker, and the public conversions chain both directions,
 * also through the base table's natural-index conversions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AngleSharp.Css.Dom;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.BusinessFramework.Text;
using static RENVETIX.ElsaTia.Common.RangeExtensions;
using static RENVETIX.ElsaTia.Common.StreamExtension;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml
{
    /// <summary>
    /// Holds the canonical text in the base table plus the three arrays; instances are built only
    /// through FromEncodedData or the Load paths, and the arrays are not changed after
    /// construction.
    /// </summary>
    internal sealed class TextLookupTable : TextLookupTableBase
    {
        /// <summary>
        /// Ordered by CodeUnitIndex because it is generated in document order, the same order in
        /// which the canonical string was built; HtmlLocationForCodeUnitIndex binary-searches it.
        /// Each entry is either an enterable text span or an atomic span (implicit text, or a
        /// separator between two elements).
        /// </summary>
        private readonly TextLookupTable.CodeUnitIndexHtmlLocationMapping[] CodeUnitIndexHtmlLocationMappings;
        /// <summary>
        /// Id of the body root. DomDocument.GetElement creates the body on demand for this id, so
        /// the body's id attribute has to parse to this value, or the parent lookup for top-level
        /// elements finds no entry.
        /// </summary>
        private const int BODY_ELEMENT_ID = 0;
        /// <summary>
        /// Sorted by ElementId (FromEncodedData orders it) so
        /// HtmlElementCodeUnitIndexMappingForHtmlLocation can binary-search it; there is one entry
        /// per element, body included.
        /// </summary>
        private readonly TextLookupTable.HtmlElementCodeUnitIndexMapping[] HtmlElementCodeUnitIndexMappings;
        /// <summary>
        /// Per-element id, parent id, tag and flags in the tree's pre-order, written and read
        /// together with the other two arrays.
        /// </summary>
        private readonly TextLookupTable.HtmlElement[] HtmlElements;

        /// <summary>
        /// Order matters: the generator does all its work in its constructor, so the string and
        /// ranges are ready before they are read. Throws NotImplementedException for a tag outside
        /// the supported set, and int.Parse fails if an element or its parent lacks a numeric id.
        /// </summary>
        internal static TextLookupTable Generate(IHtmlDocument document)
        {
            Contract.RequiresNotNull(document, "document");
            TextLookupTable.TextLookupTableGenerator tableGenerator = new TextLookupTable.TextLookupTableGenerator(document.Body);
            string canonicalString = tableGenerator.GetCanonicalString();
            IReadOnlyList<TextLookupTable.EncodedElementRange> encodedElementRanges =
                tableGenerator.GetEncodedElementRanges();
            return TextLookupTable.FromEncodedData(canonicalString, encodedElementRanges);
        }

        /// <summary>
        /// Keeps the given arrays as they are, without copying. Callers must pass them already
        /// sorted as the lookups expect: location mappings by CodeUnitIndex and element mappings by
        /// ElementId.
        /// </summary>
        private TextLookupTable(
            string text,
            TextLookupTable.CodeUnitIndexHtmlLocationMapping[] codeUnitIndexHtmlLocationMappings,
            TextLookupTable.HtmlElementCodeUnitIndexMapping[] htmlElementCodeUnitIndexMappings,
            TextLookupTable.HtmlElement[] elements)
            : base(text)
        {
            Contract.RequiresNotNull(text, "text");
            Contract.RequiresNotNull(codeUnitIndexHtmlLocationMappings, "codeUnitIndexHtmlLocationMappings");
            Contract.RequiresNotNull(htmlElementCodeUnitIndexMappings, "htmlElementCodeUnitIndexMappings");
            this.CodeUnitIndexHtmlLocationMappings = codeUnitIndexHtmlLocationMappings;
            this.HtmlElementCodeUnitIndexMappings = htmlElementCodeUnitIndexMappings;
            this.HtmlElements = elements;
            this.ValidateIntegrity();
        }

        private void ValidateIntegrity()
        {
        }

        /// <summary>
        /// Converts the DOM into the canonical string in one document-order pass. Each element
        /// appends an optional separator, then its own text, and records where that text starts, so
        /// elements occupy the string in document order.
        /// </summary>
        internal class TextLookupTableGenerator
        {
            /// <summary>
            /// The whole conversion runs here and only here, so GetCanonicalString and
            /// GetEncodedElementRanges can be called right after construction.
            /// </summary>
            public TextLookupTableGenerator(IElement root)
            {
                Contract.RequiresNotNull(root, "root");
                this.RootNode = root;
                this.GenerateTextLookupTable();
            }

            /// <summary>
            /// Returns the live list rather than a copy; entries are in document order with
            /// non-decreasing CodeUnitIndex.
            /// </summary>
            public IReadOnlyList<TextLookupTable.EncodedElementRange> GetEncodedElementRanges()
            {
                return this.EncodedElementRanges;
            }

            public string GetCanonicalString()
            {
                return this.CanonicalString.ToString();
            }

            /// <summary>
            /// The tree walker is filtered to elements and starts at the root, so ToNext yields
            /// every descendant element in document order but not the root itself. Text nodes are
            /// read through their parent element instead.
            /// </summary>
            private void GenerateTextLookupTable()
            {
                ITreeWalker walker = this.RootNode.Owner.CreateTreeWalker(this.RootNode, FilterSettings.Element);
                INode node;
                while ((node = walker.ToNext()) != null)
                    this.HandleElementNode((IElement) node);
            }

            /// <summary>
            /// Classifies one element, writes its separator and text into the canonical string, and
            /// records an EncodedElementRange. Example: body 0 holding &lt;p
            /// id=1&gt;Hello&lt;/p&gt;&lt;p id=2&gt;World&lt;/p&gt;. p 1 has no previous sibling
            /// and starts at 0 with length 5. p 2 has one, so "\n" is appended at 5, and p 2 starts
            /// at 6 with length 5, which gives an 11-unit string.
            /// </summary>
            private void HandleElementNode(IElement element)
            {
                // Both ids come from id attributes and must parse as integers. ParentElement is
                // not null here because the walker starts below the root.
                int id = int.Parse(element.Id);
                int parentId = int.Parse(element.ParentElement.Id);
                if (id > this.HighestElementId)
                    this.HighestElementId = id;
                TextLookupTable.HtmlElementFlags htmlElementFlags = 0;
                string text = string.Empty;
                // Only the first child counts. If it is a text node, its content becomes the
                // element's own text; otherwise the element is flagged as having element children.
                // An element with no children keeps empty text and neither child flag.
                if (element.HasChildNodes)
                {
                    INode firstChild = element.FirstChild;
                    if (firstChild.NodeType == NodeType.Text)
                    {
                        text = firstChild.TextContent;
                        htmlElementFlags |= TextLookupTable.HtmlElementFlags.HasTextNodeChild;
                    }
                    else
                        htmlElementFlags |= TextLookupTable.HtmlElementFlags.HasElementChildren;
                }

                // The lower-cased name drives the switch and is reused below as the key into
                // HtmlElementMap, which compares case-insensitively.
                string lower = element.TagName.ToLower();
                switch (lower)
                {
                    // A br adds a line separator (U+2028) as implicit text, except when
                    // IsLineBreakInEmptyParagraph finds it alone in its paragraph-like block; then
                    // it adds no text and no flags.
                    case "br":
                        if (!this.IsLineBreakInEmptyParagraph(element))
                        {
                            text = "\u2028";
                            htmlElementFlags |= TextLookupTable.HtmlElementFlags.HasImplicitText;
                        }
                        break;
                    // An image adds one object replacement character (U+FFFC), so it takes exactly
                    // one code unit in the string.
                    case "img":
                        text = "￼";
                        htmlElementFlags |= TextLookupTable.HtmlElementFlags.HasImplicitText;
                        this.HandleImgTag(element);
                        break;
                    case "p":
                    case "h1":
                    case "h2":
                    case "h3":
                    case "h4":
                    case "h5":
                    case "h6":
                    case "div":
                    case "blockquote":
                    case "pre":
                        // Block elements break the line only when an element sibling comes before
                        // them, so the first block in a container gets no leading newline.
                        if (element.PreviousElementSibling != null)
                            htmlElementFlags |= TextLookupTable.HtmlElementFlags.StartsOnNewLine;
                        break;
                    // A horizontal rule is a block that also carries a fixed run of dash
                    // characters as implicit text, so its length in the string is the length of
                    // that run.
                    case "hr":
                        if (element.PreviousElementSibling != null)
                            htmlElementFlags |= TextLookupTable.HtmlElementFlags.StartsOnNewLine;
                        text = "——————————".NlsNeutral();
                        htmlElementFlags |= TextLookupTable.HtmlElementFlags.HasImplicitText;
                        break;
                    case "table":
                        if (element.PreviousElementSibling != null)
                            htmlElementFlags |= TextLookupTable.HtmlElementFlags.StartsOnNewLine;
                        break;
                    // A row starts a new line unless IsFirstTableRow finds no earlier row position
                    // in the table.
                    case "tr":
                        if (!this.IsFirstTableRow(element))
                            htmlElementFlags |= TextLookupTable.HtmlElementFlags.StartsOnNewLine;
                        break;
                    // Cells after the first in a row are preceded by a tab instead of a newline.
                    case "th":
                    case "td":
                        if (element.PreviousElementSibling != null)
                            htmlElementFlags |= TextLookupTable.HtmlElementFlags.SeparatedByTab;
                        break;
                    // A list item starts a line if it follows another item, or if its list follows
                    // an element; the first item of a list placed after a paragraph therefore
                    // still gets a newline.
                    case "li":
                        if (element.PreviousElementSibling != null ||
                            element.ParentElement.PreviousElementSibling != null)
                            htmlElementFlags |= TextLookupTable.HtmlElementFlags.StartsOnNewLine;
                        break;
                    // Inline and structural tags add no separator and no implicit text; only their
                    // first text child, if there is one, is captured.
                    case "span":
                    case "a":
                    case "b":
                    case "code":
                    case "em":
                    case "i":
                    case "q":
                    case "strong":
                    case "sub":
                    case "sup":
                    case "u":
                    case "s":
                    case "strike":
                    case "font":
                    case "tbody":
                    case "thead":
                    case "tfoot":
                    case "colgroup":
                    case "col":
                    case "ol":
                    case "ul":
                        break;
                    // Any tag not listed stops the whole generation. A new tag needs a case here
                    // and a matching HtmlElementTag member, because the HtmlElementMap lookup
                    // below has to find it.
                    default:
                        throw new NotImplementedException("Unsupported tag <".NlsNeutral() + lower + ">".NlsNeutral());
                }

                // The separator is appended before CodeUnitIndex is taken, so it belongs to no
                // element's own range. GenerateIndexToHtmlLocationMapping later maps it as the gap
                // between this element and the one before it. No case above sets both flags, so at
                // most one separator is written.
                if ((htmlElementFlags & TextLookupTable.HtmlElementFlags.StartsOnNewLine) != 0)
                    this.CanonicalString.Append("\n");
                if ((htmlElementFlags & TextLookupTable.HtmlElementFlags.SeparatedByTab) != 0)
                    this.CanonicalString.Append("\t");
                TextLookupTable.EncodedElementRange encodedElementRange = new TextLookupTable.EncodedElementRange();
                encodedElementRange.EncodedElementId = id;
                encodedElementRange.ParentId = parentId;
                encodedElementRange.CodeUnitIndex = this.CanonicalString.Length;
                encodedElementRange.EncodedLength = text.Length;
                // Looks up the enum member whose name matches the tag; each tag accepted by the
                // switch has a member, otherwise this indexer would throw KeyNotFoundException.
                encodedElementRange.HtmlElement = TextLookupTable.DomDocument.HtmlElementMap[lower];
                encodedElementRange.Flags = htmlElementFlags;
                this.EncodedElementRanges.Add(encodedElementRange);
                this.CanonicalString.Append(text);
            }

            /// <summary>
            /// Records the last '/'-separated segment of the image source and skips images whose
            /// source is missing or blank. For a source ending in "pics/a.png" the stored name is
            /// "a.png", and the set drops duplicates.
            /// </summary>
            private void HandleImgTag(IElement img)
            {
                string source = (img as IHtmlImageElement)?.Source;
                if (string.IsNullOrWhiteSpace(source))
                    return;
                string[] parts = source.Split('/');
                this.ImageNames.Add(parts[parts.Length - 1]);
            }

            /// <summary>
            /// A row is first only if it has no earlier sibling and its section is not preceded by
            /// a thead, tbody or tfoot. A preceding sibling with any other tag, such as colgroup,
            /// does not count, so the first row after a colgroup is still first.
            /// </summary>
            private bool IsFirstTableRow(IElement tr)
            {
                if (tr.PreviousElementSibling != null)
                    return false;
                IElement previousElementSibling = tr.ParentElement.PreviousElementSibling;
                if (previousElementSibling == null)
                    return true;
                string lower = previousElementSibling.TagName.ToLower();
                return !(lower == "thead".NlsNeutral() || lower == "tbody".NlsNeutral() || lower == "tfoot".NlsNeutral());
            }

            /// <summary>
            /// Walks up from the br itself. If the br or any ancestor below the nearest p, td, th,
            /// h1 to h6 or li has an element sibling, the br is not alone and the result is false.
            /// Reaching such a block first gives true, as for
            /// &lt;p&gt;&lt;span&gt;&lt;br&gt;&lt;/span&gt;&lt;/p&gt;. Running out of ancestors
            /// gives false.
            /// </summary>
            private bool IsLineBreakInEmptyParagraph(IElement br)
            {
                for (IElement parent = br; parent != null; parent = parent.ParentElement)
                {
                    if (parent.NodeType != NodeType.Element)
                        return false;
                    string lower = parent.TagName.ToLower();
                    if (lower == "p".NlsNeutral() || lower == "td".NlsNeutral() || lower == "th".NlsNeutral() ||
                        lower == "h1".NlsNeutral() || lower == "h2".NlsNeutral() || lower == "h3".NlsNeutral() ||
                        lower == "h4".NlsNeutral() || lower == "h5".NlsNeutral() || lower == "h6".NlsNeutral() ||
                        lower == "li".NlsNeutral())
                        return true;
                    if (parent.PreviousElementSibling != null || parent.NextElementSibling != null)
                        return false;
                }

                return false;
            }

            /// <summary>
            /// Largest element id parsed so far.
            /// </summary>
            private int HighestElementId;
            /// <summary>
            /// Canonical text under construction; its Length at any moment is the code unit index
            /// where the next element's own text will start.
            /// </summary>
            private readonly StringBuilder CanonicalString = new StringBuilder();
            /// <summary>
            /// One entry per visited element, in document order.
            /// </summary>
            private readonly List<TextLookupTable.EncodedElementRange> EncodedElementRanges = new List<TextLookupTable.EncodedElementRange>();
            private readonly IElement RootNode;
            private const string TAB_CHARACTER = "\t";
            private const string NEWLINE_CHARACTER = "\n";
            private const string LINE_BREAK_CHARACTER = "\u2028";
            private const string OBJECT_REPLACEMENT_CHARACTER = "￼";
            private readonly HashSet<string> ImageNames = new HashSet<string>();
        }

        /// <summary>
        /// Markers written before the payload. Load compares the first GUID in the stream with
        /// these to choose the reader, so their values cannot change without breaking stored
        /// tables.
        /// </summary>
        private static readonly Guid STORE_VERSION_1 = new Guid("{4B82A5F4-A954-4314-9420-130F8675F36E}".NlsNeutral());
        private static readonly Guid STORE_VERSION_2 = new Guid("{7DA19C7E-0138-467C-915D-6703FB0DD696}".NlsNeutral());

        /// <summary>
        /// One span of the canonical string and the HTML it came from. EncodedLength carries two
        /// facts: its magnitude is the span length, and a negative sign marks an atomic span that
        /// cannot be entered (implicit text or a separator). EndElementId is -1 for single-element
        /// spans and is set only for separators between two elements.
        /// </summary>
        private struct CodeUnitIndexHtmlLocationMapping
        {
            private int EncodedLength;

            public int CodeUnitIndex { get; private set; }

            public int StartElementId { get; private set; }

            public int EndElementId { get; private set; }

            public int CodeUnitLength => this.EncodedLength >= 0 ? this.EncodedLength : -this.EncodedLength;

            /// <summary>
            /// Single-element span. The sign of encodedLength is passed straight through, so the
            /// caller chooses atomic (negative) or text (positive); for example an img at 7 built
            /// with -1 covers [7, 8).
            /// </summary>
            public CodeUnitIndexHtmlLocationMapping(int codeUnitIndex, int elementId, int encodedLength)
            {
                this = new TextLookupTable.CodeUnitIndexHtmlLocationMapping();
                if (elementId < 0)
                    throw new Exception("Element IDs may not be negative.".NlsNeutral());
                this.CodeUnitIndex = codeUnitIndex;
                this.StartElementId = elementId;
                this.EndElementId = -1;
                this.EncodedLength = encodedLength;
            }

            /// <summary>
            /// Separator span between two elements; the length is always stored negated, so the
            /// span is atomic. A length of 0 stays 0, which IsAtomic treats as non-atomic, but
            /// lookups step past zero-length entries.
            /// </summary>
            public CodeUnitIndexHtmlLocationMapping(
                int codeUnitIndex,
                int startElementId,
                int endElementId,
                int length)
            {
                this = new TextLookupTable.CodeUnitIndexHtmlLocationMapping();
                if (startElementId < 0 || endElementId < 0)
                    throw new Exception("Element IDs may not be negative.".NlsNeutral());
                this.CodeUnitIndex = codeUnitIndex;
                this.StartElementId = startElementId;
                this.EndElementId = endElementId;
                this.EncodedLength = -System.MathExtensions.Abs(length);
            }

            /// <summary>
            /// Atomic single element: the start side is the element's start and the end side is its
            /// end. Separator: the start side lands at the end of the left element and the end side
            /// at the start of the right one, so a range never begins or ends inside the gap. Text:
            /// offset from the span start, plus one for an end side, because an end lies just past
            /// its code unit. For example, a span at 6 with index 8 gives Start offset 2 and End
            /// offset 3.
            /// </summary>
            public HtmlLocation GetHtmlLocation(int codeUnitIndex, Located location)
            {
                if (this.IsAtomic)
                {
                    if (this.EndElementId < 0)
                        return location == Located.Start
                            ? new HtmlLocation(this.StartElementId, ElementLocation.AtStart)
                            : new HtmlLocation(this.StartElementId, ElementLocation.AtEnd);
                    return location == Located.Start
                        ? new HtmlLocation(this.StartElementId, ElementLocation.AtEnd)
                        : new HtmlLocation(this.EndElementId, ElementLocation.AtStart);
                }

                int textOffset = codeUnitIndex - this.CodeUnitIndex;
                return location == Located.Start
                    ? new HtmlLocation(this.StartElementId, textOffset)
                    : new HtmlLocation(this.StartElementId, textOffset + 1);
            }

            public bool IsCodeUnitIndexWithin(int codeUnitIndex)
            {
                return codeUnitIndex >= this.CodeUnitIndex &&
                       codeUnitIndex - this.CodeUnitIndex < this.CodeUnitLength;
            }

            /// <summary>
            /// Debug text with the span's indices: a self-closing element, a closing and opening
            /// pair for separators, or a Text tag for text spans.
            /// </summary>
            public override string ToString()
            {
                if (this.IsAtomic)
                {
                    return this.EndElementId < 0
                        ? string.Format("[{1}]<Element {0} />[{2}]".NlsNeutral(), this.StartElementId,
                            this.CodeUnitIndex, this.CodeUnitIndex + this.CodeUnitLength)
                        : string.Format("</Element {0}>[{1}]..[{2}]<Element {3}>".NlsNeutral(), this.StartElementId,
                            this.CodeUnitIndex, this.CodeUnitIndex + this.CodeUnitLength, this.EndElementId);
                }

                return this.EncodedLength == 0
                    ? string.Format("[{1}]<Text {0}></Text>[{2}]".NlsNeutral(), this.StartElementId, this.CodeUnitIndex,
                        this.CodeUnitIndex + this.CodeUnitLength)
                    : string.Format("[{1}]<Text {0}>..</Text>[{2}]".NlsNeutral(), this.StartElementId, this.CodeUnitIndex,
                        this.CodeUnitIndex + this.CodeUnitLength);
            }

            /// <summary>
            /// Fixed four-byte fields in the order LoadV1 reads them. EncodedLength is written raw
            /// so the atomic sign survives.
            /// </summary>
            public void SaveV1(BinaryWriter writer)
            {
                writer.Write(this.CodeUnitIndex);
                writer.Write(this.StartElementId);
                writer.Write(this.EndElementId);
                writer.Write(this.EncodedLength);
            }

            /// <summary>
            /// Same field order as SaveV1, in the compressed integer form that LoadV2 reads back;
            /// the -1 EndElementId and the negative lengths go through it as well.
            /// </summary>
            public void SaveV2(BinaryWriter writer)
            {
                writer.WriteCompressed(this.CodeUnitIndex);
                writer.WriteCompressed(this.StartElementId);
                writer.WriteCompressed(this.EndElementId);
                writer.WriteCompressed(this.EncodedLength);
            }

            /// <summary>
            /// Assigns the fields in place. Callers invoke it on an array element, so the struct
            /// stored in the array is updated, not a copy.
            /// </summary>
            internal void LoadV1(BinaryReader reader)
            {
                this.CodeUnitIndex = reader.ReadInt32();
                this.StartElementId = reader.ReadInt32();
                this.EndElementId = reader.ReadInt32();
                this.EncodedLength = reader.ReadInt32();
            }

            internal void LoadV2(BinaryReader reader)
            {
                this.CodeUnitIndex = reader.ReadCompressedInt32();
                this.StartElementId = reader.ReadCompressedInt32();
                this.EndElementId = reader.ReadCompressedInt32();
                this.EncodedLength = reader.ReadCompressedInt32();
            }

            public bool IsAtomic => this.EncodedLength < 0;
        }

        /// <summary>
        /// Maps an element id to its place in the canonical string. EncodedNextCodeUnitIndex packs
        /// two facts: for an element whose own text node was captured it holds the plain end index;
        /// otherwise it holds the bitwise complement of the end, which is always negative. For
        /// example, end 6 is stored as 6 for a text node and as ~6 = -7 for an element.
        /// </summary>
        private struct HtmlElementCodeUnitIndexMapping
        {
            private int EncodedNextCodeUnitIndex;

            /// <summary>
            /// The end is the start plus the element's own text length, so it covers only the
            /// captured first text child, not the descendants.
            /// </summary>
            public static TextLookupTable.HtmlElementCodeUnitIndexMapping CreateTextNode(
                int elementId,
                int codeUnitIndex,
                int codeUnitLength)
            {
                if (elementId < 0)
                    throw new ArgumentOutOfRangeException("elementId");
                if (codeUnitIndex < 0)
                    throw new ArgumentOutOfRangeException("codeUnitIndex");
                if (codeUnitLength < 0)
                    throw new ArgumentOutOfRangeException("codeUnitLength");
                return new TextLookupTable.HtmlElementCodeUnitIndexMapping()
                {
                    CodeUnitIndex = codeUnitIndex,
                    ElementId = elementId,
                    EncodedNextCodeUnitIndex = codeUnitIndex + codeUnitLength
                };
            }

            /// <summary>
            /// For elements without captured text, the end is the position after the last
            /// descendant's content (DomElement.NextCodeUnitIndex), stored complemented. Because ~0
            /// is -1, even an end of 0 stays distinguishable from a text node.
            /// </summary>
            public static TextLookupTable.HtmlElementCodeUnitIndexMapping CreateElementNode(
                int elementId,
                int codeUnitIndex,
                int nextCodeUnitIndex)
            {
                if (elementId < 0)
                    throw new ArgumentOutOfRangeException("elementId");
                if (codeUnitIndex < 0)
                    throw new ArgumentOutOfRangeException("codeUnitIndex");
                if (nextCodeUnitIndex < codeUnitIndex)
                    throw new ArgumentOutOfRangeException("nextCodeUnitIndex");
                return new TextLookupTable.HtmlElementCodeUnitIndexMapping()
                {
                    CodeUnitIndex = codeUnitIndex,
                    ElementId = elementId,
                    EncodedNextCodeUnitIndex = ~nextCodeUnitIndex
                };
            }

            public int ElementId { get; private set; }

            public int CodeUnitIndex { get; private set; }

            public int CodeUnitLength => this.NextCodeUnitIndex - this.CodeUnitIndex;

            public int NextCodeUnitIndex => this.HasTextNode ? this.EncodedNextCodeUnitIndex : ~this.EncodedNextCodeUnitIndex;

            public bool HasTextNode => this.EncodedNextCodeUnitIndex >= 0;

            /// <summary>
            /// Text offsets are first limited with AtMost to the span length. For a text node the
            /// result is start plus offset. For an element without its own text, a text offset
            /// snaps to the nearer end, with ties going to the start: start 10, next 13 and offset
            /// 2 give 12, which is closer to 13, so the result is 13. Element-boundary locations
            /// map to the start or to the next index.
            /// </summary>
            public int CodeUnitIndexForLocation(HtmlLocation location)
            {
                if (location.IsText)
                {
                    if (this.HasTextNode)
                        return this.CodeUnitIndex + location.TextOffset.AtMost(this.CodeUnitLength);
                    int textIndex = this.CodeUnitIndex + location.TextOffset.AtMost(this.CodeUnitLength);
                    return System.MathExtensions.Abs(this.CodeUnitIndex - textIndex) <=
                           System.MathExtensions.Abs(this.NextCodeUnitIndex - textIndex)
                        ? this.CodeUnitIndex
                        : this.NextCodeUnitIndex;
                }

                return location.IsAtElementStart ? this.CodeUnitIndex : this.NextCodeUnitIndex;
            }

            public override string ToString()
            {
                return !this.HasTextNode
                    ? string.Format("<{0} [{1}] />[{2}]".NlsNeutral(), this.ElementId, this.CodeUnitIndex,
                        this.NextCodeUnitIndex)
                    : string.Format("<{0} [{1}] />...</{1}>[{2}]".NlsNeutral(), this.ElementId, this.CodeUnitIndex,
                        this.NextCodeUnitIndex);
            }

            /// <summary>
            /// Written in the order LoadV1 reads; the encoded end is stored unchanged, so its sign
            /// still marks text node against element.
            /// </summary>
            public void SaveV1(BinaryWriter writer)
            {
                writer.Write(this.ElementId);
                writer.Write(this.CodeUnitIndex);
                writer.Write(this.EncodedNextCodeUnitIndex);
            }

            public void SaveV2(BinaryWriter writer)
            {
                writer.WriteCompressed(this.ElementId);
                writer.WriteCompressed(this.CodeUnitIndex);
                writer.WriteCompressed(this.EncodedNextCodeUnitIndex);
            }

            internal void LoadV1(BinaryReader reader)
            {
                this.ElementId = reader.ReadInt32();
                this.CodeUnitIndex = reader.ReadInt32();
                this.EncodedNextCodeUnitIndex = reader.ReadInt32();
            }

            internal void LoadV2(BinaryReader reader)
            {
                this.ElementId = reader.ReadCompressedInt32();
                this.CodeUnitIndex = reader.ReadCompressedInt32();
                this.EncodedNextCodeUnitIndex = reader.ReadCompressedInt32();
            }
        }

        /// <summary>
        /// Element metadata kept with the mappings: id, parent id (-1 for body), tag and flags as
        /// captured by the generator.
        /// </summary>
        private struct HtmlElement
        {
            public int ElementId { get; private set; }

            public int ParentId { get; private set; }

            public TextLookupTable.HtmlElementTag HtmlElementTag { get; private set; }

            public TextLookupTable.HtmlElementFlags Flags { get; private set; }

            public HtmlElement(
                int elementId,
                int parentId,
                TextLookupTable.HtmlElementTag htmlElement,
                TextLookupTable.HtmlElementFlags flags)
            {
                this = new TextLookupTable.HtmlElement();
                this.ElementId = elementId;
                this.ParentId = parentId;
                this.HtmlElementTag = htmlElement;
                this.Flags = flags;
            }

            /// <summary>
            /// Tag and flags are written as their integer values, so the numbers in HtmlElementTag
            /// and HtmlElementFlags are part of the stored format.
            /// </summary>
            public void SaveV1(BinaryWriter writer)
            {
                writer.Write(this.ElementId);
                writer.Write(this.ParentId);
                writer.Write((int) this.HtmlElementTag);
                writer.Write((int) this.Flags);
            }

            public void SaveV2(BinaryWriter writer)
            {
                writer.WriteCompressed(this.ElementId);
                writer.WriteCompressed(this.ParentId);
                writer.WriteCompressed((int) this.HtmlElementTag);
                writer.WriteCompressed((int) this.Flags);
            }

            internal void LoadV1(BinaryReader reader)
            {
                this.ElementId = reader.ReadInt32();
                this.ParentId = reader.ReadInt32();
                this.HtmlElementTag = (TextLookupTable.HtmlElementTag) reader.ReadInt32();
                this.Flags = (TextLookupTable.HtmlElementFlags) reader.ReadInt32();
            }

            internal void LoadV2(BinaryReader reader)
            {
                this.ElementId = reader.ReadCompressedInt32();
                this.ParentId = reader.ReadCompressedInt32();
                this.HtmlElementTag = (TextLookupTable.HtmlElementTag) reader.ReadCompressedInt32();
                this.Flags = (TextLookupTable.HtmlElementFlags) reader.ReadCompressedInt32();
            }
        }

        /// <summary>
        /// Builds a zero-length code unit range, so the result's start and end are the same caret
        /// position.
        /// </summary>
        public HtmlRange HtmlRangeForCodeUnitIndex(int index)
        {
            return this.HtmlRangeForCodeUnitRange(RangeExtensions.RangeWithLength(index, 0));
        }

        /// <summary>
        /// A negative length is reduced to an empty range at Start. Start may equal CodeUnitLength
        /// (a caret after the last unit), but for a non-empty range End is the inclusive last code
        /// unit and must be below CodeUnitLength.
        /// </summary>
        public HtmlRange HtmlRangeForCodeUnitRange(Range range)
        {
            if (range.Length < 0)
                range = Range.StartLength(range.Start, 0);
            if (range.Start < 0)
                throw new ArgumentOutOfRangeException(nameof (range));
            if (range.Start > this.CodeUnitLength)
                throw new ArgumentOutOfRangeException(nameof (range));
            if (range.Length != 0)
            {
                if (range.End < 0)
                    throw new ArgumentOutOfRangeException(nameof (range));
                if (range.End >= this.CodeUnitLength)
                    throw new ArgumentOutOfRangeException(nameof (range));
            }

            // An empty string has no mappings to search, so the only position is offset 0 of
            // element 0.
            if (this.CodeUnitLength == 0)
                return new HtmlRange(new HtmlLocation(0, 0), new HtmlLocation(0, 0));
            // A caret after the last code unit has no mapping of its own, so it uses the end side
            // of the last unit; for example length 11 and start 11 give the end location of index
            // 10.
            if (range.Length == 0 && range.Start == this.CodeUnitLength)
            {
                HtmlLocation end = this.HtmlLocationForCodeUnitIndex(Located.End, range.Start - 1);
                return new HtmlRange(end, end);
            }

            HtmlLocation start = this.HtmlLocationForCodeUnitIndex(Located.Start, range.Start);
            if (range.Length == 0)
                return new HtmlRange(start, start);
            // range.End is inclusive, and the End side of a code unit lies just after it, so the
            // HTML range covers that unit.
            HtmlLocation endLocation = this.HtmlLocationForCodeUnitIndex(Located.End, range.End);
            return new HtmlRange(start, endLocation);
        }

        /// <summary>
        /// Accepted indices run from 0 to CodeUnitLength inclusive; on an empty string every index
        /// is rejected.
        /// </summary>
        public HtmlLocation HtmlLocationForCodeUnitIndex(Located location, int codeUnitIndex)
        {
            if (codeUnitIndex < 0)
                throw new ArgumentOutOfRangeException(nameof (codeUnitIndex));
            if (codeUnitIndex > this.CodeUnitLength || (codeUnitIndex == 0 && this.CodeUnitLength == 0))
                throw new ArgumentOutOfRangeException(nameof (codeUnitIndex));
            if (this.CodeUnitLength == 0)
                return new HtmlLocation(0, 0);
            // Searches the mappings by their starting index. This depends on the array being
            // ordered by CodeUnitIndex, which holds for generated tables and for loaded ones,
            // since they keep the stored order.
            int index = TextLookupTable.InternalBinarySearchNearestIndex<TextLookupTable.CodeUnitIndexHtmlLocationMapping>(
                this.CodeUnitIndexHtmlLocationMappings, codeUnitIndex, r => r.CodeUnitIndex);
            TextLookupTable.CodeUnitIndexHtmlLocationMapping mapping = this.CodeUnitIndexHtmlLocationMappings[index];
            // Zero-length spans, such as an element whose captured text is empty, cannot hold a
            // code unit, so the scan moves forward to the next span with content; if none remains,
            // the last mapping is used.
            while (mapping.CodeUnitLength == 0)
            {
                ++index;
                if (index >= this.CodeUnitIndexHtmlLocationMappings.Length)
                    break;
                mapping = this.CodeUnitIndexHtmlLocationMappings[index];
            }

            return mapping.GetHtmlLocation(codeUnitIndex, location);
        }

        /// <summary>
        /// Passes RangeTo(index, index) instead of a zero-length range, so the result comes from
        /// whatever code unit range the base table maps for that natural index.
        /// </summary>
        public HtmlRange HtmlRangeForNaturalIndex(int index)
        {
            return this.HtmlRangeForNaturalRange(RangeExtensions.RangeTo(index, index));
        }

        /// <summary>
        /// Picks one side of that range; Located.Start yields its start.
        /// </summary>
        public HtmlLocation HtmlLocationForNaturalIndex(Located location, int index)
        {
            HtmlRange htmlRange = this.HtmlRangeForNaturalIndex(index);
            return location == Located.Start ? htmlRange.Start : htmlRange.End;
        }

        /// <summary>
        /// Converts through the base table's natural-to-code-unit mapping, then applies the code
        /// unit rules above, including their range checks.
        /// </summary>
        public HtmlRange HtmlRangeForNaturalRange(Range range)
        {
            Range codeUnitRangeForNaturalRange = this.CodeUnitRangeForNaturalRange(range);
            return this.HtmlRangeForCodeUnitRange(codeUnitRangeForNaturalRange);
        }

        /// <summary>
        /// An invalid code unit range, such as the -1 start produced for an invalid HTML range, is
        /// returned unchanged instead of being converted.
        /// </summary>
        public Range NaturalRangeForHtmlRange(HtmlRange range)
        {
            Range fromHtmlRange = this.CodeUnitRangeForHtmlRange(range);
            return !fromHtmlRange.IsValid() ? fromHtmlRange : this.NaturalRangeForCodeUnitRange(fromHtmlRange);
        }

        public int NaturalIndexForHtmlLocation(HtmlLocation location)
        {
            int index = this.CodeUnitIndexForHtmlLocation(location);
            return this.NaturalIndexForCodeUnitIndex(index);
        }

        /// <summary>
        /// Both ends resolve through the element-id table. The end position is exclusive, so the
        /// result stops one unit before it: start offset 1 and end offset 4 in a text element at 0
        /// give indices 1 and 4 and the range 1..3. Invalid input yields start -1 with length 0.
        /// </summary>
        public Range CodeUnitRangeForHtmlRange(HtmlRange range)
        {
            if (!range.IsValid)
                return Range.StartLength(-1, 0);
            if (this.CodeUnitLength == 0)
                return Range.StartLength(0, 0);
            TextLookupTable.HtmlElementCodeUnitIndexMapping startMapping =
                this.HtmlElementCodeUnitIndexMappingForHtmlLocation(range.Start);
            int startCodeUnitIndex = startMapping.CodeUnitIndexForLocation(range.Start);
            // Equal ends give a caret, and the end element is not looked up again.
            if (range.Start == range.End)
                return RangeExtensions.RangeWithLength(startCodeUnitIndex, 0);
            // When both ends name the same element, the start mapping is reused and a second
            // search is skipped.
            TextLookupTable.HtmlElementCodeUnitIndexMapping endMapping = range.Start.ElementId ==
                                                                               range.End.ElementId
                ? startMapping
                : this.HtmlElementCodeUnitIndexMappingForHtmlLocation(range.End);
            int endCodeUnitIndex = endMapping.CodeUnitIndexForLocation(range.End);
            return RangeExtensions.RangeTo(startCodeUnitIndex, endCodeUnitIndex - 1);
        }

        /// <summary>
        /// An empty string maps every location to 0; otherwise an unknown element id throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int CodeUnitIndexForHtmlLocation(HtmlLocation location)
        {
            return this.CodeUnitLength == 0
                ? 0
                : this.HtmlElementCodeUnitIndexMappingForHtmlLocation(location).CodeUnitIndexForLocation(location);
        }

        /// <summary>
        /// Binary search by ElementId; it works only because the array is kept sorted by id.
        /// </summary>
        private TextLookupTable.HtmlElementCodeUnitIndexMapping HtmlElementCodeUnitIndexMappingForHtmlLocation(
            HtmlLocation location)
        {
            TextLookupTable.HtmlElementCodeUnitIndexMapping? nullable =
                this.HtmlElementCodeUnitIndexMappings.BinarySearchItem<TextLookupTable.HtmlElementCodeUnitIndexMapping>(
                    location.ElementId, he => he.ElementId);
            if (!nullable.HasValue)
                throw new ArgumentOutOfRangeException(
                    string.Format("Cannot find information about HTML element with id #{0}.".NlsNeutral(), location.ElementId));
            return nullable.Value;
        }

        /// <summary>
        /// Defaults to the compressed Version2 format.
        /// </summary>
        public void Save(Stream stream)
        {
            this.Save(stream, TextLookupTableBase.PersistenceVersion.Version2);
        }

        /// <summary>
        /// Writes the version GUID first, then the payload. Any version other than Version1 is
        /// written as Version2.
        /// </summary>
        public override void Save(Stream stream, TextLookupTableBase.PersistenceVersion version = TextLookupTableBase.PersistenceVersion.Version2)
        {
            Contract.RequiresNotNull(stream, "stream");
            if (version == TextLookupTableBase.PersistenceVersion.Version1)
            {
                StreamExtension.Write(stream, STORE_VERSION_1);
                this.SaveV1(stream);
                return;
            }

            StreamExtension.Write(stream, STORE_VERSION_2);
            this.SaveV2(stream);
        }

        /// <summary>
        /// V1 strings use Encoding.Unicode. The writer is created with leaveOpen set, so disposing
        /// it leaves the caller's stream open for more data.
        /// </summary>
        private void SaveV1(Stream stream)
        {
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.Unicode, true))
                this.SaveV1(writer);
        }

        /// <summary>
        /// The order is fixed and mirrored by LoadV1: the text, then each array prefixed by its
        /// count.
        /// </summary>
        private void SaveV1(BinaryWriter writer)
        {
            writer.Write(this.Text);
            writer.Write(this.CodeUnitIndexHtmlLocationMappings.Length);
            foreach (TextLookupTable.CodeUnitIndexHtmlLocationMapping mapping in this.CodeUnitIndexHtmlLocationMappings)
                mapping.SaveV1(writer);
            writer.Write(this.HtmlElementCodeUnitIndexMappings.Length);
            foreach (TextLookupTable.HtmlElementCodeUnitIndexMapping mapping in this.HtmlElementCodeUnitIndexMappings)
                mapping.SaveV1(writer);
            writer.Write(this.HtmlElements.Length);
            foreach (TextLookupTable.HtmlElement element in this.HtmlElements)
                element.SaveV1(writer);
        }

        /// <summary>
        /// V2 switches string encoding to UTF-8 and also leaves the stream open.
        /// </summary>
        private void SaveV2(Stream stream)
        {
            using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8, true))
                this.SaveV2(writer);
        }

        /// <summary>
        /// Same layout as V1. The counts stay plain four-byte integers, while the struct fields use
        /// the compressed form.
        /// </summary>
        private void SaveV2(BinaryWriter writer)
        {
            writer.Write(this.Text);
            writer.Write(this.CodeUnitIndexHtmlLocationMappings.Length);
            foreach (TextLookupTable.CodeUnitIndexHtmlLocationMapping mapping in this.CodeUnitIndexHtmlLocationMappings)
                mapping.SaveV2(writer);
            writer.Write(this.HtmlElementCodeUnitIndexMappings.Length);
            foreach (TextLookupTable.HtmlElementCodeUnitIndexMapping mapping in this.HtmlElementCodeUnitIndexMappings)
                mapping.SaveV2(writer);
            writer.Write(this.HtmlElements.Length);
            foreach (TextLookupTable.HtmlElement element in this.HtmlElements)
                element.SaveV2(writer);
        }

        /// <summary>
        /// Returns null instead of throwing when the marker matches neither version or the stream
        /// ends early; other read errors propagate. Reading starts at the stream's current
        /// position.
        /// </summary>
        public static TextLookupTable Load(Stream stream)
        {
            Contract.RequiresNotNull(stream, "stream");
            try
            {
                Guid storeVersion = StreamExtension.ReadGuid(stream);
                if (storeVersion == STORE_VERSION_1)
                    return TextLookupTable.LoadV1(stream);
                if (storeVersion == STORE_VERSION_2)
                    return TextLookupTable.LoadV2(stream);
                return null;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
        }

        /// <summary>
        /// The encoding must match SaveV1's Encoding.Unicode, or the stored text would be misread.
        /// </summary>
        private static TextLookupTable LoadV1(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.Unicode, true))
                return TextLookupTable.LoadV1(reader);
        }

        /// <summary>
        /// Allocates each array from its stored count and fills the elements in place. The
        /// constructor receives them in stored order, so the sort orders the lookups need carry
        /// over from the saved table.
        /// </summary>
        private static TextLookupTable LoadV1(BinaryReader reader)
        {
            string text = reader.ReadString();
            TextLookupTable.CodeUnitIndexHtmlLocationMapping[] locationMappings =
                new TextLookupTable.CodeUnitIndexHtmlLocationMapping[reader.ReadInt32()];
            for (int i = 0; i < locationMappings.Length; i++)
                locationMappings[i].LoadV1(reader);
            TextLookupTable.HtmlElementCodeUnitIndexMapping[] elementMappings =
                new TextLookupTable.HtmlElementCodeUnitIndexMapping[reader.ReadInt32()];
            for (int i = 0; i < elementMappings.Length; i++)
                elementMappings[i].LoadV1(reader);
            TextLookupTable.HtmlElement[] elements = new TextLookupTable.HtmlElement[reader.ReadInt32()];
            for (int i = 0; i < elements.Length; i++)
                elements[i].LoadV1(reader);
            return new TextLookupTable(text, locationMappings, elementMappings, elements);
        }

        private static TextLookupTable LoadV2(Stream stream)
        {
            using (BinaryReader reader = new BinaryReader(stream, Encoding.UTF8, true))
                return TextLookupTable.LoadV2(reader);
        }

        private static TextLookupTable LoadV2(BinaryReader reader)
        {
            string text = reader.ReadString();
            TextLookupTable.CodeUnitIndexHtmlLocationMapping[] locationMappings =
                new TextLookupTable.CodeUnitIndexHtmlLocationMapping[reader.ReadInt32()];
            for (int i = 0; i < locationMappings.Length; i++)
                locationMappings[i].LoadV2(reader);
            TextLookupTable.HtmlElementCodeUnitIndexMapping[] elementMappings =
                new TextLookupTable.HtmlElementCodeUnitIndexMapping[reader.ReadInt32()];
            for (int i = 0; i < elementMappings.Length; i++)
                elementMappings[i].LoadV2(reader);
            TextLookupTable.HtmlElement[] elements = new TextLookupTable.HtmlElement[reader.ReadInt32()];
            for (int i = 0; i < elements.Length; i++)
                elements[i].LoadV2(reader);
            return new TextLookupTable(text, locationMappings, elementMappings, elements);
        }

        /// <summary>
        /// Round-trips through code units, which normalises an HTML range to the positions this
        /// table would produce itself; for example, an offset on an element without its own text
        /// snaps to one of that element's ends.
        /// </summary>
        public HtmlRange ReduceRange(HtmlRange range)
        {
            if (!range.IsValid)
                return range;
            Range codeUnitRange = this.CodeUnitRangeForHtmlRange(range);
            return this.HtmlRangeForCodeUnitRange(codeUnitRange);
        }

        /// <summary>
        /// Builds the tree, then derives the three arrays. Location mappings already come out in
        /// index order from the pre-order walk, while element mappings need the explicit sort by
        /// ElementId for binary search.
        /// </summary>
        internal static TextLookupTable FromEncodedData(
            string text,
            IEnumerable<TextLookupTable.EncodedElementRange> encodedElementRanges)
        {
            Contract.RequiresNotNull(text, "text");
            Contract.RequiresNotNull(encodedElementRanges, "encodedElementRanges");
            TextLookupTable.DomDocument domDocument = TextLookupTable.DomDocument.FromEncodedData(encodedElementRanges);
            IEnumerable<TextLookupTable.CodeUnitIndexHtmlLocationMapping> locationMappings =
                domDocument.GenerateIndexToHtmlLocationMapping();
            IEnumerable<TextLookupTable.HtmlElementCodeUnitIndexMapping> elementMappings =
                domDocument.GenerateHtmlLocationToIndexMapping().OrderBy(he => he.ElementId);
            IEnumerable<TextLookupTable.HtmlElement> elements = domDocument.GenerateElementInformation();
            return new TextLookupTable(text, locationMappings.ToArray(), elementMappings.ToArray(), elements.ToArray());
        }

        /// <summary>
        /// Bit flags kept per element and persisted as integers. HasTextNodeChild and
        /// HasImplicitText each make an element produce text; StartsOnNewLine and SeparatedByTab
        /// mark a separator before it.
        /// </summary>
        [Flags]
        internal enum HtmlElementFlags
        {
            HasElementChildren = 1,
            HasTextNodeChild = 2,
            HasImplicitText = 4,
            StartsOnNewLine = 8,
            SeparatedByTab = 16, // 0x00000010
        }

        /// <summary>
        /// Tag codes stored in persisted data. HtmlElementMap matches member names
        /// case-insensitively against tag names, so a member's name must equal its tag. Values are
        /// grouped: 100s block elements, 200s inline ones, 300 list items, 400s table parts.
        /// </summary>
        internal enum HtmlElementTag
        {
            Unknown = 0,
            BODY = 1,
            DIV = 100, // 0x00000064
            H1 = 101, // 0x00000065
            H2 = 102, // 0x00000066
            H3 = 103, // 0x00000067
            H4 = 104, // 0x00000068
            H5 = 105, // 0x00000069
            H6 = 106, // 0x0000006A
            P = 107, // 0x0000006B
            OL = 108, // 0x0000006C
            UL = 109, // 0x0000006D
            BLOCKQUOTE = 110, // 0x0000006E
            HR = 111, // 0x0000006F
            PRE = 112, // 0x00000070
            TABLE = 113, // 0x00000071
            A = 200, // 0x000000C8
            B = 201, // 0x000000C9
            CODE = 202, // 0x000000CA
            EM = 203, // 0x000000CB
            I = 204, // 0x000000CC
            Q = 205, // 0x000000CD
            SPAN = 206, // 0x000000CE
            STRONG = 207, // 0x000000CF
            SUB = 208, // 0x000000D0
            SUP = 209, // 0x000000D1
            BR = 210, // 0x000000D2
            IMG = 211, // 0x000000D3
            U = 212, // 0x000000D4
            S = 213, // 0x000000D5
            STRIKE = 214, // 0x000000D6
            FONT = 215, // 0x000000D7
            LI = 300, // 0x0000012C
            THEAD = 400, // 0x00000190
            TBODY = 401, // 0x00000191
            TFOOT = 402, // 0x00000192
            TR = 403, // 0x00000193
            TH = 404, // 0x00000194
            TD = 405, // 0x00000195
            COLGROUP = 406, // 0x00000196
            COL = 407, // 0x00000197
        }

        /// <summary>
        /// Flat record passed from the generator to DomDocument. CodeUnitIndex is where the
        /// element's own text starts, after any separator, and EncodedLength is the length of that
        /// text.
        /// </summary>
        internal struct EncodedElementRange
        {
            public int EncodedElementId;
            public int ParentId;
            public int CodeUnitIndex;
            public int EncodedLength;
            public TextLookupTable.HtmlElementTag HtmlElement;
            public TextLookupTable.HtmlElementFlags Flags;
        }

        /// <summary>
        /// Rebuilds the element tree from the flat records, keyed by id, and turns it into the
        /// three lookup arrays through pre-order walks from Body.
        /// </summary>
        private class DomDocument
        {
            public TextLookupTable.DomElement Body => this.GetElement(0);

            /// <summary>
            /// codeUnitIndex tracks the end of the previous element's own text, so a separator span
            /// runs from there to the current element's start. In the two-paragraph example, body
            /// leaves it at 0 and p 1 adds a text span at 0 of length 5, leaving 5; p 2 adds a
            /// separator span at 5 of length 1 between ids 1 and 2, then a text span at 6 of length
            /// 5.
            /// </summary>
            public IEnumerable<TextLookupTable.CodeUnitIndexHtmlLocationMapping> GenerateIndexToHtmlLocationMapping()
            {
                List<TextLookupTable.CodeUnitIndexHtmlLocationMapping> tableLookupTableList =
                    new List<TextLookupTable.CodeUnitIndexHtmlLocationMapping>();
                int codeUnitIndex = 0;
                this.Body.Accept(element =>
                {
                    if (element.SeparatedFromPreviousSibling)
                    {
                        // Without a previous sibling, the left side comes from the previous table
                        // row for rows and from the list's previous sibling for list items,
                        // matching the rules that set the flag.
                        TextLookupTable.DomElement domElement = element.PreviousSibling;
                        if (domElement == null)
                        {
                            if (element.ElementType == TextLookupTable.HtmlElementTag.TR)
                                domElement = element.GetPreviousTableRow();
                            else if (element.ElementType == TextLookupTable.HtmlElementTag.LI)
                                domElement = element.Parent?.PreviousSibling;
                        }

                        tableLookupTableList.Add(new TextLookupTable.CodeUnitIndexHtmlLocationMapping(codeUnitIndex,
                            domElement.Id, element.Id, element.CodeUnitIndex - codeUnitIndex));
                    }

                    // Captured text becomes an enterable span with a positive length; implicit
                    // text (br, img, hr) is negated, so the whole item is atomic.
                    if (element.GeneratesText)
                    {
                        TextLookupTable.CodeUnitIndexHtmlLocationMapping lookupTableItem = element.IsTextNode
                            ? new TextLookupTable.CodeUnitIndexHtmlLocationMapping(element.CodeUnitIndex, element.Id,
                                element.CodeUnitLength)
                            : new TextLookupTable.CodeUnitIndexHtmlLocationMapping(element.CodeUnitIndex, element.Id,
                                -element.CodeUnitLength);
                        tableLookupTableList.Add(lookupTableItem);
                    }

                    // Runs for every element; one without text has length 0, so this moves the
                    // mark to its start.
                    codeUnitIndex = element.CodeUnitIndex + element.CodeUnitLength;
                });
                return tableLookupTableList;
            }

            /// <summary>
            /// One entry per element, body included. Text elements record their own text span; all
            /// others record the span up to their last descendant's end.
            /// </summary>
            public IEnumerable<TextLookupTable.HtmlElementCodeUnitIndexMapping> GenerateHtmlLocationToIndexMapping()
            {
                List<TextLookupTable.HtmlElementCodeUnitIndexMapping> codeUnitIndexMappings =
                    new List<TextLookupTable.HtmlElementCodeUnitIndexMapping>();
                this.Body.Accept(element =>
                {
                    if (element.IsTextNode)
                        codeUnitIndexMappings.Add(TextLookupTable.HtmlElementCodeUnitIndexMapping.CreateTextNode(
                            element.Id, element.CodeUnitIndex, element.CodeUnitLength));
                    else
                        codeUnitIndexMappings.Add(TextLookupTable.HtmlElementCodeUnitIndexMapping.CreateElementNode(
                            element.Id, element.CodeUnitIndex, element.NextCodeUnitIndex));
                });
                return codeUnitIndexMappings;
            }

            /// <summary>
            /// Body is stored with parent id -1 because it has no parent.
            /// </summary>
            public IEnumerable<TextLookupTable.HtmlElement> GenerateElementInformation()
            {
                List<TextLookupTable.HtmlElement> htmlElementList =
                    new List<TextLookupTable.HtmlElement>();
                this.Body.Accept(element =>
                    htmlElementList.Add(new TextLookupTable.HtmlElement(element.Id,
                        element.Parent == null ? -1 : element.Parent.Id, element.ElementType, element.Flags)));
                return htmlElementList;
            }

            /// <summary>
            /// Negative ids give null. Id 0 creates the body on first request and reuses it
            /// afterwards. Any other id must already be in the dictionary, so parents have to be
            /// registered before their children, which document order ensures.
            /// </summary>
            public TextLookupTable.DomElement GetElement(int id)
            {
                if (id < 0)
                    return null;
                if (id == 0)
                {
                    if (this.Elements.TryGetValue(id, out var element))
                        return element;
                    element = TextLookupTable.DomElement.CreateBody();
                    this.Elements.Add(element.Id, element);
                    return element;
                }

                return this.Elements[id];
            }

            /// <summary>
            /// Each record is attached to its parent as it is created, so children are added in
            /// record order and sibling links follow document order. A duplicate id makes
            /// Dictionary.Add throw.
            /// </summary>
            public static TextLookupTable.DomDocument FromEncodedData(
                IEnumerable<TextLookupTable.EncodedElementRange> encodedElementRanges)
            {
                TextLookupTable.DomDocument domDocument = new TextLookupTable.DomDocument();
                foreach (TextLookupTable.EncodedElementRange elementRange in encodedElementRanges)
                {
                    TextLookupTable.DomElement domElement = TextLookupTable.DomElement.FromEncodedData(domDocument,
                        elementRange.EncodedElementId, elementRange.ParentId, elementRange.CodeUnitIndex,
                        elementRange.EncodedLength, elementRange.HtmlElement, elementRange.Flags);
                    domDocument.Elements.Add(domElement.Id, domElement);
                }

                return domDocument;
            }

            private readonly Dictionary<int, TextLookupTable.DomElement> Elements =
                new Dictionary<int, TextLookupTable.DomElement>();
            /// <summary>
            /// Shared map from tag name to HtmlElementTag, used by the generator to classify
            /// elements.
            /// </summary>
            internal static readonly Dictionary<string, TextLookupTable.HtmlElementTag> HtmlElementMap =
                TextLookupTable.DomDocument.GetHtmlElementMap();

            /// <summary>
            /// Built from the enum names with a culture-invariant, case-insensitive comparer, so
            /// "td" finds TD; the map also contains Unknown and BODY.
            /// </summary>
            private static Dictionary<string, TextLookupTable.HtmlElementTag> GetHtmlElementMap()
            {
                Dictionary<string, TextLookupTable.HtmlElementTag> dictionary =
                    new Dictionary<string, TextLookupTable.HtmlElementTag>(StringComparer.InvariantCultureIgnoreCase);
                foreach (object obj in Enum.GetValues(typeof(TextLookupTable.HtmlElementTag)))
                    dictionary.Add(Enum.GetName(typeof(TextLookupTable.HtmlElementTag), obj),
                        (TextLookupTable.HtmlElementTag) obj);
                return dictionary;
            }
        }

        /// <summary>
        /// Tree node rebuilt from one encoded record; AddChild sets its parent, child and sibling
        /// links.
        /// </summary>
        private class DomElement
        {
            public int Id;
            public TextLookupTable.HtmlElementTag ElementType;
            private List<TextLookupTable.DomElement> _Children;
            private static readonly IReadOnlyList<TextLookupTable.DomElement> EmptyChildren =
                Array.Empty<TextLookupTable.DomElement>();

            public static TextLookupTable.DomElement CreateBody()
            {
                return new TextLookupTable.DomElement()
                {
                    CodeUnitIndex = 0,
                    CodeUnitLength = 0,
                    ElementType = TextLookupTable.HtmlElementTag.BODY,
                    Flags = TextLookupTable.HtmlElementFlags.HasElementChildren,
                    Id = 0
                };
            }

            public static TextLookupTable.DomElement FromEncodedData(
                TextLookupTable.DomDocument document,
                int elementId,
                int parentId,
                int codeUnitIndex,
                int length,
                TextLookupTable.HtmlElementTag htmlElement,
                TextLookupTable.HtmlElementFlags flags)
            {
                TextLookupTable.DomElement domElement = new TextLookupTable.DomElement()
                {
                    CodeUnitIndex = codeUnitIndex,
                    CodeUnitLength = length,
                    ElementType = htmlElement,
                    Flags = flags,
                    Id = elementId
                };
                // The element links itself into its parent here; a negative parent id yields null
                // and leaves the element detached.
                domElement.Parent = document.GetElement(parentId);
                domElement.Parent?.AddChild(domElement);
                return domElement;
            }

            public TextLookupTable.DomElement Parent { get; private set; }

            public int CodeUnitIndex { get; private set; }

            public int CodeUnitLength { get; private set; }

            public TextLookupTable.HtmlElementFlags Flags { get; private set; }

            /// <summary>
            /// Children is never null: an element without children exposes a shared empty array.
            /// </summary>
            public IReadOnlyList<TextLookupTable.DomElement> Children =>
                this._Children != null ? (IReadOnlyList<TextLookupTable.DomElement>) this._Children : TextLookupTable.DomElement.EmptyChildren;

            public TextLookupTable.DomElement FirstChild { get; private set; }

            public TextLookupTable.DomElement LastChild { get; private set; }

            public TextLookupTable.DomElement PreviousSibling { get; private set; }

            public TextLookupTable.DomElement NextSibling { get; private set; }

            public bool GeneratesText =>
                (this.Flags & TextLookupTable.HtmlElementFlags.HasTextNodeChild) != 0 ||
                (this.Flags & TextLookupTable.HtmlElementFlags.HasImplicitText) != 0;

            public bool SeparatedFromPreviousSibling =>
                (this.Flags & TextLookupTable.HtmlElementFlags.StartsOnNewLine) != 0 ||
                (this.Flags & TextLookupTable.HtmlElementFlags.SeparatedByTab) != 0;

            public bool IsTextNode =>
                (this.Flags & TextLookupTable.HtmlElementFlags.HasTextNodeChild) != 0;

            /// <summary>
            /// Position just after the element's content. It follows the last child recursively
            /// down to the deepest last descendant; for a leaf it is the start plus its own length.
            /// For example, a p whose last child is a b at 6 with length 3 gives 9.
            /// </summary>
            public int NextCodeUnitIndex =>
                this.LastChild != null
                    ? this.LastChild.NextCodeUnitIndex
                    : this.CodeUnitIndex + this.CodeUnitLength;

            public TextLookupTable.DomElement GetContainingTable()
            {
                for (TextLookupTable.DomElement domElement = this.Parent; domElement != null; domElement = domElement.Parent)
                {
                    if (domElement.ElementType == TextLookupTable.HtmlElementTag.TABLE)
                        return domElement;
                }

                return null;
            }

            /// <summary>
            /// Returns the sibling row if there is one. Otherwise it walks back through earlier
            /// thead, tbody or tfoot sections, skipping empty ones, and returns the last row of the
            /// first non-empty section. Any other preceding sibling, or none, yields null.
            /// </summary>
            public TextLookupTable.DomElement GetPreviousTableRow()
            {
                if (this.ElementType != TextLookupTable.HtmlElementTag.TR)
                    throw new InvalidOperationException("The current element must be a table row. This function is invalid for other elements.".NlsNeutral());
                TextLookupTable.DomElement previousRow = this.PreviousSibling;
                if (previousRow != null)
                {
                    // A non-row sibling before a row is treated as a malformed table structure.
                    if (previousRow.ElementType != TextLookupTable.HtmlElementTag.TR)
                        throw new InvalidOperationException("The current DOM document structure is inconsistent. THEAD, TBODY and TFOOT may only contain TR elements.".NlsNeutral());
                    return previousRow;
                }

                TextLookupTable.DomElement section = this.Parent;
                do
                {
                    section = section.PreviousSibling;
                    if (section == null)
                        return null;
                    if (section.ElementType != TextLookupTable.HtmlElementTag.THEAD &&
                        section.ElementType != TextLookupTable.HtmlElementTag.TFOOT &&
                        section.ElementType != TextLookupTable.HtmlElementTag.TBODY)
                        return null;
                    previousRow = section.LastChild;
                }
                while (previousRow == null);

                return previousRow;
            }

            /// <summary>
            /// The first child sets FirstChild; later ones are chained after the current LastChild,
            /// so siblings keep insertion order.
            /// </summary>
            private void AddChild(TextLookupTable.DomElement child)
            {
                if (this._Children == null)
                {
                    this._Children = new List<TextLookupTable.DomElement>();
                    this.FirstChild = child;
                }
                else
                {
                    this.LastChild.NextSibling = child;
                    child.PreviousSibling = this.LastChild;
                }

                this._Children.Add(child);
                this.LastChild = child;
            }

            public override string ToString()
            {
                return string.Format("<{0} id={1}>".NlsNeutral(), this.ElementType, this.Id);
            }

            /// <summary>
            /// Pre-order and depth-first: the visitor sees a node before its children, which
            /// reproduces document order, and the mapping generators depend on this.
            /// </summary>
            public void Accept(Action<TextLookupTable.DomElement> visitor)
            {
                visitor(this);
                if (this._Children == null)
                    return;
                foreach (TextLookupTable.DomElement child in this._Children)
                    child.Accept(visitor);
            }
        }
    }
}
