using System.Linq;
using System.Collections.Generic; // List


using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;

using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Import.Converter; // Remapping

using Range = RENVETIX.ElsaTia.Common.Range;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{   
    /// <summary>
    /// TextLocationQdpxService
    /// 
    /// Helps in calculating positions in the plain text extracted from the 
    /// following elements
    /// 
    /// 1. For the ATLAS.ti project file
    /// - Document.txt.     
    /// </summary>
    public class TextLocationQdpxService
    {
        /// <summary>
        /// Used to calculate UTF-16 code unit index to to UTF-32 character
        /// index.
        ///
        /// See http://utf8everywhere.org/#windows for more.
        /// </summary>
        private readonly Utf16ToUtf32Remapping Utf16ToUtf32;

        private readonly Document TextDocument;

        /// <summary>
        /// From a medium.
        /// 
        /// The <see cref="ProjectSession"/> is required (for example, when a 
        /// transcript should be extracted).
        /// </summary>
        /// <param name="qdpxSourceText"></param>
        /// <param name="medium"></param>
        /// <param name="projectSession"></param>
        /// <returns></returns>
        public static TextLocationQdpxService FromMedium(string qdpxSourceText, Medium medium, ProjectSession projectSession)
        {
            // All three arguments must be non-null; the session is what yields the text document
            // for the medium.
            Contract.RequiresNotNull(qdpxSourceText, nameof(qdpxSourceText));
            Contract.RequiresNotNull(medium, nameof(medium));
            Contract.RequiresNotNull(projectSession, nameof(projectSession));

            Document document = projectSession.GetTextDocument(medium);

            return FromTextDocument(qdpxSourceText, document);
        }

        /// <summary>
        /// From a text document
        /// </summary>
        /// <param name="qdpxSourceText"></param>
        /// <param name="textDocument"></param>
        /// <returns></returns>
        public static TextLocationQdpxService FromTextDocument(string qdpxSourceText, Document textDocument)
        {
            Contract.RequiresNotNull(qdpxSourceText, nameof(qdpxSourceText));
            Contract.RequiresNotNull(textDocument, nameof(textDocument));

            // The remapping is built once from the whole source text, so every later GetPositions
            // call reuses the same offset table.
            return new TextLocationQdpxService(Utf16ToUtf32Remapping.FromString(qdpxSourceText), textDocument);
        }

        private TextLocationQdpxService(Utf16ToUtf32Remapping utf16ToUtf32, Document textDocument)
        {
            this.Utf16ToUtf32 = utf16ToUtf32;
            this.TextDocument = textDocument;            
        }

        /// <summary>
        /// Gets the position of the selection described by the given TextLocation object.
        /// </summary>
        /// <remarks>
        /// To calculate the right values, it resolves the index in UTF-16 code
        /// units to index in UTF-32 characters.
        /// </remarks>
        /// <param name="location"></param>
        /// <param name="startPosition"></param>
        /// <param name="endPosition"></param>
        public void GetPositions(TextLocation location, out int startPosition, out int endPosition)
        {           
            Contract.RequiresNotNull(location, nameof(location));

            // The range comes back in UTF-16 code units, which is how .NET strings index text.
            var range = this.TextDocument.CodeUnitRangeForTextLocation(location);
            
            // Mapping form Code Units UTF-16 to Code Points UTF-32           
            Range remappedRange = Utf16ToUtf32.Remap(range);

            // The end is rebuilt as start plus remapped length, so a surrogate pair inside the
            // range shortens it by one for each pair.
            startPosition = remappedRange.Start;
            endPosition = startPosition + remappedRange.Length;
        }
        
        /// <summary>
        /// Maps UTF-16 code unit indexes to code point indexes using the offsets collected by
        /// FromString.
        /// </summary>
        public class Utf16ToUtf32Remapping : QdpxTextLocationService.Remapping
        {

#region initialization

            private Utf16ToUtf32Remapping(System.Collections.Generic.IReadOnlyList<IndexOffset> indexOffsetMappings) : base(indexOffsetMappings)
            {
            }

            public static Utf16ToUtf32Remapping FromString(string text)
            {
                Contract.RequiresNotNull(text, nameof(text));

                // Each surrogate pair adds one code unit more than it adds characters, so the
                // offset drops by one per pair. For "a😀b", 'b' sits at code unit 3 but at
                // character 2.
                int runningOffset = 0;
                List<IndexOffset> remappedIndexOffsets = new List<IndexOffset>();
                // The entry at index 0 with offset 0 makes sure text with no surrogate pairs still
                // has a mapping, and that indexes before the first pair are left unchanged.
                remappedIndexOffsets.Add(new IndexOffset(index: 0, offset: 0));
                for (int utf16CodeUnitsIndex = 0; utf16CodeUnitsIndex < text.Length; utf16CodeUnitsIndex++)
                {
                    // IsSurrogatePair checks this unit and the next one, so a lone surrogate is
                    // not counted and keeps its one-for-one position.
                    if (char.IsSurrogatePair(text, utf16CodeUnitsIndex))
                    {   
                        // Surrogate pairs in UTF-16 consist of 2 code units.
                        utf16CodeUnitsIndex++;

                        // Surrogate pairs represent one character (CodePoint) in UTF-32.
                        runningOffset--;

                        // The entry is keyed at the low surrogate's index, the second unit of the
                        // pair, after the index has been advanced past the high surrogate.
                        remappedIndexOffsets.Add(new IndexOffset(index: utf16CodeUnitsIndex, offset: runningOffset));
                    }
                }

                return new Utf16ToUtf32Remapping(remappedIndexOffsets);
            }

#endregion

#region mapping

            /// <summary>
            /// Remap a <see cref="Range"/>.
            /// </summary>
            public override Range Remap(Range range)
            {
                // Map start.
                int remappedStart = IndexOffset.RemapIndex(this.IndexOffsetMappings, range.Start);

                // An empty range maps only its start, so a caret position gives a zero-length
                // result without a second lookup.
                if(range.Length == 0)
                {
                    return Range.StartLength(remappedStart, 0);
                }

                // map end
                int remappedEnd = IndexOffset.RemapIndex(this.IndexOffsetMappings, range.End);

                return Range.StartEnd(remappedStart, remappedEnd);
            }

#endregion
        }

    }
}
