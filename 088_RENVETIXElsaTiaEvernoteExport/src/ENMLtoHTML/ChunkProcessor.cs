/*
 * Splits ENML note content into typed chunks and pulls the en-media references out of them. Split
 * first cuts out <pre> blocks, then cuts each remaining piece at en-media tags. Any tag mentioning
 * an image MIME type is retyped as Image. GetEmbeddedReferences turns Image and LinkedContent
 * chunks into EnMedia objects, which call back into ReadTag to read attribute values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;

namespace RENVETIX.ElsaTia.EvernoteExport.ENMLtoHTML {
    class ChunkProcessor {

        /// <summary>
        /// Pre blocks come back whole with their tags; text around them carries the Chunker's
        /// default type.
        /// </summary>
        internal List<Chunk> SplitPreprocessed(string input) {
            var chunker = new Chunker(input, "<pre>".NlsNeutral(), "</pre>".NlsNeutral(), ChunckType.Pre);
            chunker.GetChunks();
            return chunker.Chunks;
            }


        /// <summary>
        /// An en-media tag ends at whichever comes first, a closing &lt;/en-media&gt; or a
        /// self-closing /&gt;.
        /// </summary>
        internal List<Chunk> SplitLinkedContent(string input) {
            var closures = new List<string>{ "</en-media>".NlsNeutral(), "/>".NlsNeutral() } ;
            var chunker = new Chunker(input, "<en-media".NlsNeutral(), closures, ChunckType.LinkedContent);
            chunker.GetChunks();
            return PreprocessImageChunks(chunker.Chunks);
            }

        /// <summary>
        /// Pre chunks are kept whole, so en-media tags inside a &lt;pre&gt; block are never split
        /// out or turned into references.
        /// </summary>
        internal List<Chunk> Split(string input) {
            var chunks = new List<Chunk>();
            foreach (Chunk chunk in SplitPreprocessed(input)) {
                if (chunk.Type == ChunckType.Pre) {
                    chunks.Add(chunk);
                    }
                else {
                    chunks.AddRange(SplitLinkedContent(chunk.Content));
                    }
                }
            return chunks;
            }


        /// <summary>
        /// Chunks that yield no hash or no MIME type are dropped, so the list holds only references
        /// that can be matched against attachment hashes.
        /// </summary>
        internal List<EnMedia> GetEmbeddedReferences(List<Chunk> chunks) {
            var medias = new List<EnMedia>();
            foreach (Chunk chunk in chunks) {
                if (chunk.Type == ChunckType.Image || chunk.Type == ChunckType.LinkedContent) {
                    var media = new EnMedia(chunk.Content, this);
                    if (media.IsValid) {
                        medias.Add(media);
                        }
                    }
                }
            return medias;
            }


        /// <summary>
        /// Only chunks produced by an en-media match are checked, and matching chunk objects are
        /// retyped in place rather than copied.
        /// </summary>
        List<Chunk> PreprocessImageChunks(List<Chunk> preprocessed) {
            var convertedChunks = new List<Chunk>();
            foreach (Chunk chunk in preprocessed) {
                if (chunk.Type == ChunckType.Normal) {
                    convertedChunks.Add(chunk);
                    }
                else {
                    if (ContainsImage(chunk)) {
                        chunk.Type = ChunckType.Image;
                        }
                    convertedChunks.Add(chunk);
                    }
                }
            return convertedChunks;
            }


        bool ContainsImage(Chunk chunk) {
            // Position 0 of every en-media chunk holds '<', so only a match later in the tag
            // counts.
            return chunk.Content.IndexOf("image/".NlsNeutral()) > 0;
            }


        /// <summary>
        /// Returns the quoted value after startTag, or an empty string when the name is absent,
        /// sits at index 0, or has no quote after it. Example: in '&lt;en-media hash="ab12" ...'
        /// the name is at 10, and the value starts at 10+5+1=16, just past the opening quote. It
        /// ends at the next quote of either kind, at 20, giving 'ab12'.
        /// </summary>
        internal string ReadTag(string input, string startTag) {
            string singleQuotationMark = "'".NlsNeutral();
            string doubleQuotationMark = "\"".NlsNeutral();
            int location = input.IndexOf(startTag);
            if (location < 1) {
                return string.Empty;
                }
            location = location + startTag.Length + 1;
            int closingQuoteLocation = -1;
            int singleQuoteLocation = input.IndexOf(singleQuotationMark, location);
            int doubleQuoteLocation = input.IndexOf(doubleQuotationMark, location);
            if (singleQuoteLocation < 0) {
                if (doubleQuoteLocation < 0) {
                    return string.Empty;
                    }
                closingQuoteLocation = doubleQuoteLocation;
                }
            else {
                // When both quote kinds occur, the one appearing first after the value start
                // closes it.
                closingQuoteLocation = doubleQuoteLocation < 0 ? singleQuoteLocation : Math.Min(doubleQuoteLocation, singleQuoteLocation);
                }
            return input.Substring(location, closingQuoteLocation - location);
            }


        /// <summary>
        /// Parses a hex string into bytes, padding an odd length with a leading '0'. 'abc' becomes
        /// '0abc' and yields {0x0A, 0xBC}. 'ab12' gives bytecount 2-1=1 and {0xAB, 0x12}. An empty
        /// string yields an empty array, and a non-hex pair makes Convert.ToByte throw.
        /// </summary>
        internal byte[] ConvertStringToByteArray(string stringToConvert) {
            var count = stringToConvert.Length;
            var bytecount = count / 2;
            if (count % 2 == 0) {
                bytecount--;
                }
            else {
                stringToConvert = "0".NlsNeutral() + stringToConvert;
                }
            var result = new byte[bytecount + 1];
            for (int i = 0; i <= bytecount; i++) {
                result[i] = Convert.ToByte(stringToConvert.Substring(i * 2, 2), 16);
                }
            return result;
            }
        }
    }
