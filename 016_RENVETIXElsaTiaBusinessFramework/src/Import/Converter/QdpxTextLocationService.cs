using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Analytics;

using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

using Range = RENVETIX.ElsaTia.Common.Range;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter;

/// <summary>
/// This classes's primary purpose is to transform quote locations specified within a .qdpx file
/// (see <see cref="QDPXTranscriptSelection"/>) into the internal .panlex quoted location format.<br/>
/// <br/>
/// A .qdpx transcript location is a range [start, end), where start and end are specified as indexes into the
/// document text.<br/>
/// The .panlex format, which internally uses lookup tables, specifies locations as [start line:char, end line:char).<br/>
/// <br/>
/// Informal specification:<br/>
/// ~ indices are indexing into the human-readable text<br/>
/// ~ text is meant to be human-readable UTF-8 (hereinafter: hr-text)<br/>
/// ~ indexer@hr-text counts each high/low surrogate as one
///   (Note: ranges (i.e., start, end) don't refer to exclusive selections into hr-text, but
///          at a character positional reference i.e., any index in the range describes one unique start
///          character position.
///          Example: .stackoverflow.com/questions/33563076
///                   it references the comma in "Hello, world" with index 5
///                   but indicates an end position behind 'd' in "world")<br/>
/// ~ on file-write of a .qdpx archive (bundle), the text is normalized into NFC-format (canonical composition)
///   (See  https://datatracker.ietf.org/doc/html/rfc5198#section-4 )<br/>
/// ~ ranges (i.e., indexes) refer to the normlized text (NFC format)<br/>
/// <br/>
/// Pipeline:<br/>
/// 1) Utf32ToUtf16Remapping... descriptor that describes how to map a
///    serialized .qdpx range (i.e., NFC-normalized hr-text of the qdpx source file [*.qdpx/Md/transcript.PLAINTEXT.txt])
///    into surrogate pairs, i.e., UTF-16-like string indexer@hr-text [.NET]<br/>
/// 2) ArbiraryToNfcNormalizedRemapping... describes a recipe how to map ranges from arbitrary (comparisson is done
///    code-unit wise) UTF-8 human readable text (as specfied in [*.qdpx/MD/transcript.txt] or [*.atlxml].transcript.Plaintext) into
///    a NFC normalized text i.e., level 1<br/>
/// 3) QdpxNfcUtf16ToLookupTableRemapping...describes a recipe to map ranges from NfcUtf16 to the internal
///    <see cref="TextDocument.LookupTable"/> domain and its use of a human UTF-8 text derived from the .panlex model<br/>
/// ( then we have 0-based unsigned int ranges from text to charpos)<br/>
/// <br/>
/// getting a <see cref="TextLocation"/> from original text/hr-text-ranges doesn't work that easily,<br/>
/// because<br/>
/// - any XML bundle file [*.qdpx/MD/transcript.xml] must be stored by .NET with valid codepoints i.e., (...) \u{0}-\u{d7ff},\u{d800}-\u{dfff},\u{e000}-\u{fffd}, \u{10000}-\u{10ffff}<br/>
/// - any remaining high surrogate / low surrogate character (a 'surrogate pair') valid only in UTF-16/UTF-32 but not in UTF-8, emoji or multibte asian characters and symbols can't be written with a UTF-8 encoder (Encoding.GetBytes), e.g., for using as file content in a .qdpx bundle)<br/>
/// - .atlproj/.atlxml is using the Plaintext property of Atlas with symbols encoded as specified below, which is
///   basically the output of AnalyticsTextDocument.IndexToString, but when using a UTF-8-Encoder it can't store all valid .qdpx text/ranges and Atlas UTF-32 unicode symbols<br/>
/// <br/>
/// <br/>
/// Symbol encodings in text:<br/>
///    * UTF-32 hex repr e.g., 'U+1F470 GIRL WITH VEIL'
///    * XML numeric character references hexa: e.g., '&amp;#x1F470' still UTF-8 hex representation<br/>
/// Encoding for excursion:<br/>
///    * Reason as for .qdpx UTF-32 representation: they encode emoticons and multibyte-symbol (asian symbols)
///      codepoints, which are private use (e.g., \u{FEFF}, \u{fed0}-\u{fedf}, \u{e001}-\u{e07f}, \u{e0020}-\u{e007f}, \u{f0000}-\u{ffffd}, \u{100000}-\u{10fffd})
///      or control codepoint that makes no sense in atlproj text (e.g., \u?{10473}),... codepoints that
///      are valid UTF-8, XML UTF-8, but not suited for Atlas Plaintext; Atlas uses symbols like XML Symbols
///      for NBSP ( '&amp;nbsp;' == '&#0160;' == '&#0x0200' == NO-BREAK SPACE ) or other XML numeric references
///      (In TextTools.cs RENVETIXEntities and ExtendedCharacterSet seem to be able
///       to decode all symbols in the nonpersistable codepoint set (we might
///       be restricted to codpoints up to \u{FEFF})
/// As .qdpx is/should be encoded using UTF-8 it seems that for maximum specification compatibility we have to switch to UTF-32 rep of the symbols <br/>
/// <br/>
/// Thus this class does the reverse procedure of
/// <seealso cref="ModelWriter"/> (i.e., in this specific no-pdf project exchange file variant:  <see cref="TranscriptContentExtractor.NormalizationForm"/>
/// We have precisely three steps, where we have to perform a certain 'normalization' that complements the writing ('appending') of text to a file.
///</summary>
public class QdpxTextLocationService
{
    /// <summary>
    /// Creates a text location for the specified <paramref name="qdpxSourceText"/> on the specified <paramref name="medium"/> in the
    /// specified <paramref name="projectSession"/>.<br/>
    /// The <paramref name="qdpxSourceText"/> is vital in order to determine the locations exactly, e.g.,
    /// emojis that use multiple surrogate pairs, xml and persistent escape sequences,
    /// uncommon unicode codepoints (e.g., content markers), and decomposed characters (e.g., á).<br/>
    /// These characters are normally encoded during write of a .qdpx file or .atlproject file on disk and thus
    /// cause a mismatch between indexes of such files and those of internally used in-memory lookup tables that also remember and reflect
    /// the original source text/encoded string.
    /// </summary>
    /// <param name="qdpxSourceText">the original entire source text that is used as vital information source for resolvong all indexes</param>
    /// <param name="medium">the medium that represents the same text as <paramref name="qdpxSourceText"/></param>
    /// <param name="projectSession">the current project session to work onto</param>
    /// <exception cref="ArgumentNullException">when one of the input arguments is null</exception>
    public static QdpxTextLocationService FromMedium(string qdpxSourceText, Medium medium, ProjectSession projectSession)
    {
        Contract.RequiresNotNull(qdpxSourceText);
        Contract.RequiresNotNull(medium);
        Contract.RequiresNotNull(projectSession);

        var textDocument = projectSession.GetTextDocument(medium);
        return FromAnalyticsTextDocument(qdpxSourceText, textDocument);
    }

