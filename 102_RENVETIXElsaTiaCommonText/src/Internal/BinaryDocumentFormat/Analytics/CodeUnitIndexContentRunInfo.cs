/*
 * Packs one document run into an id, a start index, an encoded length and a data word, and turns
 * an ordered array of such records back into paragraph objects. A negative EncodedLength, the
 * bitwise complement of the real length, marks an atomic run. For atomic runs, Data keeps a
 * RunType in the low 16 bits and, for paragraph starts, a SemanticIntent in the high 16 bits. For
 * text runs, Data is a language index, complemented when the text is right-to-left. GetParagraphs
 * walks the records in array order, and the nested content classes compute their text and ranges
 * on demand from the shared Document.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics
{
    using Collections.Generic;
    using DocumentModel;

    /// <summary>
    /// Abstracts a very specific binary encoding of document content.
    /// </summary>
    struct CodeUnitIndexContentRunInfo : IComparable<CodeUnitIndexContentRunInfo>
    {
        /// <summary>
        /// Start of the run in UTF-16 code units within the document text.
        /// </summary>
        public readonly int CodeUnitIndex;
        internal readonly int RunId;
        /// <summary>
        /// Length in code units, stored as its complement for atomic runs. For example, a one-unit
        /// image stores ~1 = -2.
        /// </summary>
        internal readonly int EncodedLength;
        /// <summary>
        /// For text runs, this is the language index, complemented for right-to-left text. For
        /// atomic runs, it is the RunType in the low 16 bits plus an optional SemanticIntent in the
        /// high 16 bits.
        /// </summary>
        internal readonly int Data;

        /// <summary>
        /// Undoes the complement for atomic runs. For example, EncodedLength -2 gives ~(-2) = 1.
        /// </summary>
        public int CodeUnitLength => EncodedLength < 0 ? ~EncodedLength : EncodedLength;
        /// <summary>
        /// Atomic runs (images and paragraph separators) are exactly those whose length was stored
        /// complemented.
        /// </summary>
        bool IsAtomic => EncodedLength < 0;

        public static CodeUnitIndexContentRunInfo CreateTextContent(
            int runId, Range codeUnitRange, int languageIndex, bool isRtl)
        {
            // A negative index would collide with the complemented right-to-left encoding, so it
            // is rejected. Index 0 is allowed and becomes ~0 = -1 when right-to-left.
            if (languageIndex < 0)
                throw new ArgumentOutOfRangeException(nameof(languageIndex));
            // Example: language index 3 with isRtl gives Data = ~3 = -4, which GetParagraphs
            // decodes as right-to-left with index ~(-4) = 3.
            return new CodeUnitIndexContentRunInfo(runId, codeUnitRange.Start,
                codeUnitRange.Length, isRtl ? ~languageIndex : languageIndex);
        }

        /// <summary>
        /// The complemented length marks the run atomic, and Data 1 selects RunType.Image.
        /// </summary>
        public static CodeUnitIndexContentRunInfo CreateImageContent(int runId, Range codeUnitRange) =>
            new CodeUnitIndexContentRunInfo(runId, codeUnitRange.Start, ~codeUnitRange.Length, 1u);

        /// <summary>
        /// Example: a SemanticIntent with value 5 gives Data = 2 | (5 &lt;&lt; 16) = 0x50002. The
        /// low 16 bits read back as NewParagraph and the high 16 bits as intent 5.
        /// </summary>
        public static CodeUnitIndexContentRunInfo CreateNewParagraphContent(
            int runId, Range codeUnitRange, SemanticIntent semanticIntent) =>
            new CodeUnitIndexContentRunInfo(runId, codeUnitRange.Start, ~codeUnitRange.Length,
                2u | ((uint)(ushort)semanticIntent << 16));

        /// <summary>
        /// Same layout as a paragraph start, but with RunType.NewListParagraph (3) in the low bits.
        /// </summary>
        public static CodeUnitIndexContentRunInfo CreateNewListParagraphContent(
            int runId, Range codeUnitRange, SemanticIntent semanticIntent) =>
            new CodeUnitIndexContentRunInfo(runId, codeUnitRange.Start, ~codeUnitRange.Length,
                3u | ((uint)(ushort)semanticIntent << 16));

        /// <summary>
        /// Text runs never consult Data for their type. Only atomic runs read the low 16 bits.
        /// </summary>
        RunType Type => IsAtomic ? (RunType)(ushort)(Data & 0xFFFF) : RunType.Text;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal CodeUnitIndexContentRunInfo(int runId, int codeUnitIndex, int encodedLength, int data)
        {
            // Requires a strictly positive id, so zero is rejected as well as negative values.
            if (!(runId > 0))
                throw new Exception(StringExtensions.NlsNeutral("Run IDs may not be negative."));
            CodeUnitIndex = codeUnitIndex;
            RunId = runId;
            EncodedLength = encodedLength;
            Data = data;
        }

        /// <summary>
        /// Lets the factories build Data with unsigned bit operations and store it reinterpreted as
        /// int.
        /// </summary>
        CodeUnitIndexContentRunInfo(int runId, int codeUnitIndex, int encodedLength, uint data)
            : this(runId, codeUnitIndex, encodedLength, (int)data) { }

        /// <summary>
        /// Maps a code unit index inside this run to a run-relative position, either before or
        /// after that code unit.
        /// </summary>
        public TextPosition GetTextPosition(int codeUnitIndex, Located location)
        {
            if (!IsCodeUnitIndexWithin(codeUnitIndex))
                throw new ArgumentOutOfRangeException(nameof(codeUnitIndex),
                    StringExtensions.NlsNeutral("Parameter codeUnitIndex is not in the range of this run."));
            // Atomic runs have no inner offsets, so only their start or end can be addressed.
            if (IsAtomic)
            {
                return location == Located.Before
                    ? new TextPosition(RunId, RelativePosition.AtStart)
                    : new TextPosition(RunId, RelativePosition.AtEnd);
            }

            // Offset inside the run. For example, a run starting at 10 with index 12 gives offset
            // 2. Located.Before then yields offset 2, and any other location yields 3.
            var offset = codeUnitIndex - CodeUnitIndex;
            Debug.Assert(offset >= 0, StringExtensions.NlsNeutral("Did not expect negative delta offset"));
            return location == Located.Before
                ? new TextPosition(RunId, offset)
                : new TextPosition(RunId, offset + 1);
        }

        /// <summary>
        /// Half-open test over [CodeUnitIndex, CodeUnitIndex + CodeUnitLength). A zero-length run
        /// contains no index, so GetTextPosition throws for every index passed to it.
        /// </summary>
        bool IsCodeUnitIndexWithin(int codeUnitIndex)
        {
            if (codeUnitIndex < CodeUnitIndex)
                return false;
            return codeUnitIndex - CodeUnitIndex < CodeUnitLength;
        }

        /// <summary>
        /// Orders runs by start, then by length, so a shorter run sorts before a longer one at the
        /// same start.
        /// </summary>
        int IComparable<CodeUnitIndexContentRunInfo>.CompareTo(CodeUnitIndexContentRunInfo other)
        {
            var result = CodeUnitIndex.CompareTo(other.CodeUnitIndex);
            if (result == 0)
                result = CodeUnitLength.CompareTo(other.CodeUnitLength);
            return result;
        }

        /// <summary>
        /// Formats atomic runs as an empty element and text runs as an element pair, each framed by
        /// the start and end code unit indexes.
        /// </summary>
        public override string ToString() => IsAtomic
            ? string.Format(StringExtensions.NlsNeutral("[{1}]<Run #{0} />[{2}]"),
                RunId, CodeUnitIndex, CodeUnitIndex + CodeUnitLength)
            : string.Format(StringExtensions.NlsNeutral("[{1}]<Text {0} >..</Text>[{2}]"),
                RunId, CodeUnitIndex, CodeUnitIndex + CodeUnitLength);

        /// <summary>
        /// Entry point that hands the packed records to the nested Paragraph class for decoding.
        /// </summary>
        public static IParagraph[] GetParagraphs(Document document, CodeUnitIndexContentRunInfo[] infos, string[] languages)
        {
            return Paragraph.GetParagraphs(document, infos, languages);
        }
        /// <summary>
        /// Implements <see cref="IParagraph"/>.
        /// </summary>
        class Paragraph : IParagraph, IContent
        {
            /// <summary>
            /// The first record must open a paragraph, otherwise ThrowIfParagraphNull throws. Each
            /// later paragraph-start record closes the current paragraph by opening the next one.
            /// </summary>
            public static IParagraph[] GetParagraphs(
                Document document, CodeUnitIndexContentRunInfo[] infos, string[] languages)
            {
                List<IParagraph> paragraphs = new List<IParagraph>();
                int paragraphIndex = 0;
                Paragraph paragraph = null;
                // Records are consumed in array order, so content ends up in the paragraph most
                // recently opened before it.
                foreach (CodeUnitIndexContentRunInfo info in infos)
                {
                    RunType type = info.Type;
                    var codeUnitRange = Range.StartLength(info.CodeUnitIndex, info.CodeUnitLength);
                    switch (type)
                    {
                        case RunType.Text:
                            ThrowIfParagraphNull(paragraph);
                            // The sign of Data carries the direction, and the complement restores
                            // the index into languages.
                            var isRightToLeft = info.Data < 0;
                            var langIndex = (int)(isRightToLeft ? ~info.Data : info.Data);
                            var lang = languages[langIndex];
                            paragraph._Content.Add(new TextRun(paragraph, info.RunId, codeUnitRange, lang, isRightToLeft));
                            break;
                        case RunType.Image:
                            ThrowIfParagraphNull(paragraph);
                            paragraph._Content.Add(new Image(paragraph, info.RunId, codeUnitRange));
                            break;
                        case RunType.NewParagraph:
                        case RunType.NewListParagraph:
                            // Reads the high 16 bits as the intent. Both NewParagraph and
                            // NewListParagraph records become plain Paragraph objects here.
                            var semanticIntent = (SemanticIntent)(ushort)((uint)info.Data >> 16);
                            // Paragraph indexes count from 0 in the order the start records
                            // appear.
                            paragraph = new Paragraph(document, paragraphIndex++, info.RunId, semanticIntent);
                            paragraphs.Add(paragraph);
                            // The separator is always the first content item, so every paragraph
                            // has at least one item when the ranges are computed below.
                            paragraph._Content.Add(new ParagraphSeparator(paragraph, info.RunId, codeUnitRange));
                            break;
                    }
                }

                // Runs after all content has been collected, because a paragraph's end is known
                // only once its last item has been added.
                for (var i = 0; i < paragraphs.Count; i++)
                {
                    paragraph = (Paragraph)paragraphs[i];
                    // Example: a separator at [4, 5) followed by text at [5, 9) gives the
                    // paragraph range [4, 9).
                    var start = paragraph._Content[0].CodeUnitRange.Start;
                    var end = paragraph._Content[paragraph._Content.Count - 1].CodeUnitRange.End;
                    paragraph.CodeUnitRange = Range.StartEnd(start, end);
                }

                return paragraphs.ToArray();
            }

            /// <summary>
            /// Guards content records that arrive before any paragraph start.
            /// </summary>
            static void ThrowIfParagraphNull(Paragraph paragraph)
            {
                if (paragraph == null)
                    throw new InvalidOperationException("Wrong CodeUnitIndexContentRunInfo sequence." +
                        $" {nameof(RunType)}.{nameof(RunType.NewParagraph)} or " +
                        $"{nameof(RunType)}.{nameof(RunType.NewListParagraph)} must be first.");
            }

            public int Index { get; }
            public SemanticIntent SemanticIntent { get; }
            public IReadOnlyList<IParagraphContent> Content { get => _Content; }
            public int RunId { get; }
            public Document Document { get; }
            /// <summary>
            /// Stays at its default value until GetParagraphs sets it in its second loop.
            /// </summary>
            public Range CodeUnitRange { get; private set; }
            /// <summary>
            /// This and the following derived members are recomputed from Document on every access.
            /// </summary>
            public string Text { get => Document.SubstringForCodeUnitRange(CodeUnitRange); }
            public int CodeUnitLength { get => CodeUnitRange.Length; }
            public int NaturalLength { get => NaturalRange.Length; }
            public Range NaturalRange { get => Document.NaturalRangeForCodeUnitRange(CodeUnitRange); }
            public TextRange TextRange { get => Document.TextRangeForCodeUnitRange(CodeUnitRange); }

            /// <summary>
            /// Holds the separator, then text and image items in record order. Content exposes it
            /// read-only.
            /// </summary>
            readonly List<IParagraphContent> _Content = new List<IParagraphContent>();

            /// <summary>
            /// Initializes an instance of <see cref="Paragraph"/>.
            /// </summary>
            public Paragraph(
                Document parent, int index, int runId, SemanticIntent semanticIntent)
            {
                Document = parent;
                Index = index;
                RunId = runId;
                SemanticIntent = semanticIntent;
            }

            public override string ToString() =>
                $"Paragraph #{RunId} [{CodeUnitRange}] {SemanticIntent}";

            /// <summary>
            /// Returns the content item covering the index, or null when the index lies outside
            /// this paragraph.
            /// </summary>
            public IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex)
            {
                if (!CodeUnitRange.Contains(codeUnitIndex))
                    return null;
                // The comparison gives 0 for the item containing the index and otherwise compares
                // the item's start with the index. This steers the search when items are ordered
                // by start.
                var index = Content.BinarySearchIndex(item =>
                {
                    if (item.CodeUnitRange.Contains(codeUnitIndex))
                        return 0;
                    return item.CodeUnitRange.Start.CompareTo(codeUnitIndex);
                });
                // A search result of -1 is reported as no content.
                return index == -1 ? null : Content[index];
            }
        }

        /// <summary>
        /// Implements <see cref="IParagraphContent"/> and provides references to
        /// start- and end-run-infos.
        /// </summary>
        abstract class ParagraphContent : IParagraphContent, IContent
        {
            /// <summary>
            /// Back-reference to the owning paragraph. Document is reached through it.
            /// </summary>
            readonly Paragraph Paragraph;

            public Range CodeUnitRange { get; }
            public int RunId { get; }
            IParagraph IParagraphContent.Paragraph { get => Paragraph; }
            public Document Document { get => Paragraph.Document; }
            public string Text { get => Document.SubstringForCodeUnitRange(CodeUnitRange); }
            public int CodeUnitLength { get => CodeUnitRange.Length; }
            public int NaturalLength { get => NaturalRange.Length; }
            public Range NaturalRange { get => Document.NaturalRangeForCodeUnitRange(CodeUnitRange); }
            public TextRange TextRange { get => Document.TextRangeForCodeUnitRange(CodeUnitRange); }

            /// <summary>
            /// Initializes an instance of <see cref="ParagraphContent"/>.
            /// </summary>
            public ParagraphContent(Paragraph parent, int runId, Range codeUnitRange)
            {
                Paragraph = parent;
                RunId = runId;
                CodeUnitRange = codeUnitRange;
            }

            /// <summary>
            /// Implements <see cref="IParagraphContent.ContentAtCodeUnitIndex(int)"/>.
            /// </summary>
            public IParagraphContent ContentAtCodeUnitIndex(int codeUnitIndex)
            {
                // A leaf content item answers only for itself.
                return CodeUnitRange.Contains(codeUnitIndex) ? this : null;
            }
        }

        /// <summary>
        /// Implements <see cref="ITextRun"/>.
        /// </summary>
        class TextRun : ParagraphContent, ITextRun
        {
            public TextRun(
                Paragraph parent, int runId, Range codeUnitRange, string lang, bool isRtl)
                : base(parent, runId, codeUnitRange)
            {
                Language = lang;
                IsRightToLeft = isRtl;
            }

            public string Language { get; }
            public bool IsRightToLeft { get; }
            public override string ToString() =>
                $"Text #{RunId} [{CodeUnitRange}]: {Text}";
        }
        /// <summary>
        /// Implements <see cref="IImage"/>.
        /// </summary>
        class Image : ParagraphContent, IImage
        {
            public Image(Paragraph parent, int runId, Range codeUnitRange)
                : base(parent, runId, codeUnitRange) { }
            public override string ToString() =>
                $"Image #{RunId} [{CodeUnitRange}]";
        }
        /// <summary>
        /// Implements <see cref="IParagraphSeparator"/>.
        /// </summary>
        class ParagraphSeparator : ParagraphContent, IParagraphSeparator
        {
            public ParagraphSeparator(
                Paragraph parent, int runId, Range codeUnitRange)
                : base(parent, runId, codeUnitRange) { }
            public override string ToString() =>
                $"New Paragraph #{RunId} [{CodeUnitRange}]";
        }

        /// <summary>
        /// Values stored in the low 16 bits of Data for atomic runs. Text is never stored, since
        /// text is identified by a non-negative EncodedLength.
        /// </summary>
        enum RunType : ushort
        {
            Text = 0,
            Image = 1,
            NewParagraph = 2,
            NewListParagraph = 3,
        }
    }
}
