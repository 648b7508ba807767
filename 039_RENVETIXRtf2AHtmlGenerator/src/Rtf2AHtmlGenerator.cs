/*
 * Converts an RTF document model, loaded lazily from a file, into an HTML file named main.html
 * plus a binary file named lookup that maps numbered HTML elements back to RTF character ranges.
 * GenerateAHtml runs the stages in a fixed order: it translates every character and paragraph
 * format into a numbered style entry, splits text fragments at line-break characters and encodes
 * them, writes the prolog with its style sheet, walks the model as a visitor, closes the open tags
 * and writes the mapping table. The Visit methods emit tags through a writer that is created on
 * first use over main.html; tags flagged as atlas tags get the next sequential id and a mapping
 * entry built from CurrentModelPart, which ChangeCurrentModelPartDuring swaps for the span of each
 * element. ParagraphHandler defers opening a paragraph until content arrives, so empty paragraphs
 * and vertical-tab breaks become br elements. A Canceled or Error status makes Continue false, and
 * every stage and visit then stops writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using PartialMD5;
using RENVETIX.RtfModel;
using RENVETIX.RtfModelBuilder;

namespace RENVETIX.Rtf2AHtmlGenerator
{
    /// <summary>
    /// Implements the model visitor contract: each model part's Accept calls back into the matching
    /// Visit overload below, which writes that part's HTML and recurses into its children.
    /// </summary>
    public class Rtf2AHtmlGenerator : IRtfModelVisitor
    {
        /// <summary>
        /// Indentation passed to the writer only when version-1 output is produced; version-2
        /// output passes null instead.
        /// </summary>
        const string IndentString = "    ";
        /// <summary>
        /// Attribute name that carries the sequential atlas number; the same number is the TagNr of
        /// the matching mapping-table entry.
        /// </summary>
        const string AtlasIdTagName = "id";
        /// <summary>
        /// Backing field of the XhtmlWriter property; it stays null until first access and is
        /// closed whenever the property is reassigned.
        /// </summary>
        private MyXHtmlTextWriter _XhtmlWriter;
        /// <summary>
        /// Written as the version field of the mapping-file header, right after the header-length
        /// field.
        /// </summary>
        const int CurrentMappingTableVersion = 2;
        /// <summary>
        /// Decides whether the body rule in version-2 output uses white-space "pre-wrap" or "pre".
        /// </summary>
        private const bool UsesPreWrapPreserveWhiteSpaceStrategy = true;
        /// <summary>
        /// Class name that shares a single rule with span elements, giving both white-space
        /// pre-wrap.
        /// </summary>
        private const string MultiSpaceClassName = "pre-ws";

        /// <summary>
        /// Builds the CSS class for ordered lists whose markers need a custom counter; a null
        /// result makes the caller fall back to the browser's own list-style-type. Example:
        /// decorator ParentheseBoth, style LowerRoman and a first paragraph at level 2 yield
        /// "parentheses-lower-roman2list". WriteStyles defines rules under this same name and
        /// Visit(RtfList) puts it in the class attribute, so both must derive it the same way.
        /// </summary>
        static string ListStyleClassName(RtfList rtfList)
        {
            var format = rtfList.Format;
            // we assume the list is already normalized, @i.e. no need to check for indices

            if (format.IsUnordered)
                return null; // use regular browser formatting
            // note: unordered lists do not really exist; we're just using the same mechanism for them (albeit no custom styles)

            string decoratorPrefix = null;
            // Only three decorators get a prefix; every other decorator leaves it null and ends in
            // browser formatting.
            switch (format.Decorator)
            {
                case RtfListStyleDecorator.Right:
                    decoratorPrefix = "plainnumber";
                    break;
                case RtfListStyleDecorator.ParentheseRight:
                    decoratorPrefix = "parenthesis";
                    break;
                case RtfListStyleDecorator.ParentheseBoth:
                    decoratorPrefix = "parentheses";
                    break;
            }
            if (decoratorPrefix == null)
                return null; // use regular browser formatting
            // A style with no CSS keyword cannot be put into a counter() expression, so it also
            // falls back to the browser.
            string styleName = ListNumberStyleName(format);
            if (styleName == null)
                return null; // use regular browser formatting

            // The level is appended so that nested lists at different levels get distinct class
            // names and counters.
            int levelNr = ListLevel(rtfList);
            return string.Format("{0}-{1}{2}list", decoratorPrefix, styleName, levelNr);
        }

        /// <summary>
        /// Counter name per nesting level, e.g. level 1 gives "list1"; all lists at the same level
        /// share one counter name, and each ol rule resets it.
        /// </summary>
        private static string ListCounterName(int levelNumber)
        {
            return string.Format("list{0}", levelNumber);
        }

        private static string ListCounterName(RtfList rtfList)
        {
            return ListCounterName(ListLevel(rtfList));
        }

        /// <summary>
        /// Reads the level from the list's first paragraph, so the list must have one.
        /// </summary>
        private static int ListLevel(RtfList rtfList)
        {
            return rtfList.FirstListPrargraph.Level;
        }

        private static string ListNumberStyleName(RtfListEntry entry)
        {
            return ListNumberStyleName(entry.Format);
        }

        private static string ListNumberStyleName(RtfListFormat format)
        {
            return ListNumberStyleName(format.Style);
        }

        /// <summary>
        /// Maps an RTF list style to a CSS list-style keyword, which also serves as the counter
        /// style in the generated content rule. Any unmatched value returns null; Visit(RtfList)
        /// throws InvalidDataException when no class applies and this returns null.
        /// </summary>
        public static string ListNumberStyleName(RtfListStyle rtfListStyle)
        {
            switch (rtfListStyle)
            {
                case RtfListStyle.Decimal:
                    return "decimal";
                case RtfListStyle.LowerRoman:
                    return "lower-roman";
                case RtfListStyle.UpperRoman:
                    return "upper-roman";
                case RtfListStyle.LowerAlpha:
                    return "lower-alpha";
                case RtfListStyle.UpperAlpha:
                    return "upper-alpha";
                case RtfListStyle.Disc:
                    return "disc";
                case RtfListStyle.Circle:
                    return "circle";
                case RtfListStyle.Square:
                    return "square";
                case RtfListStyle.None:
                    return "none";
            }
            return null;
        }

        #region Private Properties

        /// <summary>
        /// Browsable(false) hides this property from design-time property grids.
        /// </summary>
        [Browsable(false)]
        private MyXHtmlTextWriter XhtmlWriter
        {
            // On first access the writer is built over OutStream, which throws instead of
            // returning null when no main file can be determined. Version-2 output passes a null
            // indent and false as the third argument; version-1 passes IndentString and true.
            get
            {
                if (_XhtmlWriter == null)
                {
                    StreamWriter streamWriter = OutStream;
                    if (streamWriter != null)
                        _XhtmlWriter = new MyXHtmlTextWriter(streamWriter, CreateVersion2AHtml ? null : IndentString, !CreateVersion2AHtml);
                }
                return _XhtmlWriter;
            }
            // Closes the previous writer before replacing it, so assigning null (see
            // ReleaseXhtmlWriter) closes the output.
            set
            {
                if (_XhtmlWriter != null)
                    _XhtmlWriter.Close();
                _XhtmlWriter = value;
            }
        }

        /// <summary>
        /// Every output helper goes through this guard, so a missing writer turns writes into
        /// no-ops instead of null dereferences.
        /// </summary>
        private void WithXHtmlWriterDo(Action<MyXHtmlTextWriter> action)
        {
            if (XhtmlWriter != null)
                action(XhtmlWriter);
        }

        #endregion

        #region XHTML Output

        private void WriteLine(string lineContent)
        {
            WithXHtmlWriterDo(writer => writer.WriteLine(lineContent));
        }

        private void AddLineBreak()
        {
            WithXHtmlWriterDo(writer => writer.WriteLine());
        }

        /// <summary>
        /// Writes a br element whose id maps to the breaking part, by making that part current
        /// while the id is added. The id is added before WriteBreak, the same attribute-then-tag
        /// order that WriteStartTag uses, so it lands on the br.
        /// </summary>
        private void AddBreakTag(IAddressableRtfModelPart breakingPartSegment)
        {
            ChangeCurrentModelPartDuring(breakingPartSegment, () => WithXHtmlWriterDo(writer =>
                {
                    AddNewAtlasId();
                    writer.WriteBreak();
                }));
        }

        /// <summary>
        /// Adds the attributes, then the optional atlas id, and only then renders the begin tag, so
        /// all of them belong to this element. Only the AtlasTag, Close and NoEndTag flags change
        /// behavior here; Single and Indent are carried along but not tested.
        /// </summary>
        private void WriteStartTag(TagEntry tag)
        {
            WithXHtmlWriterDo(writer =>
                {
                    if (tag.HasAttribues)
                    {
                        foreach (var attrib in tag.Attributes)
                        {
                            writer.AddAttribute(attrib.Key, attrib.Value);
                        }
                    }
                    if (tag.HasFlag(TagFlag.AtlasTag)) AddNewAtlasId();
                    writer.RenderBeginTag(tag.Name);
                    // A Close tag is ended at once and never enters CurrentTags, so no later
                    // WriteEndTag may be issued for it.
                    if (tag.HasFlag(TagFlag.Close)) writer.RenderEndTag();
                    // Pushes the tag so that the number of open entries always matches the end
                    // tags still owed; WriteEndTag pops one entry per call.
                    if (!tag.HasAnyFlag(TagFlag.NoEndTag, TagFlag.Close)) CurrentTags.Add(tag);
                });
        }

        private void WriteStartTag(string tagName, IEnumerable<KeyValuePair<string, string>> attributes, TagFlag tagFlags)
        {
            WriteStartTag(new TagEntry(tagName, attributes, tagFlags));
        }
        /// <summary>
        /// Without explicit flags the tag gets Single only, i.e. no atlas id and a normal end tag.
        /// </summary>
        private void WriteStartTag(string tagName, IEnumerable<KeyValuePair<string, string>> attributes)
        {
            WriteStartTag(new TagEntry(tagName, attributes, TagFlag.Single));
        }
        /// <summary>
        /// TagFlag.None: no id, and the tag stays open until WriteEndTag.
        /// </summary>
        private void WriteStartTag(string tagName)
        {
            WriteStartTag(new TagEntry(tagName));
        }
        private void WriteStartTag(string tagName, TagFlag tagFlags)
        {
            WriteStartTag(tagName, new KeyValuePair<string, string>[0], tagFlags);
        }

        /// <summary>
        /// Pre-increments the counter, which starts at -1, so the first atlas tag (the body) gets
        /// id 0. The mapping entry is added even when no writer exists, because it sits outside the
        /// writer guard.
        /// </summary>
        private void AddNewAtlasId()
        {
            WithXHtmlWriterDo(writer => writer.AddAttribute(AtlasIdTagName, (++CurrentAtlasTagId).ToString()));
            AddMappingEntryForAtlasId();
        }

        /// <summary>
        /// Pops the innermost open tag and writes its end tag; with no open tags it writes nothing,
        /// so extra calls are harmless.
        /// </summary>
        private void WriteEndTag()
        {
            if (CurrentTags.Count == 0)
                return;
            WithXHtmlWriterDo(writer =>
            {
                CurrentTags.RemoveRange(CurrentTags.Count - 1, 1);
                writer.RenderEndTag();
            });
        }

        private void WriteStyle(string name, List<KeyValuePair<string, string>> attributes)
        {
            WriteStyle(name, attributes, true);
        }
        /// <summary>
        /// Emits one CSS rule, e.g. name "p" with margin-bottom 0 and margin-top 0 gives "p
        /// {margin-bottom:0;margin-top:0;}". Values are written verbatim, so callers must pass
        /// ready-made CSS values.
        /// </summary>
        private void WriteStyle(string name, IEnumerable<KeyValuePair<string, string>> attributes, bool addLineBreak)
        {
            WithXHtmlWriterDo(writer =>
            {
                writer.Write(name);
                writer.Write(" {");
                foreach (var attribute in attributes)
                {
                    writer.Write(attribute.Key);
                    writer.Write(':');
                    writer.Write(attribute.Value);
                    writer.Write(';');
                }
                writer.Write('}');
            });
            if (addLineBreak)
                AddLineBreak();
        }

        /// <summary>
        /// Only entries that received a class name, i.e. at least one attribute, produce a class
        /// rule.
        /// </summary>
        private void WriteStyle(StyleEntry entry)
        {
            if (entry.ClassName != null)
                WriteStyle("." + entry.ClassName, entry.Attributes);
        }

        /// <summary>
        /// Example: entry number 3 gives "charFormat3"; the number is the insertion order in
        /// TranslatedCharFormats.
        /// </summary>
        private string CharacterStyleClassName(StyleEntry entry)
        {
            return string.Format("charFormat{0}", entry.Nr);
        }

        private string ParagraphStyleClassName(StyleEntry entry)
        {
            return string.Format("paraFormat{0}", entry.Nr);
        }

        /// <summary>
        /// Concatenates "key:value;" pairs, e.g. margin-left 18pt gives "margin-left:18pt;"; an
        /// empty sequence gives an empty string.
        /// </summary>
        private string CreateStyleValueString(IEnumerable<KeyValuePair<string, string>> attributes)
        {
            return attributes.Aggregate("", (sum, attribute) => sum + string.Format("{0}:{1};", attribute.Key, attribute.Value));
        }

        /// <summary>
        /// Assigning null runs the setter, which closes the writer.
        /// </summary>
        private void ReleaseXhtmlWriter()
        {
            XhtmlWriter = null;
        }

        #endregion

        #region Mapping Table

        /// <summary>
        /// Records, for the id just issued, the current part's valid start and end indices and its
        /// base paragraph's original start index and number. With no current part, which is the
        /// case for the body tag written in the prolog, it stores zeros and paragraph number 1.
        /// </summary>
        private void AddMappingEntryForAtlasId()
        {
            IAddressableRtfModelPart currentModelPart = CurrentModelPart;
            if (currentModelPart == null)
            {
                MappingTable.Add(new RtfMappingEntry(CurrentAtlasTagId, 0, 0, 0, 1));
                return;
            }

            // Every addressable part that is current when an id is issued must have a base
            // paragraph.
            RtfParagraph basePar = currentModelPart.BaseParagraph;
            MappingTable.Add(new RtfMappingEntry(CurrentAtlasTagId, currentModelPart.ValidStartIndex, currentModelPart.ValidEndIndex, basePar.OriginalStartIndex, basePar.OriginalNumber));
        }

        // ReSharper disable InconsistentNaming
        public void WriteMappingTable(Stream str)
        {
            // Layout: a 16-byte header ("IDPT", UInt16 header length, UInt16 version, UInt32
            // mapping count, UInt32 anomaly count), then 16 bytes per mapping entry and 6 bytes
            // per anomaly, all in the byte order BitConverter uses on the running platform.
            int entryCount = MappingTable.Count;
            // agjusting the item count in the presence of an atlas ID 0 (no RTF fragment) entry
            if (entryCount > 0 && MappingTable.First().TagNr == 0) entryCount--;
            int anomalyEntryCount = AnomalyTable.Count;
            str.Write(Encoding.ASCII.GetBytes("IDPT"), 0, 4);           // constant 4 byte identifier
            // The value 16 equals the header size 4+2+2+4+4, i.e. the offset where the records
            // begin.
            str.Write(BitConverter.GetBytes((UInt16)16/*actually hard-coded as of 2013-04*/), 0, 2); // data set start
            str.Write(BitConverter.GetBytes((UInt16)CurrentMappingTableVersion), 0, 2);        // constant 2 byte mapping table version number
            str.Write(BitConverter.GetBytes((UInt32)entryCount), 0, 4);         // number of mapping RTF/Doc entries
            str.Write(BitConverter.GetBytes((UInt32)anomalyEntryCount), 0, 4); // RTF index anomaly count
            // Record fields go out in the order paragraph number, paragraph index, segment start,
            // segment end, which differs from the constructor's argument order.
            foreach (var mappingEntry in MappingTable)
            {
                if (mappingEntry.TagNr < 1) continue; // skip redundant entry that was used to indicate RTF segment starting the document without an atlas id tag
                str.Write(BitConverter.GetBytes((UInt32)mappingEntry.ParagraphNr), 0, 4);
                str.Write(BitConverter.GetBytes((UInt32)mappingEntry.ParagraphIndex), 0, 4);
                str.Write(BitConverter.GetBytes((UInt32)mappingEntry.TagSegmentStartIndex), 0, 4);
                str.Write(BitConverter.GetBytes((UInt32)mappingEntry.TagSegmentEndIndex), 0, 4);

            }
            // SortedDictionary enumerates in ascending key order, so anomalies are written sorted
            // by RTF offset.
            foreach (KeyValuePair<int, int> anomaly in AnomalyTable)
            {
                str.Write(BitConverter.GetBytes((UInt32)anomaly.Key), 0, 4);
                // The value is stored as a 16-bit signed number, so it must lie within -32768 to
                // 32767 to read back unchanged.
                str.Write(BitConverter.GetBytes((Int16)anomaly.Value), 0, 2);
            }
        }
        /// <summary>
        /// UTF-8 is used both for the main stream and for the charset declared in the meta tag via
        /// WebName.
        /// </summary>
        private readonly Encoding Encoding = Encoding.UTF8;
        // ReSharper restore InconsistentNaming

        private int CurrentAtlasTagId = -1;

        #endregion

        #region File/Directory Handling

        /// <summary>
        /// One row of the lookup file: it ties an atlas id to an RTF segment range and to the
        /// paragraph that contains it.
        /// </summary>
        internal class RtfMappingEntry
        {
            internal int TagNr;
            internal int ParagraphIndex;
            internal int TagSegmentStartIndex;
            internal int TagSegmentEndIndex;
            internal int ParagraphNr;


            /// <summary>
            /// Offset of the segment from its paragraph's start, e.g. start 120 and paragraph index
            /// 100 give 20.
            /// </summary>
            internal int TagSegmentOffset { get { return TagSegmentStartIndex - ParagraphIndex; } }

            public RtfMappingEntry(int tagNr, int tagSegmentStartIndex, int tagSegmentEndIndex, int paragraphIndex, int paragraphNr)
            {
                TagNr = tagNr;
                TagSegmentStartIndex = tagSegmentStartIndex;
                TagSegmentEndIndex = tagSegmentEndIndex;
                ParagraphIndex = paragraphIndex;
                ParagraphNr = paragraphNr;
            }
        }

        /// <summary>
        /// Filled in id order, since every AddNewAtlasId increments the id and appends exactly one
        /// entry.
        /// </summary>
        internal readonly List<RtfMappingEntry> MappingTable = new List<RtfMappingEntry>();
        // ReSharper disable once MemberCanBePrivate.Global
        internal readonly SortedDictionary<int, int> AnomalyTable = new SortedDictionary<int, int>(); // key: index in rtf file preceding replaced character
        /// <summary>
        /// Set when the TargetDirectory getter had to create the directory; ReleaseResources
        /// deletes the directory only in that case.
        /// </summary>
        private bool CreatedTargetDirectory;

        private DirectoryInfo _TargetDirectory;
        // ReSharper disable once MemberCanBePrivate.Global
        public string TargetDirectoryName { get { return TargetDirectory.FullName; } set { TargetDirectory = new DirectoryInfo(value); } }
        /// <summary>
        /// Null until MainFile has been accessed, which GenerateAHtml does through the output
        /// stream.
        /// </summary>
        public string MainFilePath { get { return _MainFile == null ? null : _MainFile.FullName; } }
        /// <summary>
        /// Defaults to a new folder under the temp path named by a GUID in "N" format (32 hex
        /// digits, no hyphens). Refresh after Create is needed because DirectoryInfo caches Exists.
        /// </summary>
        private DirectoryInfo TargetDirectory
        {
            get
            {
                if (_TargetDirectory == null)
                    _TargetDirectory = new DirectoryInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")));
                if (!_TargetDirectory.Exists)
                {
                    _TargetDirectory.Create();
                    _TargetDirectory.Refresh();
                    CreatedTargetDirectory = true;
                }
                return _TargetDirectory;
            }
            set
            {
                _TargetDirectory = value;
                CreatedTargetDirectory = false;
            }
        }

        /// <summary>
        /// Images are stored beside main.html, so the img src can be a bare file name.
        /// </summary>
        private DirectoryInfo AuxContentDirectory { get { return TargetDirectory; } }
        private FileInfo _MainFile;
        /// <summary>
        /// Cached after the first successful lookup; stays null while the target directory does not
        /// exist.
        /// </summary>
        private FileInfo MainFile
        {
            get
            {
                if (_MainFile == null)
                {
                    var td = TargetDirectory;
                    if (td != null && td.Exists)
                        _MainFile = new FileInfo(Path.Combine(td.FullName, "main.html"));
                }
                return _MainFile;
            }
        }

        private FileInfo _MappingFile;
        /// <summary>
        /// An existing lookup file is deleted on first access because FileInfo.OpenWrite does not
        /// truncate, and a shorter new table would otherwise leave old trailing bytes.
        /// </summary>
        private FileInfo MappingFile
        {
            get
            {
                if (_MappingFile == null)
                {
                    var td = TargetDirectory;
                    if (td != null && td.Exists)
                    {
                        _MappingFile = new FileInfo(Path.Combine(td.FullName, "lookup"));
                        if (_MappingFile.Exists)
                            _MappingFile.Delete();
                    }
                }
                return _MappingFile;
            }
        }


        private StreamWriter _OutStream;
        /// <summary>
        /// Created on first access and overwrites main.html (append false) using the UTF-8
        /// encoding. When no main file exists it throws AccessViolationException, which propagates
        /// out of every output call that reaches it.
        /// </summary>
        private StreamWriter OutStream
        {
            get
            {
                if (_OutStream == null)
                {
                    var mf = MainFile;
                    if (mf != null)
                        OutStream = new StreamWriter(mf.FullName, false, Encoding);
                }
                if (_OutStream == null)
                    throw new AccessViolationException();
                return _OutStream;
            }
            // Closes the old stream before storing the new one; assigning null just closes and
            // clears it.
            set
            {
                if (_OutStream != null)
                {
                    _OutStream.Close();
                }
                _OutStream = value;
                if (value == null)
                    return;
                value.NewLine = CreateVersion2AHtml ? "\n" : null; // line terminators normally are determined at constructor time and he default in .Net on Windows is CR+LF; we want to use just LF for output files that are to be jointly version controlled on any platform
            }
        }
        /// <summary>
        /// Finish calls this after releasing the writer, so the writer is closed before its
        /// underlying stream.
        /// </summary>
        private void ReleaseOutStream()
        {
            OutStream = null;
        }

        #endregion

        #region Output

        /// <summary>
        /// Leaves html and body open on the tag stack; WriteEpilog closes exactly those two. The
        /// meta tags use Close and are never pushed, head and title are closed here, and body is
        /// the first atlas tag, so it gets id 0 with no model part.
        /// </summary>
        private void WriteProlog()
        {
            WriteLine(@"<!DOCTYPE html>");
            WriteStartTag("html");
            {
                WriteStartTag("head");
                {
                    WriteStartTag("meta", new[]
                    {
                        new KeyValuePair<string, string>("http-equiv", "Content-type"),
                        new KeyValuePair<string, string>("content", "text/html; charset=" + Encoding.WebName),
                    }, TagFlag.Single | TagFlag.Close);
                    WriteStartTag("meta", new[]
                    {
                        new KeyValuePair<string, string>("name", "generator"),
                        new KeyValuePair<string, string>("content",
                        string.Format("Rtf2AHtmlGenerator [Version {0}][Converter {1}]",
                        (CreateVersion2AHtml ? 2 : 1), Assembly.GetExecutingAssembly().GetName().Version)),
                    }, TagFlag.Single | TagFlag.Close);
                    WriteStartTag("title", TagFlag.Single);
                    {
                        // Writes straight through the property rather than the guard, so it relies
                        // on the writer existing, which the preceding WriteStartTag calls have
                        // already required.
                        XhtmlWriter.Write("ElsaTia Html Document");
                    }
                    WriteEndTag();
                    WriteStyles();
                }
                WriteEndTag();
                WriteStartTag("body", TagFlag.AtlasTag);
            }
        }

        /// <summary>
        /// Rules are emitted in a fixed order: body, p, span/pre-ws, character classes, paragraph
        /// classes, list counters, tables. Under CSS rules a later rule of equal specificity wins.
        /// </summary>
        private void WriteStyles()
        {
            WriteStartTag("style", new[] { new KeyValuePair<string, string>("type", "text/css") });

            var defCharFormat = Document.DefaultCharFormat;
            var bodyAttributes = new List<KeyValuePair<string, string>>();
            // The indexer throws if the default format was not translated; GenerateAHtml
            // translates both defaults before writing the prolog.
            if (defCharFormat != null)
                bodyAttributes.AddRange(TranslatedCharFormats[defCharFormat].Attributes);
            if (CreateVersion2AHtml)
                bodyAttributes.Add(new KeyValuePair<string, string>("white-space", UsesPreWrapPreserveWhiteSpaceStrategy ? "pre-wrap" : "pre"));
            if (bodyAttributes.Any())
                WriteStyle("body", bodyAttributes);

            var pAttributes = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("margin-bottom", "0"),
                new KeyValuePair<string, string>("margin-top", "0"),
            };
            var defParaFormat = Document.DefaultParaFormat;
            if (defParaFormat != null)
            {
                var defParaEntry = TranslatedParaFormats[defParaFormat];
                // Example: if the default paragraph format sets SpaceBefore 6, the entry
                // margin-top:0 is removed here and margin-top:6px is appended next, so each key
                // appears only once in the p rule.
                pAttributes.RemoveAll(kv => !defParaEntry.Attributes.FirstOrDefault(kvPara => kvPara.Key.Equals(kv.Key, StringComparison.Ordinal)).Equals(default(KeyValuePair<string, string>))); // for identical keys overrule any character format settings with ones from the corresponding paragraph format
                pAttributes.AddRange(defParaEntry.Attributes); // note: AddRange would overwrite character/paragraph formatting for identical keys; but we removed the offending formats above
            }
            WriteStyle("p", pAttributes);

            var multiSpaceSelector = "." + MultiSpaceClassName;
            var multiSpaceAttributes = new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("white-space", "pre-wrap") };
            WriteStyle("span, " + multiSpaceSelector, multiSpaceAttributes); // for RTF conversions take care of redundant whitespace chars at the end of a line introudced by blanket CSS settings - they would otherwise be "wrapped" to the next line, which is undesried

            // Number 0 belongs to the default format, which is translated first and already
            // applied through the body rule. The others, numbered 1 to Count-1, are placed at
            // index Nr-1 so the classes come out in number order regardless of dictionary
            // enumeration order; e.g. four entries give an array of three.
            if (TranslatedCharFormats.Count > 1)
            {
                var charFormats = new RtfCharFormat[TranslatedCharFormats.Count - 1];
                foreach (var kv in TranslatedCharFormats)
                {
                    if (kv.Value.Nr != 0)
                        charFormats[kv.Value.Nr - 1] = kv.Key;
                }
                foreach (var fmt in charFormats)
                    WriteStyle(TranslatedCharFormats[fmt]);
            }
            if (TranslatedParaFormats.Count > 1)
            {
                var paraFormats = new RtfParagraphFormat[TranslatedParaFormats.Count - 1];
                foreach (var kv in TranslatedParaFormats)
                {
                    if (kv.Value.Nr != 0)
                        paraFormats[kv.Value.Nr - 1] = kv.Key;
                }
                foreach (var fmt in paraFormats)
                    WriteStyle(TranslatedParaFormats[fmt]);
            }

            // One rule set per distinct class name. For "parenthesis-decimal1list" it writes the
            // ol rule with counter-reset:list1, the li rule hiding the native marker, and an
            // li:before rule with counter-increment:list1, content "" counter(list1,decimal) ") "
            // and left:-1.4em.
            if (Document.Lists.Count > 0)
            {
                // note: the following scheme does not support some highly uncommomn constructs, e.g. decimal list with upper roman, graceful degradation should be used
                var definedClasses = new HashSet<string>(StringComparer.Ordinal);
                Document.WithAllListsDoWhile(rtfList =>
                    {
                        var className = ListStyleClassName(rtfList);
                        if (className != null && !definedClasses.Contains(className))
                        {
                            definedClasses.Add(className);
                            var styleName = ListNumberStyleName(rtfList);
                            var counterName = ListCounterName(rtfList);

                            var decPrefix = "";
                            var decSuffix = "";
                            float leftAdjustment = 0; // this part is left empty for the case of "unordrered lists", but some properties are still set; for clarity actually treat this case separately
                            switch (rtfList.Format.Decorator)
                            {
                                case RtfListStyleDecorator.ParentheseRight:
                                    decSuffix = ") ";
                                    leftAdjustment = -1.4f;
                                    break;
                                case RtfListStyleDecorator.ParentheseBoth:
                                    decPrefix = "(";
                                    decSuffix = ") ";
                                    leftAdjustment = -1.7f;
                                    break;
                                case RtfListStyleDecorator.Right:
                                    decSuffix = " ";
                                    leftAdjustment = -1.4f;
                                    break;
                                // note: other cases like RtfListStyleDecorator.Left or RtfListStyleDecorator.None still have "Right" or "None" in lower bits, but do not have specialized styles => do by regular browser-generated lists
                            }
                            WriteStyle(string.Format("ol.{0}", className), new List<KeyValuePair<string, string>>()
                                {
                                    new KeyValuePair<string, string>("counter-reset", counterName),
                                });
                            WriteStyle(string.Format("ol.{0} > li", className), new List<KeyValuePair<string, string>>()
                                {
                                    new KeyValuePair<string, string>("list-style", "none"), 
                                    new KeyValuePair<string, string>("position", "relative")
                                });
                            string selector = string.Format("ol.{0} > li:before", className);
                            var properties = new List<KeyValuePair<string, string>>();
                            properties.Add(new KeyValuePair<string, string>("counter-increment", counterName));
                            properties.Add(new KeyValuePair<string, string>("content", string.Format("\"{0}\" counter({1},{2}) \"{3}\"", decPrefix, counterName, styleName, decSuffix)));
                            properties.Add(new KeyValuePair<string, string>("position", "absolute"));
                            // Formatted with one decimal place and the invariant culture, e.g.
                            // -1.4 gives "-1.4em" and 0 gives "0.0em".
                            properties.Add(new KeyValuePair<string, string>("left", leftAdjustment.ToString("0.0em", CultureInfo.InvariantCulture)));
                            WriteStyle(selector, properties);
                        }
                        return true;
                    });
            }

            // Fixed layout with collapsed borders, so the col widths written by Visit(RtfTable)
            // govern column sizes and long words break inside cells.
            var tableAttributes = new List<KeyValuePair<string, string>>();
            tableAttributes.Add(new KeyValuePair<string, string>("border-collapse", "collapse"));
            tableAttributes.Add(new KeyValuePair<string, string>("word-wrap", "break-word"));
            tableAttributes.Add(new KeyValuePair<string, string>("table-layout", "fixed"));
            WriteStyle("table", tableAttributes);

            // The last rule is written without a trailing line break, directly before the style
            // element is closed.
            WriteStyle("table, td, th", new List<KeyValuePair<string, string>>() { new KeyValuePair<string, string>("border", "0px solid black"), new KeyValuePair<string, string>("vertical-align", "top") }, false);
            WriteEndTag();
        }

        /// <summary>
        /// Pops body and then html; this requires the visitor to have left the tag stack balanced.
        /// </summary>
        private void WriteEpilog()
        {
            WriteEndTag();
            WriteEndTag();
        }

        /// <summary>
        /// Does nothing while the target directory does not exist; the finally block closes the
        /// stream even if writing throws.
        /// </summary>
        private void WriteMappingTable()
        {
            if (MappingFile == null) return;
            var stream = MappingFile.OpenWrite();
            try
            {
                WriteMappingTable(stream);
            }
            finally
            {
                stream.Close();
            }
        }

        #endregion

        # region Helper methods and properties for node-dependent output

        /// <summary>
        /// The model part whose indices go into the mapping entry of any id issued now; null only
        /// outside all visits.
        /// </summary>
        private IAddressableRtfModelPart CurrentModelPart;
        /// <summary>
        /// Handler of the paragraph currently being written; nested paragraphs save the outer
        /// handler in Process and restore it when they end.
        /// </summary>
        private ParagraphHandler MyParagraphHandler;

        /// <summary>
        /// Runs on both the success and failure paths of GenerateAHtml, closing the writer and then
        /// the stream.
        /// </summary>
        private void Finish()
        {
            ReleaseXhtmlWriter();
            ReleaseOutStream();
        }

        /// <summary>
        /// Reads false and ignores writes while no handler exists, so callers need no null check.
        /// </summary>
        private bool ContinueParagraph
        {
            get { return MyParagraphHandler != null && MyParagraphHandler.ContinueParagraph; }
            set
            {
                if (MyParagraphHandler != null)
                {
                    MyParagraphHandler.ContinueParagraph = value;
                }
            }
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public void AddPendingBreak(TextualContentRepresentationPart pendingBreak)
        {
            if (MyParagraphHandler == null)
                return;
            MyParagraphHandler.AddPendingBreak(pendingBreak);
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public void ValidateStartOfParagraph()
        {
            if (MyParagraphHandler == null)
                return;
            MyParagraphHandler.ValidateStart();
        }

        /// <summary>
        /// Restores the previous part after the action, so nested visits (table, row, cell,
        /// paragraph) each attribute their own ids; the restore only happens when the action
        /// returns normally.
        /// </summary>
        private void ChangeCurrentModelPartDuring(IAddressableRtfModelPart modelPart, Action action)
        {
            var origModelPart = CurrentModelPart;
            CurrentModelPart = modelPart;
            action();
            CurrentModelPart = origModelPart;
        }
        #endregion

        #region Visitor Processing

        /// <summary>
        /// Clears any leftover handler and visits the top-level segments, stopping as soon as
        /// Continue turns false.
        /// </summary>
        public void Visit(RtfDocument rtfDocument)
        {
            if (!Continue)
                return;
            MyParagraphHandler = null;
            // note: lists are pretty much independent of the other content and do not have to be analyzed with the visitor
            rtfDocument.WithAllSegmentsDoWhile(seg =>
                {
                    seg.Accept(this);
                    return Continue;
                });
        }

        /// <summary>
        /// Shares one handler across paragraphs joined by a vertical-tab break. Example: paragraph
        /// A ends in a VT break and B ends normally. A creates handler H and sets
        /// ContinueParagraph, and its break is queued. B reuses H; ValidateStart writes A's break
        /// as br inside the same p before B's text, and because B does not continue,
        /// TerminateParagraph closes the p. An empty paragraph writes no content; its break is
        /// queued and becomes a p holding a br.
        /// </summary>
        private void Process(RtfParagraph rtfParagraph, Action createStartTagAction)
        {
            ParagraphHandler myPreviousParagraphHandler = null;
            var breakingPart = rtfParagraph.BreakingPart();
            var paragraphIsEmpty = rtfParagraph.IsEmpty();
            if (!ContinueParagraph)
            {
                // The outer handler is saved because list items and table cells open paragraphs
                // while another handler is still active.
                myPreviousParagraphHandler = MyParagraphHandler;
                MyParagraphHandler = new ParagraphHandler(this, createStartTagAction);
            }


            // A paragraph without a breaking part never continues into the next one.
            var shouldContinueParagraph = breakingPart != null && breakingPart.SpecifiesVTBreak();
            ContinueParagraph = shouldContinueParagraph;

            if (!paragraphIsEmpty)
            {
                rtfParagraph.WithAllBasicSegmentsDoWhile(seg =>
                {
                    seg.Accept(this);
                    return Continue;
                });
            }

            // Breaks of empty or continuing paragraphs are queued so they turn into br output; a
            // normal paragraph's final break is represented by closing its p.
            if (paragraphIsEmpty || ContinueParagraph)
            {
                AddPendingBreak(breakingPart);
            }

            // When processing has stopped, the handler is left as is and no closing output
            // follows, since GenerateAHtml skips the epilog.
            if (!Continue)
                return;

            if (!ContinueParagraph)
            {
                MyParagraphHandler.TerminateParagraph();
                MyParagraphHandler = myPreviousParagraphHandler;
            }
        }

        /// <summary>
        /// The paragraph is current while its start tag runs, so the p id maps to the paragraph.
        /// The class attributes are computed once, before the deferred start-tag action might run.
        /// </summary>
        public void Visit(RtfParagraph rtfParagraph)
        {
            if (!Continue)
                return;
            UpdateStatus();
            ChangeCurrentModelPartDuring(rtfParagraph, () =>
            {
                var attributes = GetClassAttributes(rtfParagraph.Format);

                // The start tag is only written when ParagraphHandler first needs it, either
                // before content or when pending breaks are written.
                Process(rtfParagraph, () => WriteStartTag("p", attributes, TagFlag.Indent | TagFlag.AtlasTag));
            });
        }

        /// <summary>
        /// Break parts are only queued; text parts first open the paragraph, then write a span
        /// whose id maps to the part. Anomaly offsets are made absolute, e.g. part start 500 and
        /// key 3 give AnomalyTable[503].
        /// </summary>
        private void Process(TextualContentRepresentationPart part, KeyValuePair<string, string>[] spanAttrbutes)
        {

            if (part.SpecifiesBreak)
            {
                AddPendingBreak(part);
            }
            else
            {
                ValidateStartOfParagraph();

                ChangeCurrentModelPartDuring(part, () => WriteSpan(spanAttrbutes, part.EncodedText));

                if (part.IndexAnomalies.Any())
                {
                    var rtfOffset = part.OriginalStartIndex;
                    foreach (KeyValuePair<int, int> entry in part.IndexAnomalies)
                    {
                        AnomalyTable[rtfOffset + entry.Key] = entry.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Hidden fragments produce no output and no ids. The callback always returns true, so
        /// cancellation is only observed in the nested calls that check Continue.
        /// </summary>
        public void Visit(RtfTextFragment rtfTextFragment)
        {
            if (!Continue || rtfTextFragment.IsHidden())
                return;

            var attributes = GetClassAttributes(rtfTextFragment.Format);

            rtfTextFragment.TextRepresentation.WhithAllEnabledPartsDoWhile(part =>
            {
                Process(part, attributes);
                return true;
            });
        }

        /// <summary>
        /// Empty text creates neither a span nor an id. The text is written as-is because
        /// NormalizeTextFragments already encoded it.
        /// </summary>
        private void WriteSpan(KeyValuePair<string, string>[] attributes, string alreadyEncodedText)
        {
            if (alreadyEncodedText.Length == 0)
                return;
            WriteStartTag("span", attributes, TagFlag.AtlasTag);
            XhtmlWriter.Write(alreadyEncodedText);
            WriteEndTag();
        }

        /// <summary>
        /// LeftOffset is clamped at zero and converted from twips to points, e.g. 360 twips give
        /// margin-left:18pt. Column widths are the differences between successive cell positions,
        /// starting at LeftOffset or 0: offset 100 with positions 2100 and 4100 gives two columns
        /// of 2000 twips, i.e. 100pt each.
        /// </summary>
        public void Visit(RtfTable rtfTable)
        {
            if (!Continue)
                return;
            ChangeCurrentModelPartDuring(rtfTable, () =>
            {
                var spanAttributes = new List<KeyValuePair<string, string>>();
                var tableStyles = new List<KeyValuePair<string, string>>();
                if (rtfTable.LeftOffset != null)
                    tableStyles.Add(new KeyValuePair<string, string>("margin-left", MakeStyleValue.TwipsAsPtString(Math.Max(0, rtfTable.LeftOffset.Value))));
                if (tableStyles.Count > 0)
                    spanAttributes.Add(new KeyValuePair<string, string>("style", CreateStyleValueString(tableStyles)));
                WriteStartTag("table", spanAttributes, TagFlag.Single | TagFlag.AtlasTag);
                if (rtfTable.CellPositions != null && rtfTable.CellPositions.Length > 0)
                {
                    WriteStartTag("colgroup", TagFlag.Single | TagFlag.AtlasTag);
                    {
                        int previousPosition = rtfTable.LeftOffset ?? 0;
                        foreach (int pos in rtfTable.CellPositions)
                        {
                            var colPropAttributes = new[] { new KeyValuePair<string, string>("width", MakeStyleValue.TwipsAsPtString(pos - previousPosition)) };

                            var colAttributes = new[] { new KeyValuePair<string, string>("style", CreateStyleValueString(colPropAttributes)) };
                            WriteStartTag("col", colAttributes, TagFlag.Single | TagFlag.Close | TagFlag.AtlasTag);
                            previousPosition = pos;
                        }
                    }
                    WriteEndTag();
                }
                // Version-2 output adds a tbody that reuses the table's attribute list, so it
                // carries the same margin style; it is closed before the table.
                if (CreateVersion2AHtml)
                    WriteStartTag("tbody", spanAttributes, TagFlag.Single | TagFlag.AtlasTag);

                // now the contents - recursion down the way
                rtfTable.WithRowsDoWhile(row =>
                {
                    row.Accept(this);
                    return Continue;
                });

                if (Continue && CreateVersion2AHtml) WriteEndTag();
                if (Continue) WriteEndTag();
            });
        }

        /// <summary>
        /// Opens the paragraph first, then names the image by the hex digits of its hash plus its
        /// original extension inside the output folder. An identical image that is already stored
        /// makes the temporary file redundant, so it is deleted and both img tags share one file.
        /// ImageFile is cleared because the temporary file has been moved or deleted.
        /// </summary>
        public void Visit(RtfEmbeddedObject rtfEmbeddedObject)
        {
            if (!Continue)
                return;
            ValidateStartOfParagraph();
            ChangeCurrentModelPartDuring(rtfEmbeddedObject, () =>
            {
                var tmpFile = rtfEmbeddedObject.ImageFile;
                var hash = PartialMD5.PartialMD5.ComputeHash(tmpFile);
                // BitConverter.ToString yields pairs like "AB-CD"; removing the hyphens leaves a
                // plain hex string usable as a file name.
                var hashString = BitConverter.ToString(hash).Replace("-", "");
                var imgFile = new FileInfo(Path.Combine(AuxContentDirectory.FullName, hashString + tmpFile.Extension));
                if (!imgFile.Exists)
                    tmpFile.MoveTo(imgFile.FullName);
                else
                    tmpFile.Delete();
                rtfEmbeddedObject.ImageFile = null;
                var imgAttributes = new[]
                {
                    new KeyValuePair<string, string>("src", imgFile.Name), 
                    new KeyValuePair<string, string>("width", rtfEmbeddedObject.OriginalWidth.ToString()), 
                    new KeyValuePair<string, string>("height", rtfEmbeddedObject.OriginalHeight.ToString()), 
                };
                // The Close flag ends the img at once, so it is not pushed onto the tag stack.
                WriteStartTag("img", imgAttributes, TagFlag.Close | TagFlag.AtlasTag);
            });
        }

        /// <summary>
        /// The anchor wraps whatever its segment produces; the URL was already normalized in
        /// NormalizeTextFragments.
        /// </summary>
        public void Visit(RtfHyperlink rtfHyperlink)
        {
            if (!Continue)
                return;

            ValidateStartOfParagraph();

            ChangeCurrentModelPartDuring(rtfHyperlink, () =>
            {
                var anchorAttributes = new[] { new KeyValuePair<string, string>("href", rtfHyperlink.Url) };
                WriteStartTag("a", anchorAttributes, TagFlag.AtlasTag);
                rtfHyperlink.AnchorSegment.Accept(this);
                WriteEndTag();
            });
        }
        /// <summary>
        /// Returns true whenever a border object exists, even if neither width nor color is set.
        /// Example: 20 twips give "border-width:1pt".
        /// </summary>
        private bool AddBorderStyles(string styleName, RtfBorder rtfBorder, ICollection<KeyValuePair<string, string>> styleAttributes)
        {
            if (rtfBorder == null)
                return false;
            if (rtfBorder.TwipsWidth != null)
                styleAttributes.Add(new KeyValuePair<string, string>(styleName + "-width", MakeStyleValue.TwipsAsPtString(rtfBorder.TwipsWidth.Value)));
            if (rtfBorder.Color != null)
                styleAttributes.Add(new KeyValuePair<string, string>(styleName + "-color", WebColorString(rtfBorder.Color)));
            return true;
        }
        /// <summary>
        /// A border for all sides takes precedence; the per-side borders are only looked at when it
        /// is absent.
        /// </summary>
        private void AddBorderStyles(RtfBorders rtfBorders, ICollection<KeyValuePair<string, string>> styleAttributes)
        {
            if (AddBorderStyles("border", rtfBorders.All, styleAttributes))
                return; // overriden; no separate border properties are to be expected
            AddBorderStyles("border-left", rtfBorders.Left, styleAttributes);
            AddBorderStyles("border-top", rtfBorders.Top, styleAttributes);
            AddBorderStyles("border-right", rtfBorders.Right, styleAttributes);
            AddBorderStyles("border-bottom", rtfBorders.Bottom, styleAttributes);
        }

        /// <summary>
        /// Inactive rows produce nothing. Empty rows get generated content before output so their
        /// cells still render. Padding is only written when its unit value is 3.
        /// </summary>
        public void Visit(RtfTableRow rtfTableRow)
        {
            if (!Continue)
                return;
            if (rtfTableRow.Inactive)
                return;
            if (rtfTableRow.IsEmpty())
            {
                rtfTableRow.GenerateFakeContent();
            }
            ChangeCurrentModelPartDuring(rtfTableRow, () =>
            {
                var rowStyle = new List<KeyValuePair<string, string>>();

                if (rtfTableRow.PaddingLeft != null && rtfTableRow.PaddingUnitLeft != null && rtfTableRow.PaddingUnitLeft.Value == 3) // 3 presumably means twips
                    rowStyle.Add(new KeyValuePair<string, string>("padding-left", MakeStyleValue.TwipsAsPtString(rtfTableRow.PaddingLeft.Value)));
                if (rtfTableRow.PaddingRight != null && rtfTableRow.PaddingUnitRight != null && rtfTableRow.PaddingUnitRight.Value == 3) // 3 presumably means twips
                    rowStyle.Add(new KeyValuePair<string, string>("padding-right", MakeStyleValue.TwipsAsPtString(rtfTableRow.PaddingRight.Value)));
                if (rtfTableRow.Borders != null)
                    AddBorderStyles(rtfTableRow.Borders, rowStyle);

                var spanAttributes = new KeyValuePair<string, string>[0];
                if (rowStyle.Count > 0)
                    spanAttributes = new[]
                        {
                            new KeyValuePair<string, string>("style", CreateStyleValueString(rowStyle)), 
                        };
                WriteStartTag("tr", spanAttributes, TagFlag.Single | TagFlag.AtlasTag);
                // Each cell visit checks Continue itself, so the loop needs no break on
                // cancellation.
                foreach (var rtfTableCell in rtfTableRow.Cells)
                {
                    rtfTableCell.Accept(this);
                }
                if (Continue)
                    WriteEndTag();
            });
        }

        /// <summary>
        /// Inactive cells are skipped unless they carry generated segments. Spans are stored as
        /// extra cells, so HSpan 2 gives colspan 3. Background colors are resolved through the
        /// owning table's color data and skipped when unresolved. Generated segments are visited
        /// even for inactive cells, after any real content.
        /// </summary>
        public void Visit(RtfTableCell rtfTableCell)
        {
            if (!Continue)
                return;
            if (rtfTableCell.Inactive && !rtfTableCell.FakeSegments.Any())
                return;

            // fake segments are not processed by the stand-dalone implemented visitor mechanism here because they are individually anchored to the owning objects (table row, table)
            ChangeCurrentModelPartDuring(rtfTableCell, () =>
            {
                var tableCellAttributes = new List<KeyValuePair<string, string>>();
                var tableCellStyles = new List<KeyValuePair<string, string>>();
                if (rtfTableCell.HSpan > 0)
                    tableCellAttributes.Add(new KeyValuePair<string, string>("colspan", (rtfTableCell.HSpan + 1).ToString()));
                if (rtfTableCell.VSpan > 0)
                    tableCellAttributes.Add(new KeyValuePair<string, string>("rowspan", (rtfTableCell.VSpan + 1).ToString()));
                if (rtfTableCell.BackgroundColorIndex != null)
                {
                    var colorString = WebColorString(rtfTableCell.Row.Table, rtfTableCell.BackgroundColorIndex.Value);
                    if (colorString != null)
                        tableCellStyles.Add(new KeyValuePair<string, string>("background-color", colorString));
                }

                if (rtfTableCell.Borders != null)
                    AddBorderStyles(rtfTableCell.Borders, tableCellStyles);

                if (tableCellStyles.Count > 0)
                    tableCellAttributes.Add(new KeyValuePair<string, string>("style", CreateStyleValueString(tableCellStyles)));

                WriteStartTag("td", tableCellAttributes.ToArray(), TagFlag.Single | TagFlag.AtlasTag);

                if (!rtfTableCell.Inactive)
                {
                    // segments contained in a cell
                    rtfTableCell.WithAllSegmentsDoWhile(segment =>
                    {
                        segment.Accept(this);
                        return Continue;
                    });
                }
                foreach (var segment in rtfTableCell.FakeSegments)
                {
                    segment.Accept(this);
                }
                if (Continue)
                    WriteEndTag();
            });
        }

        /// <summary>
        /// Writes a paragraph holding only a br. The br is opened without Close and so is pushed,
        /// which is why two WriteEndTag calls are needed. Unlike the other visits, the tags are
        /// opened without a Continue check at entry.
        /// </summary>
        public void Visit(RtfFakeTableCellParagraph rtfFakeTableCellParagraph)
        {
            ChangeCurrentModelPartDuring(rtfFakeTableCellParagraph, () =>
            {
                var pAttributes = new List<KeyValuePair<string, string>>();
                WriteStartTag("p", pAttributes, TagFlag.Indent | TagFlag.AtlasTag);
                WriteStartTag("br", pAttributes, TagFlag.AtlasTag);
                if (Continue)
                {
                    WriteEndTag();
                    WriteEndTag();
                }
            });
        }

        /// <summary>
        /// Formats each channel as two uppercase hex digits, e.g. 255, 128, 0 gives "#FF8000".
        /// </summary>
        private static string WebColorString(int red, int green, int blue)
        {
            return (new[] { red, green, blue }).Aggregate("#", (sum, value) => sum + value.ToString("X2"));
        }
        private static string WebColorString(RtfColor color)
        {
            int red, green, blue;
            // Returns null when the color cannot be resolved.
            return !color.GetColor(out red, out green, out blue) ? null : WebColorString(red, green, blue);
        }

        /// <summary>
        /// Resolves the index through DomLoader, so it requires the loader created by InitDocument.
        /// </summary>
        private string WebColorString(RtfTable rtfTable, int colorIndex)
        {
            int red, green, blue;
            return !DomLoader.GetColor(rtfTable, colorIndex, out red, out green, out blue) ? null : WebColorString(red, green, blue);
        }
        /// <summary>
        /// Joins the pairs with "; " and no trailing semicolon, e.g. "text-indent:0pt;
        /// margin-left:0pt".
        /// </summary>
        private KeyValuePair<string, string> CreatStyleAttribute(IEnumerable<KeyValuePair<string, string>> styles)
        {
            var styleAttributes = styles.Aggregate("", (sum, style) => sum + (sum.Length > 0 ? "; " : "") + style.Key + ":" + style.Value);
            return new KeyValuePair<string, string>("style", styleAttributes);
        }

        /// <summary>
        /// Unordered lists use ul, all others ol. A list with a custom class uses the private
        /// counter rules from WriteStyles; otherwise the list-style-type is set inline, and a style
        /// without a keyword throws InvalidDataException.
        /// </summary>
        public void Visit(RtfList rtfList)
        {
            if (!Continue)
                return;
            ChangeCurrentModelPartDuring(rtfList, () =>
            {
                string tag = rtfList.Format.IsUnordered ? "ul" : "ol";
                var listAttributes = new List<KeyValuePair<string, string>>();
                var listStyle = ListStyleClassName(rtfList);

                var styleValues = new List<KeyValuePair<string, string>>();
                if (rtfList.LeftIndent != null)
                {
                    // Example: LeftIndent 36 gives margin-left:18pt, and LeftIndent 10 is clamped
                    // to 0pt.
                    var adjustedIndent = Math.Max(0, (float)rtfList.LeftIndent.Value - 18f);
                    // Note: list item indent becomes our marker indent + grace
                    styleValues.Add(new KeyValuePair<string, string>("margin-left", MakeStyleValue.AsString(adjustedIndent)));
                }
                // The field is read by Visit(RtfListParagraph) for the entries that follow and is
                // overwritten by every list visit, including nested ones.
                ListUsesPrivateCounter = listStyle != null;
                if (ListUsesPrivateCounter)
                    listAttributes.Add(new KeyValuePair<string, string>("class", listStyle));
                else
                {
                    var listStyleType = ListNumberStyleName(rtfList);
                    if (listStyleType != null)
                        styleValues.Add(new KeyValuePair<string, string>("list-style-type", listStyleType));
                    else
                        throw new InvalidDataException();
                }
                if (styleValues.Count > 0)
                    listAttributes.Add(CreatStyleAttribute(styleValues));

                WriteStartTag(tag, listAttributes, TagFlag.Single | TagFlag.AtlasTag);
                foreach (var listEntry in rtfList.Entries)
                {
                    listEntry.Accept(this);
                    if (!Continue)
                    {
                        break;
                    }
                }
                if (Continue)
                    WriteEndTag();
            });
        }

        /// <summary>
        /// Writes an li, a p for each related paragraph, and then any nested lists, all inside that
        /// li. An explicit start of 5 becomes counter-reset " list2 4" under a private counter, so
        /// the next increment shows 5; otherwise it becomes value="5".
        /// </summary>
        public void Visit(RtfListParagraph rtfListParagraph)
        {
            if (!Continue)
                return;
            UpdateStatus();

            ChangeCurrentModelPartDuring(rtfListParagraph, () =>
            {
                var rtfList = rtfListParagraph.ParentList;
                var listItemAttributes = new List<KeyValuePair<string, string>>();
                var listItemStyleValues = new List<KeyValuePair<string, string>>();
                if (rtfListParagraph.Format.ExplicitStart != null)
                {
                    if (ListUsesPrivateCounter)
                    {
                        listItemStyleValues.Add(new KeyValuePair<string, string>("counter-reset", string.Format(" {0} {1}", ListCounterName(rtfList), rtfListParagraph.Format.ExplicitStart.Value - 1)));
                    }
                    else
                        listItemAttributes.Add(new KeyValuePair<string, string>("value", rtfListParagraph.Format.ExplicitStart.Value.ToString()));
                }
                if (rtfListParagraph.DirectionIsRightToLeft)
                    listItemStyleValues.Add(new KeyValuePair<string, string>("direction", "rtl"));
                if (listItemStyleValues.Any())
                    listItemAttributes.Add(CreatStyleAttribute(listItemStyleValues));
                // The li is pushed and closed by the final WriteEndTag, which is not guarded by
                // Continue.
                WriteStartTag("li", listItemAttributes, TagFlag.Indent | TagFlag.AtlasTag);

                foreach (var rtfParagraph in rtfListParagraph.RelatedParagraphs)
                {
                    // Each related paragraph goes through Process with its own handler, and its
                    // start tag is a p with zero indent and margin so it aligns within the li.
                    Process(rtfParagraph, () =>
                        {
                            // Replaces the captured local list rather than mutating the one
                            // already written for the li.
                            listItemAttributes = new List<KeyValuePair<string, string>>();
                            // Note: no text-indent as was the case with the manually added list marker.
                            var styles = new List<KeyValuePair<string, string>>
                                             {
                                                 new KeyValuePair<string, string>("text-indent", MakeStyleValue.AsString(0f)), 
                                                 new KeyValuePair<string, string>("margin-left", MakeStyleValue.AsString(0f)), 
                                             };
                            listItemAttributes.Add(CreatStyleAttribute(styles));
                            WriteStartTag("p", listItemAttributes, TagFlag.Indent | TagFlag.AtlasTag);
                        });
                }
                foreach (var embedded in rtfListParagraph.EmbeddedLists)
                {
                    embedded.Accept(this);
                }
                WriteEndTag();
            });
        }

        #endregion

        #region Properties & Variables

        /// <summary>
        /// Keyed by format object; each entry's number is the dictionary count at insertion, so the
        /// first translated format gets 0.
        /// </summary>
        private readonly Dictionary<RtfCharFormat, StyleEntry> TranslatedCharFormats = new Dictionary<RtfCharFormat, StyleEntry>();
        private readonly Dictionary<RtfParagraphFormat, StyleEntry> TranslatedParaFormats = new Dictionary<RtfParagraphFormat, StyleEntry>();

        /// <summary>
        /// Loads on first access; when loading fails the field stays null and every later access
        /// tries again.
        /// </summary>
        internal RtfDocument Document
        {
            get { if (_Document == null) InitDocument(); return _Document; }
        }

        /// <summary>
        /// Provides the tick count of the last status update.
        /// </summary>
        // ReSharper disable InconsistentNaming
        public int LastUpdated
        {
            // Reports the loader's timestamp while the document is still loading, and the
            // generator's own afterwards.
            get { return _Document == null && DomLoader != null ? DomLoader.LastUpdated : _LastUpdated; }
            set { _LastUpdated = value; }
        }

        /// <summary>
        /// Coarse progress in steps of 2500 out of 10000; Finished, Canceled and Error all fall to
        /// the default and report 10000.
        /// </summary>
        public int MainProgress
        {
            get
            {
                switch (StatusValue)
                {
                case GeneratorStatus.Undefined:
                    return 0;
                case GeneratorStatus.ReadingRtf:
                    return 0;
                case GeneratorStatus.BuildingDom:
                    return 2500;
                case GeneratorStatus.PreparingDom:
                    return 5000;
                case GeneratorStatus.GeneratingHtml:
                    return 7500;
                default:
                    return 10000;
                }
            }
        }
        // ReSharper restore InconsistentNaming

        /// <summary>
        /// Probides the progress status of the action in progress from 0 to 10,000
        /// </summary>
        public int SubProgress
        {
            // Delegates only while reading or building, the two stages the loader reports; every
            // other stage gives 0.
            get
            {
                switch (StatusValue)
                {
                case GeneratorStatus.ReadingRtf:
                case GeneratorStatus.BuildingDom:
                    return DomLoader.SubProgress;
                }

                return 0;
            }
        }

        /// <summary>
        /// Forwards to the loader once it exists. Setting true also marks the status Canceled,
        /// which stops every stage through Continue; setting false does not restore the previous
        /// status.
        /// </summary>
        public bool Canceled
        {
            get { return DomLoader != null ? DomLoader.Canceled : _Canceled; }
            set
            {
                if (DomLoader != null)
                    DomLoader.Canceled = value;
                if (value)
                    StatusValue = GeneratorStatus.Canceled;
                _Canceled = value;
            }
        }
        bool _Canceled;

        /// <summary>
        /// Checked before every stage and visit; once it is false, all further output is skipped.
        /// </summary>
        private bool Continue
        {
            get { return StatusValue != GeneratorStatus.Canceled && StatusValue != GeneratorStatus.Error; }
        }
        #endregion

        #region Public Delcarations

        public enum GeneratorError
        {
            None = 0,
            Generic = 1,
            MissingSourceFile = 2,
            FailedToLoadSourceFile = 3
        }

        /// <summary>
        /// GeneratorStatus values matter only through MainProgress, SubProgress and Continue, which
        /// test specific members.
        /// </summary>
        public enum GeneratorStatus
        {
            Undefined = 0,
            ReadingRtf = 1,
            BuildingDom = 2,
            PreparingDom = 3,
            GeneratingHtml = 4,
            Finished = 42,
            Canceled = 100,
            Error = 1000
        }

        #endregion

        #region Variables
        #region State

        private int _LastUpdated = -1;

        /// <summary>
        /// Public and writable, so an outside caller can also change it and stop the run through
        /// Continue.
        /// </summary>
        public GeneratorStatus StatusValue = GeneratorStatus.Undefined;

        public GeneratorError ErrorValue = GeneratorError.None;

        public string ErrorMessage = "";

        #endregion State
        #endregion Variables

        /// <summary>
        /// Assigning null to TargetDirectory makes the getter create a fresh temporary folder
        /// later. The version-2 flag controls newline style, indentation, the tbody element and
        /// body white-space.
        /// </summary>
        public Rtf2AHtmlGenerator(FileInfo rtfFile, bool useVersion3Control, bool createVersion2AHtml = true)
        {
            RtfFile = rtfFile;
            TargetDirectory = null;
            UsesVersion3Control = useVersion3Control; // as of v1.0.9 use RichEdit20 (v2.0) control for Word 2003 compatibiliy; version 3.0 otherwise (will become default in later versions)
            CreateVersion2AHtml = createVersion2AHtml;
        }
        #region Data
        private readonly bool UsesVersion3Control;
        private readonly bool CreateVersion2AHtml;
        private readonly FileInfo RtfFile;
        #endregion

        /// <summary>
        /// Both missing-file cases register an error, which sets the Error status. The cancel flag
        /// is copied to the loader before loading, so a cancellation requested earlier still
        /// applies. A null result counts as a failure only if the run was not canceled.
        /// </summary>
        private void InitDocument()
        {
            var rtfFile = RtfFile;
            if (rtfFile == null)
            {
                RegisterError(GeneratorError.MissingSourceFile, "file is not given");
                return;
            }
            if (!rtfFile.Exists)
            {
                RegisterError(GeneratorError.MissingSourceFile, string.Format("file does not exist: {0}", RtfFile.FullName));
                return;
            }
            DomLoader = new RtfDomLoader();
            DomLoader.StatusChangedEvent += OnLoaderStatusChanged;
            DomLoader.Canceled = _Canceled;
            if (UsesVersion3Control)
                DomLoader.InitRichEditControl3();
            UpdateStatus(GeneratorStatus.ReadingRtf);
            _Document = DomLoader.LoadDocument(rtfFile);
                // Note: will block very shortly; the loader interrupts us every few ms
            if (_Document == null && !Canceled)
                RegisterError(GeneratorError.FailedToLoadSourceFile, string.Format("unable to load source file: {0}", RtfFile.FullName));
        }
        #region DOM (Data & Behavior)
        private RtfDocument _Document;
        private RtfDomLoader DomLoader;
        #endregion

        /// <summary>
        /// Only the reading and building stages are mirrored into the generator's status; all other
        /// loader states are ignored.
        /// </summary>
        private void OnLoaderStatusChanged(object sender, RtfDomLoader.StatusChangedArgs args)
        {
            switch (args.StatusValue)
            {
                case RtfDomLoader.LoaderStatus.ReadingRtf:
                    StatusValue = GeneratorStatus.ReadingRtf;
                    break;
                case RtfDomLoader.LoaderStatus.BuildingDom:
                    StatusValue = GeneratorStatus.BuildingDom;
                    break;
                default: // RtfDomLoader.LoaderStatus.Undefined, RtfDomLoader.LoaderStatus.ImportingGraphics, RtfDomLoader.LoaderStatus.Done, RtfDomLoader.LoaderStatus.Canceled:
                    // ignore 
                    break;
            }
        }

        /// <summary>
        /// Formats must be translated before the prolog because WriteStyles and GetClassAttributes
        /// index the dictionaries, and the defaults go first so they get number 0. Text is
        /// normalized before the visit so spans can write already-encoded text. On success it
        /// returns main.html; otherwise it releases resources, which can delete the output folder,
        /// and returns null.
        /// </summary>
        public FileInfo GenerateAHtml()
        {
            if (Document == null)
                return null;
            UpdateStatus(GeneratorStatus.PreparingDom);
            if (Continue)
            {
                var defCharFormat = Document.DefaultCharFormat;
                TransformCharFormat(defCharFormat);
                Document.WithAllCharFormatsDoWhile(cf =>
                    {
                        TransformCharFormat(cf);
                        UpdateStatus();
                        return Continue;
                    });
            }
            if (Continue)
            {
                var defParaFormat = Document.DefaultParaFormat;
                TransformParaFormat(defParaFormat);
                Document.WithAllParaFormatsDoWhile(pf =>
                    {
                        TransformParaFormat(pf);
                        UpdateStatus();
                        return Continue;
                    });
            }
            if (Continue)
                NormalizeTextFragments();
            if (Continue)
            {
                UpdateStatus(GeneratorStatus.GeneratingHtml);
                WriteProlog();
            }
            if (Continue)
                _Document.Accept(this);
            if (Continue)
                WriteEpilog();
            if (Continue)
                WriteMappingTable();
            Finish();
            if (!Continue)
            {
                ReleaseResources();
                return null;
            }
            UpdateStatus(GeneratorStatus.Finished);
            return MainFile;
        }

        /// <summary>
        /// For each paragraph segment it splits and encodes the visible fragments, then removes the
        /// trailing break of the last visible one, because the end of the paragraph already closes
        /// the p. Hyperlink URLs are encoded in the same pass.
        /// </summary>
        private void NormalizeTextFragments()
        {
            Document.WithAllParaSegmentsDoWhile(ps =>
            {
                RtfTextFragment lastFragment = null;
                ps.WithAllTextFragmentsDoWhile(tf =>
                    {
                        if (tf.IsHidden())
                            return true;
                        // note: may not be empty
                        SplitTextFragmentIntoRequiredParts(tf);
                        tf.EncodeTextUsing(MyXHtmlTextWriter.EncodedText);
                        lastFragment = tf;
                        return true;
                    });
                if (lastFragment != null)
                    lastFragment.RemoveBreakAtEnd();

                // clean up functions that are currently in place as monad functions
                ps.WithAllBasicSegmentsDoWhile(seg =>
                    {
                        var hyperlink = seg as RtfHyperlink;
                        if (hyperlink != null)
                        {
                            hyperlink.NormalizeUrlUsing(MyXHtmlTextWriter.EncodedText);
                        }
                        return true;
                    });
                return true;
            });
        }

        /// <summary>
        /// Splits each original part into alternating text and break parts whose offsets count from
        /// 0 within that original part. Example: "ab\r\ncd\v" gives "ab" at 0, break "\r\n" at 2,
        /// "cd" at 4 and break "\v" at 6. The single newParts list collects the results for all
        /// parts and is passed to ReorganizeParts.
        /// </summary>
        public static void SplitTextFragmentIntoRequiredParts(RtfTextFragment tf)
        {
            var newParts = new List<TextualContentRepresentationPart>();
            tf.TextRepresentation.ReorganizeParts(origPart =>
            {
                var origPartText = origPart.ModelText;
                var pos = 0;
                string nextNonBreakPart;
                string nextBreakPart;
                var fragmentStartIndex = pos;
                while (DetectNextBreak(origPartText, ref pos, out nextNonBreakPart, out nextBreakPart))
                {
                    if (!string.IsNullOrEmpty(nextNonBreakPart))
                    {
                        newParts.Add(new TextualContentRepresentationPart(tf.TextRepresentation, fragmentStartIndex,
                                                                          nextNonBreakPart));
                        fragmentStartIndex += nextNonBreakPart.Length;
                    }
                    if (!string.IsNullOrEmpty(nextBreakPart))
                    {
                        newParts.Add(TextualContentRepresentationPart.NewBreak(tf.TextRepresentation, fragmentStartIndex, nextBreakPart));
                        fragmentStartIndex += nextBreakPart.Length;
                    }
                }
            }, newParts);
        }
        /// <summary>
        /// Consumes characters from pos up to and including the first break, returning false only
        /// when pos is already at the end. A CR followed by LF forms one break; LF, VT and FF each
        /// stand alone. For trailing text without a break, the rest is returned with an empty break
        /// part.
        /// </summary>
        private static bool DetectNextBreak(string partText, ref int pos, out string nextNonBreakPart, out string nextBreakPart)
        {
            nextNonBreakPart = "";
            nextBreakPart = "";
            if (pos >= partText.Length)
                return false;

            do
            {
                var ch = partText[pos++];
                switch (ch)
                {
                    case '\r':
                        nextBreakPart = ch.ToString();
                        if (pos < partText.Length && partText[pos] == '\n')
                        {
                            nextBreakPart += "\n";
                            ++pos;
                        }
                        break;
                    case '\n':
                    case '\v':
                    case '\f':
                        nextBreakPart = ch.ToString();
                        break;
                    default:
                        nextNonBreakPart += ch;
                        break;
                }
            } while (pos < partText.Length && nextBreakPart.Length == 0);
            return true;
        }

        /// <summary>
        /// Duplicate formats are ignored. The entry holds the same list object that is filled
        /// afterwards, so attributes added here appear in the entry. Example: font size 12 gives
        /// "font-size:12pt". Subscript and superscript append a second font-size of 75%, which as
        /// the later declaration takes effect; the class name is set only when at least one
        /// attribute exists.
        /// </summary>
        private void TransformCharFormat(RtfCharFormat rtfCharFormat)
        {
            if (TranslatedCharFormats.ContainsKey(rtfCharFormat))
                return;
            var attributes = new List<KeyValuePair<string, string>>();
            var format = new StyleEntry(attributes, TranslatedCharFormats.Count);
            TranslatedCharFormats[rtfCharFormat] = format;

            if (rtfCharFormat.FontName.Length > 0)
                attributes.Add(new KeyValuePair<string, string>("font-family", MakeStyleValue.DoubleQuoted(rtfCharFormat.FontName)));
            if (rtfCharFormat.FontSize != null)
                attributes.Add(new KeyValuePair<string, string>("font-size", MakeStyleValue.AsString((float)rtfCharFormat.FontSize.Value)));
            if (rtfCharFormat.Weight != null)
                attributes.Add(new KeyValuePair<string, string>("font-weight", MakeStyleValue.AsString(rtfCharFormat.Weight)));
            if (rtfCharFormat.ForeColorValue != null)
                attributes.Add(rtfCharFormat.HasAutoForeColor ?
                    new KeyValuePair<string, string>("color", "WindowText") :
                    new KeyValuePair<string, string>("color", MakeStyleValue.AsColorString(rtfCharFormat.ForeColorValue.Value)));
            if (rtfCharFormat.BackColorValue != null)
                attributes.Add(rtfCharFormat.HasAutoBackColor ?
                    new KeyValuePair<string, string>("background-color", "Window") :
                    new KeyValuePair<string, string>("background-color", MakeStyleValue.AsColorString(rtfCharFormat.BackColorValue.Value)));
            if (rtfCharFormat.HasUnderlineStyle())
                attributes.Add(new KeyValuePair<string, string>("text-decoration", "underline"));
            if (rtfCharFormat.Italic)
                attributes.Add(new KeyValuePair<string, string>("font-style", "italic"));
            if (rtfCharFormat.SmallCaps)
                attributes.Add(new KeyValuePair<string, string>("font-variant", "small-caps"));
            if (rtfCharFormat.AllCaps)
                attributes.Add(new KeyValuePair<string, string>("text-transform", "uppercase"));
            if (rtfCharFormat.StrikeThrough)
                attributes.Add(new KeyValuePair<string, string>("text-decoration", "line-through"));
            if (rtfCharFormat.Subscript)
            {
                attributes.Add(new KeyValuePair<string, string>("font-size", "75%"));
                attributes.Add(new KeyValuePair<string, string>("vertical-align", "sub"));
            }
            if (rtfCharFormat.Superscript)
            {
                attributes.Add(new KeyValuePair<string, string>("font-size", "75%"));
                attributes.Add(new KeyValuePair<string, string>("vertical-align", "top"));
            }
            if (attributes.Count > 0)
            {
                format.ClassName = CharacterStyleClassName(format);
            }
        }
        /// <summary>
        /// Indents become points and paragraph spacing becomes pixels, e.g. SpaceBefore 6 gives
        /// "margin-top:6px" and LeftIndent 18 gives "margin-left:18pt".
        /// </summary>
        private void TransformParaFormat(RtfParagraphFormat paraFormat)
        {
            if (TranslatedParaFormats.ContainsKey(paraFormat))
                return;
            var attributes = new List<KeyValuePair<string, string>>();
            var entry = new StyleEntry(attributes, TranslatedParaFormats.Count);
            TranslatedParaFormats[paraFormat] = entry;

            if (paraFormat.HasDirection)
                attributes.Add(new KeyValuePair<string, string>("direction", paraFormat.DirectionIsRightToLeft ? "rtl" : "ltr"));
            if (paraFormat.FirstLineIndent != null)
                attributes.Add(new KeyValuePair<string, string>("text-indent", MakeStyleValue.AsString((float)paraFormat.FirstLineIndent.Value)));

            if (paraFormat.LeftIndent != null)
                attributes.Add(new KeyValuePair<string, string>("margin-left", MakeStyleValue.AsString((float)paraFormat.LeftIndent.Value)));
            if (paraFormat.RightIndent != null)
                attributes.Add(new KeyValuePair<string, string>("margin-right", MakeStyleValue.AsString((float)paraFormat.RightIndent.Value)));

            if (paraFormat.SpaceBefore != null)
                attributes.Add(new KeyValuePair<string, string>("margin-top", MakeStyleValue.AsString((float)paraFormat.SpaceBefore.Value, "px")));
            if (paraFormat.SpaceAfter != null)
                attributes.Add(new KeyValuePair<string, string>("margin-bottom", MakeStyleValue.AsString((float)paraFormat.SpaceAfter.Value, "px")));

            var alignmentText = paraFormat.TranslatedAlignment;
            if (alignmentText != null)
                attributes.Add(new KeyValuePair<string, string>("text-align", alignmentText));
            if (attributes.Count > 0)
            {
                entry.ClassName = ParagraphStyleClassName(entry);
            }
        }

        /// <summary>
        /// Drops the loader and document after releasing external resources. It deletes the output
        /// folder only when this generator created it, ignores every listed deletion failure, and
        /// resets the directory so the next access creates a new one.
        /// </summary>
        public void ReleaseResources()
        {
            DomLoader = null;
            if (_Document != null)
                _Document.ReleaseExternalResources();
            _Document = null;
            if (!CreatedTargetDirectory) return;

            var targetDirectory = _TargetDirectory;
            targetDirectory.Refresh();
            if (targetDirectory.Exists)
            {
                try
                {
                    targetDirectory.Delete(true);
                }
                catch (UnauthorizedAccessException)
                {
                }
                catch (DirectoryNotFoundException)
                {
                }
                catch (IOException)
                {
                }
                catch (System.Security.SecurityException)
                {
                }
            }
            TargetDirectory = null;
        }

        /// <summary>
        /// The default format (number 0) gets no class because the body rule already applies it. A
        /// format that was never translated makes the indexer throw.
        /// </summary>
        private KeyValuePair<string, string>[] GetClassAttributes(RtfCharFormat rtfCharFormat)
        {
            var attributes = new KeyValuePair<string, string>[0];
            if (rtfCharFormat == null)
                return attributes;
            var format = TranslatedCharFormats[rtfCharFormat];
            if (format.Nr == 0)
                return attributes;
            if (format.ClassName == null)
                return attributes;
            attributes = new[] { new KeyValuePair<string, string>("class", format.ClassName) };
            return attributes;
        }

        /// <summary>
        /// A format that was never translated gets the class "paraFormatINVALID", for which no rule
        /// is written, instead of throwing.
        /// </summary>
        private KeyValuePair<string, string>[] GetClassAttributes(RtfParagraphFormat rtfParaFormat)
        {
            var attributes = new KeyValuePair<string, string>[0];
            if (rtfParaFormat == null)
                return attributes;
            StyleEntry format;
            try
            {
                format = TranslatedParaFormats[rtfParaFormat];
            }
            catch (Exception)
            {
                attributes = new[] { new KeyValuePair<string, string>("class", "paraFormatINVALID") };
                return attributes;
            }
            if (format.Nr == 0)
                return attributes;
            if (format.ClassName == null)
                return attributes;
            attributes = new[] { new KeyValuePair<string, string>("class", format.ClassName) };
            return attributes;
        }

        private void UpdateStatus(GeneratorStatus status)
        {
            StatusValue = status;
            UpdateStatus();
        }

        /// <summary>
        /// Environment.TickCount counts milliseconds since system start and wraps around after
        /// about 24.9 days.
        /// </summary>
        private void UpdateStatus()
        {
            LastUpdated = Environment.TickCount;
        }

        /// <summary>
        /// RegisterError already sets the Error status; the second update only refreshes the
        /// timestamp.
        /// </summary>
        public void RegisterGenericError(string msg)
        {
            RegisterError(GeneratorError.Generic, string.Format("Generic Error: ** {0} **", msg));
            UpdateStatus(GeneratorStatus.Error);
        }

        public void RegisterError(GeneratorError err, string msg)
        {
            ErrorMessage = msg;
            ErrorValue = err;
            UpdateStatus(GeneratorStatus.Error);
        }

        private static class MakeStyleValue
        {
            /// <summary>
            /// Font names containing a double quote throw, since they would break the quoted CSS
            /// value.
            /// </summary>
            internal static string DoubleQuoted(string inputString)
            {
                if (inputString.Contains('"'))
                    throw new NotImplementedException();
                return "\"" + inputString + "\"";
            }

            internal static string AsString(float origValue)
            {
                return AsString(origValue, "pt");
            }

            /// <summary>
            /// Writes up to five decimals with the invariant culture, e.g. 12 gives "12pt" and 12.5
            /// gives "12.5pt".
            /// </summary>
            internal static string AsString(float origValue, string unit)
            {
                return origValue.ToString("0.#####", CultureInfo.InvariantCulture) + unit;
            }

            /// <summary>
            /// A null value yields an empty string.
            /// </summary>
            internal static string AsString(int? origValue)
            {
                return origValue.ToString();
            }

            /// <summary>
            /// Red sits in the low byte, green in the next and blue in the third; any bit in the
            /// top byte throws. Example: 0x0080FF gives red FF, green 80, blue 00, i.e. "#FF8000".
            /// </summary>
            internal static string AsColorString(int colorValue)
            {
                if ((colorValue & (255 << 24)) != 0)
                    throw new NotImplementedException();
                var red = (colorValue & 255);
                var green = (colorValue >> 8) & 255;
                var blue = (colorValue >> 16) & 255;
                return string.Format("#{0:X02}{1:X02}{2:X02}", red, green, blue);
            }
            /// <summary>
            /// Divides by 20 twips per point, e.g. 300 twips give "15pt".
            /// </summary>
            internal static string TwipsAsPtString(int twipsVal)
            {
                return AsString(twipsVal / 20f);
            }
        }

        [Flags]
        private enum TagFlag
        {
            None = 0,
            Single = 1,
            Close = 2,
            Indent = 4,
            AtlasTag = 8,
            NoEndTag = 16,
        }

        /// <summary>
        /// Copies the attributes into an array, turning null into an empty one, so later changes to
        /// the caller's collection do not reach the tag.
        /// </summary>
        private class TagEntry
        {
            public readonly string Name;
            public readonly KeyValuePair<string, string>[] Attributes;
            private readonly TagFlag Flags;

            public TagEntry(string name, IEnumerable<KeyValuePair<string, string>> attributes, TagFlag flags)
            {
                Name = name;
                Attributes = (attributes ?? new KeyValuePair<string, string>[0]).ToArray();
                Flags = flags;
            }

            public TagEntry(string name)
                : this(name, null, TagFlag.None)
            { }

            public bool HasAttribues { get { return Attributes.Length > 0; } }

            public bool HasFlag(TagFlag flag)
            {
                return Flags.HasFlag(flag);
            }
            /// <summary>
            /// True when any of the given flags is set; an empty argument list gives false.
            /// </summary>
            public bool HasAnyFlag(params TagFlag[] flags)
            {
                return (flags.Length > 0 && flags.Any(HasFlag));
            }
        }

        /// <summary>
        /// Nr is the insertion index in its dictionary; ClassName stays null when the format
        /// produced no attributes.
        /// </summary>
        private class StyleEntry
        {
            public readonly List<KeyValuePair<string, string>> Attributes;
            public readonly int Nr;

            public string ClassName;

            public StyleEntry(List<KeyValuePair<string, string>> attributes, int nr)
            {
                Attributes = attributes;
                Nr = nr;
            }
        }

        private bool ListUsesPrivateCounter;

        /// <summary>
        /// Stack of tags whose end tags are still owed; WriteEndTag pops the last entry.
        /// </summary>
        private readonly List<TagEntry> CurrentTags = new List<TagEntry>();

        /// <summary>
        /// Opens a paragraph only when content or a break needs it, and collects breaks until they
        /// can be written as br elements inside an open paragraph or in a p of their own.
        /// </summary>
        private class ParagraphHandler
        {
            private Rtf2AHtmlGenerator Generator;
            private Action CreateStartTagAction;

            internal ParagraphHandler(Rtf2AHtmlGenerator generator, Action createStartTagAction)
            {
                Generator = generator;
                CreateStartTagAction = createStartTagAction;
            }

            private readonly List<TextualContentRepresentationPart> PendingBreaks = new List<TextualContentRepresentationPart>();
            private bool StartTagIsWritten;
            public bool ContinueParagraph;

            /// <summary>
            /// With a reference part, the start tag's id maps to that break part instead of the
            /// enclosing paragraph.
            /// </summary>
            private void WriteStartTag(TextualContentRepresentationPart referencePart = null)
            {
                if (referencePart != null)
                    Generator.ChangeCurrentModelPartDuring(referencePart, CreateStartTagAction);
                else
                    CreateStartTagAction();
                StartTagIsWritten = true;
            }
            private void WriteEndTag()
            {
                Generator.WriteEndTag();
                StartTagIsWritten = false;
            }

            internal void AddPendingBreak(TextualContentRepresentationPart pendingBreak)
            {
                PendingBreaks.Add(pendingBreak);
            }

            /// <summary>
            /// If the paragraph is open it is closed, and the first pending break is dropped
            /// because closing the p already represents it. Each remaining break, or every break
            /// when nothing was opened, becomes its own p holding a br, e.g. an empty paragraph
            /// with one break gives one p with a br.
            /// </summary>
            internal void TerminateParagraph()
            {
                if (StartTagIsWritten)
                {
                    WriteEndTag();
                    if (PendingBreaks.Any())
                        PendingBreaks.RemoveAt(0);
                }

                foreach (var pendingBreak in PendingBreaks)
                {
                    WriteStartTag(pendingBreak);
                    Generator.AddBreakTag(pendingBreak);
                    WriteEndTag();
                }
                PendingBreaks.Clear();
            }

            /// <summary>
            /// Opens the paragraph with whatever part the caller has made current, then writes each
            /// queued break as a br in queue order.
            /// </summary>
            internal void ValidateStart()
            {
                if (!StartTagIsWritten)
                    WriteStartTag();

                foreach (var pendingBreak in PendingBreaks)
                {
                    Generator.AddBreakTag(pendingBreak);
                }
                PendingBreaks.Clear();
            }
        }
    }
}