    public static QdpxTextLocationService FromAnalyticsTextDocument(string qdpxSourceText, Document textDocument)
    {
        Contract.RequiresNotNull(qdpxSourceText);
        Contract.RequiresNotNull(textDocument);

        var utf32ToUtf16Remapping           = Utf32ToUtf16Remapping.FromString(qdpxSourceText);
        var arbiraryToNfcNormalizedRemapping = ArbiraryToNfcNormalizedRemapping.FromString(qdpxSourceText);
        var qdpxNfcUtf16ToLookupTableRemapping = QdpxNfcUtf16ToLookupTableRemapping.FromStrings( arbiraryToNfcNormalizedRemapping.NormalizedText, textDocument.Text);

        return new QdpxTextLocationService(utf32ToUtf16Remapping, arbiraryToNfcNormalizedRemapping, qdpxNfcUtf16ToLookupTableRemapping, textDocument);
    }

    private QdpxTextLocationService(Utf32ToUtf16Remapping utf32ToUtf16, ArbiraryToNfcNormalizedRemapping arbiraryToNfcNormalized, QdpxNfcUtf16ToLookupTableRemapping qdpxNfcUtf16ToLookupTable, Document textDocument)
    {
        Utf32ToUtf16 = utf32ToUtf16;
        ArbiraryToNfcNormalized = arbiraryToNfcNormalized;
        QdpxNfcUtf16ToLookupTable = qdpxNfcUtf16ToLookupTable;
        AnalyticsTextDocument = textDocument;
    }

    private readonly Utf32ToUtf16Remapping Utf32ToUtf16;
    private readonly ArbiraryToNfcNormalizedRemapping ArbiraryToNfcNormalized;
    private readonly QdpxNfcUtf16ToLookupTableRemapping QdpxNfcUtf16ToLookupTable;
    private readonly Document AnalyticsTextDocument;

    /// <summary>
    /// Remaps a range specified with a UTF-32-normalized index positions (see .qdpx transcript file)
    /// </summary>
    /// <returns>A range that fits the internal .panlex indexing system.</returns>
    public Range Remap(int startPosition, int endPosition)
    {
        return Remap(Range.StartEnd(startPosition, endPosition - 1));
    }

    public Range Remap(Range range)
    {
        var inFormC1 = Utf32ToUtf16.Remap(range);
        var inFormC2 = ArbiraryToNfcNormalized.Remap(inFormC1);
        return QdpxNfcUtf16ToLookupTable.Remap(inFormC2);
    }

    public TextLocation GetTextLocation(int startPosition, int endPosition)
    {
        var remapped = Remap(startPosition, endPosition);
        return GetTextLocationForCodeUnitRange(remapped);
    }

    public TextLocation GetTextLocation(Range range)
    {
        var remapped = Remap(range);
        return GetTextLocationForCodeUnitRange(remapped);
    }

    private TextLocation GetTextLocationForCodeUnitRange(Range codeUnitRange)
    {
        return AnalyticsTextDocument.TextLocationCodeUnitRange(codeUnitRange);
    }


    public abstract class Remapping
    {
        [System.Diagnostics.DebuggerDisplay("{Index}..{Offset}")]
        protected struct IndexOffset
        {
            public readonly int Index;
            public readonly int Offset;

            public IndexOffset(int index, int offset)
            {
                Index = index;
                Offset = offset;
            }

            public static int RemapIndex(IReadOnlyList<IndexOffset> array, int index)
            {
                var candidate = InternalBinarySearchNearestIndex(array, index);
                return index + array[candidate].Offset;
            }

            private static int InternalBinarySearchNearestIndex(IReadOnlyList<IndexOffset> array, int value)
            {
                var indexCandidate = 0;
                var left = 0;
                var right = array.Count - 1;

                // result of last comparsion
                var result = 0;

                while (left <= right)
                {
                    indexCandidate = left + ((right - left) >> 1);
                    var candidateItem = array[indexCandidate];
                    result = candidateItem.Index.CompareTo(value);
                    if (result == 0)
                    {
                        return indexCandidate;
                    }
                    if (result < 0)
                    {
                        left = indexCandidate + 1;
                    }
                    else
                    {
                        right = indexCandidate - 1;
                    }
                }

                if (result < 0)
                {
                    return indexCandidate;
                }
                return indexCandidate > 0 ? indexCandidate - 1 : -1;
            }

            public override string ToString()
            {
                if (Offset < 0)
                {
                    return $"{Index}.. Δ{Offset}";
                }
                return $"{Index}.. Δ+{Offset}";
            }
        }

        protected readonly IReadOnlyList<IndexOffset> IndexOffsetMappings;

        protected Remapping(IReadOnlyList<IndexOffset> indexOffsetMappings)
        {
            IndexOffsetMappings = indexOffsetMappings;
        }

        public abstract Range Remap(Range range);
    }

    public class Utf32ToUtf16Remapping : Remapping
    {
        private Utf32ToUtf16Remapping(IReadOnlyList<IndexOffset> indexOffsetMappings) : base(indexOffsetMappings)
        {
        }

        public static Utf32ToUtf16Remapping FromString(string text)
        {
            Contract.RequiresNotNull(text);

            var surrogatePairCount = 0;
            var offsets = new List<IndexOffset>();

            // index 0 position always maps to index 0
            offsets.Add(new IndexOffset(0, 0));

            for (var i = 0; i < text.Length; ++i)
            {
                if (char.IsSurrogatePair(text, i))
                {
                    // skip next
                    i++;
                    surrogatePairCount++;

                    // insert offset +1, because we have to skip two surrogates and encode as one UTF32-unit
                    offsets.Add(new IndexOffset(i - surrogatePairCount + 1, surrogatePairCount));
                }
            }

            return new Utf32ToUtf16Remapping(offsets);
        }

        public override Range Remap(Range range)
        {
            var start = IndexOffset.RemapIndex(IndexOffsetMappings, range.Start);
            if (range.Length == 0)
            {
                return Range.StartLength(start, 0);
            }

            var end = IndexOffset.RemapIndex(IndexOffsetMappings, range.End + 1);
            var actuallyEnd = end - 1;
            return Range.StartEnd(start, actuallyEnd);
        }
    }

    public class ArbiraryToNfcNormalizedRemapping : Remapping
    {
        public string NormalizedText { get; }

        private ArbiraryToNfcNormalizedRemapping(IReadOnlyList<IndexOffset> indexOffsetMappings, string normalized) : base(indexOffsetMappings)
        {
            NormalizedText = normalized;
        }

        public static ArbiraryToNfcNormalizedRemapping FromString(string text)
        {
            Contract.RequiresNotNull(text);

            var normalized = text.Normalize(NormalizationForm.FormC);

            // current index of NFC
            var indexInOriginalText = 0;
            var offsets = new List<IndexOffset>();

            // index 0 position always maps to index 0, also when the first character is decomposed
            // (its combining marks are recorded by the loop below from index 1 on)
            offsets.Add( new IndexOffset( 0, 0 ) );
            
            for ( var i = 0; i < normalized.Length; ++i )
            {
                // we're done when we reach the end of the original text
                if ( indexInOriginalText >= text.Length )
                {
                    break;
                }

                if ( normalized[ i ] != text[ indexInOriginalText ] )
                {
                    indexInOriginalText++;
                    offsets.Add( new IndexOffset( indexInOriginalText, i - indexInOriginalText ) );

                    // we process the next index as well, because it must be equal (as we only support COMPOSE == <FormC> < <FormD>)
                    indexInOriginalText++;
                    
                    // ya it's a linear search but we expect the problem not to occur frequently in real text files
                    for (;
                            indexInOriginalText < text.Length
                            &&
                            ( i + 1 >= normalized.Length || normalized[ i + 1 ] != text[ indexInOriginalText ] );
                         indexInOriginalText++
                        )
                    {
                        // we've found another OffsetIndex @ text[indexInOriginalText] with the offset (i - indexInOriginalText)
                        offsets.Add( new IndexOffset( indexInOriginalText , i - indexInOriginalText ) );
                    }
                }
                else
                {
                    indexInOriginalText++;
                }
            }

            return new ArbiraryToNfcNormalizedRemapping(offsets, normalized);
        }

        public override Range Remap(Range range)
        {
            var start = IndexOffset.RemapIndex(IndexOffsetMappings, range.Start);
            if (range.Length == 0)
            {
                return Range.StartLength(start, 0);
            }

            var end = IndexOffset.RemapIndex(IndexOffsetMappings, range.End);
            return Range.StartEnd(start, end);
        }
    }

    public class QdpxNfcUtf16ToLookupTableRemapping : Remapping
    {
        private QdpxNfcUtf16ToLookupTableRemapping(IReadOnlyList<IndexOffset> indexOffsetMappings) : base(indexOffsetMappings)
        {
        }

        public static QdpxNfcUtf16ToLookupTableRemapping FromStrings(string qdpxSourceText, string lutTargetText)
        {
            Contract.RequiresNotNull(qdpxSourceText);
            Contract.RequiresNotNull(lutTargetText);

            var indexInSourceText = 0;
            var indexInTargetText = 0;
            var offsets = new List<IndexOffset>();

            while (indexInSourceText < qdpxSourceText.Length && indexInTargetText < lutTargetText.Length)
            {
                var sourceChar = qdpxSourceText[indexInSourceText];
                var targetChar = lutTargetText[indexInTargetText];

                if (sourceChar == targetChar)
                {
                    if (indexInSourceText == 0 && indexInTargetText == 0)
                    {
                        // first entry must always be (0,0)
                        offsets.Add(new IndexOffset(0, 0));
                    }

                    indexInSourceText++;
                    indexInTargetText++;

                    continue;
                }
                else
                {
                    // both chars are probably visually the same even though we don't know it
                    // however it might also be, that in fact we have different symbols

                    // symbols equal, but atlas thinks they're different
                    var isSourceCharNotVisibleChar = NonVisibleCharacters.IndexOf(sourceChar) != -1;
                    var isTargetCharNotVisibleChar = NonVisibleCharacters.IndexOf(targetChar) != -1;

                    if (isSourceCharNotVisibleChar && isTargetCharNotVisibleChar)
                    {
                        // we were lucky and not on an indexing error:
                        // both characters are not visible, but we can't assume from a non-visible char
                        // that their code points are equal as well (Source: "\\t" vs Target: '␣')
                        // so we have to skip both because they just visually might be the same (we don't need the offset here, because
                        // if they're equal we just don't record the offset at this specific position)
                        indexInSourceText++;
                        indexInTargetText++;
                    }
                    else if (isSourceCharNotVisibleChar)
                    {
                        offsets.Add(new IndexOffset(indexInSourceText,
                                                    // if target index already specified this remains unchanged:
                                                    // (Example: Source: "<a>?b" -> Target: "<a>|b",
                                                    //           for ">?" offset(2,-1)
                                                    //           for ">|" continue lut-remapping
                                                    // which makes sense, because the xml semantic equal, the
                                                    // emitted symbol might be not persistable.
                                                    indexInTargetText - indexInSourceText - 1));
                        indexInSourceText++;
                    }
                    else if (isTargetCharNotVisibleChar)
                    {
                        // advance the target to the next character that equals the source character
                        indexInTargetText++;
                        for (; indexInTargetText < lutTargetText.Length; ++indexInTargetText)
                        {
                            targetChar = lutTargetText[indexInTargetText];
                            if (sourceChar == targetChar)
                            {
                                break;
                            }
                        }

                        // stay within the bounds of the target text
                        if (indexInTargetText >= lutTargetText.Length)
                        {
                            indexInTargetText = lutTargetText.Length - 1;
                        }

                        // we save a remap offset here
                        offsets.Add(new IndexOffset(indexInSourceText,
                                                    // -1 is not necessary here because the indexInTagetText is advanced
                                                    // before the target char is searched
                                                    indexInTargetText - indexInSourceText));

                        // now both indexes point to a position where the characters match again.
                        // We assume that only visually non-displaying characters were skipped, which
                        // might not always be the case; without knowing where each part of the text
                        // came from, this is the best guess we can make.

                        indexInSourceText++;
                        indexInTargetText++;
                    }
                    else
                    {
                        indexInSourceText++;
                    }
                }
            }
            while (indexInSourceText < qdpxSourceText.Length)
            {
                offsets.Add(new IndexOffset(indexInSourceText, indexInTargetText - indexInSourceText - 1));
                indexInSourceText++;
            }

            // making sure that we index from startOfText ~ [0,0) it means from [0,n]
            // even if sourceIndex is > 0 when the first symbol is different already.
            if (offsets.Count == 0 || offsets[0].Index != 0)
            {
                offsets.Insert(0, new IndexOffset(0, 0));
            }

            return new QdpxNfcUtf16ToLookupTableRemapping(offsets);
        }

        #region NonVisibleCharacters

        /// <remarks>
        /// Strangly the non-white-space-only values are being stored by xml symbols and
        /// the internal reference gets encoded as round brackets '(',')'... that's why only
        /// whitespace symbols are used in the first set there
        /// </remarks>
        private const string SsdwhitespaceAndNewlineExtendedCharacterSet = " \n\t\u2002\u2028\u2029⭾\u00A0";

        private static readonly string NonVisibleCharacters = SsdwhitespaceAndNewlineExtendedCharacterSet.NlsNeutral() +
                                                              GetSystemControlCharacters();

        private static string GetSystemControlCharacters() =>
            new string((from ch in 0.To(ushort.MaxValue)
                       where char.GetUnicodeCategory((char)ch) is UnicodeCategory.Control or UnicodeCategory.Format
                       select (char)ch
                      ).ToArray());

        #endregion

        public override Range Remap(Range range)
        {
            var start = IndexOffset.RemapIndex(IndexOffsetMappings, range.Start).AtLeast(0);
            if (range.Length == 0)
            {
                return Range.StartLength(start, 0);
            }

            var end = IndexOffset.RemapIndex(IndexOffsetMappings, range.End).AtLeast(-1);
            return Range.StartEnd(start, end);
        }
    }
}
