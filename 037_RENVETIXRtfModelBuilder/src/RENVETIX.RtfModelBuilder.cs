using System.Collections.Generic;

using RENVETIX.MiniRtfParser;
using RENVETIX.RtfModel;

namespace RENVETIX.RtfModelBuilder
{
    /// <summary>A compact representation of a piece of rtf text that is formatted using a particular CharFormat.
    /// Used while generating the RtfModel, where we refer to the RtfText in terms of Starting Indexes</summary>
    class CharFormatInfo
    {
        public RtfCharFormat Format;
        public int StartIndex;
        public int? NextStartIndex;

        public CharFormatInfo(RtfCharFormat charFormat, int start, int? nextStart)
        {
            Format = charFormat;
            StartIndex = start;
            NextStartIndex = nextStart;
        }
    }

    /// <summary>A compact representation of a piece of rtf text that is formatted using a particular ParagraphFormat.
    /// Used while generating the RtfModel, where we refer to the RtfText in terms of Starting Indexes</summary>
    class ParagraphFormatInfo
    {
        public RtfParagraphFormat Format;
        public int StartIndex;
        public int? NextStartIndex;
        public ParagraphFormatInfo(RtfParagraphFormat paragraphFormat, int start, int? nextStart)
        {
            Format = paragraphFormat;
            StartIndex = start;
            NextStartIndex = nextStart;
        }
    }

    /// <summary>Utility class used for debugging the raw contents of a Rtf file. Should not require external references</summary>
    public class HexDumper
    {
        public static List<string> HexDump()
        {
            byte[] bytes = new byte[21] { 45,65,17,35,78,42,66,68,69,66,97,69,66,68,69,66,43,72,97,68,69 };

            return HexDump(bytes);
        }

        public static List<string> HexDump(byte[] bytes)
        {
            return HexDump(bytes, bytes.Length);
        }

        /// <summary>
        /// totalBytes must not exceed bytes.Length, or indexing throws; bytes beyond it are
        /// ignored.
        /// </summary>
        public static List<string> HexDump(byte[] bytes, int totalBytes)
        {
            char[] hexAlphabet = "0123456789ABCDEF".ToCharArray();
            List<string> output = new List<string>();
            // Column where each byte's two hex digits start, with an extra space after every
            // fourth byte; the last entry (53) is where the 16-character text column begins.
            int[] hexLocs = new int[17] { 0,3,6,9, 13,16,19,22, 26,29,32,35, 39,42,45,48, 53 };
            // Each row is 53 + 16 = 69 characters, so every line has the same width and unused
            // slots stay blank.
            string front = new string(' ', hexLocs[16] + 16);
            char[] buffer = front.ToCharArray();

            int count = 0;

            // Only complete 16-byte rows here; e.g. 21 bytes gives one full row and leaves 5 for
            // the tail.
            for (int line = 0; line < totalBytes / 16; line++)
            {
                int txtPos = hexLocs[16];
                for (int b = 0; b < 16; b++)
                {
                    int pos = hexLocs[b];
                    byte val = bytes[count++];
                    buffer[pos++] = hexAlphabet[(val >> 4) & 0xf];
                    buffer[pos] = hexAlphabet[val & 0xf];
                    // Only control bytes below 32 become '.'; every other value, including 127 and
                    // above, is cast straight to a char.
                    buffer[txtPos++] = (val >= 32) ? (char)val : '.';

                }

                string s = new string(buffer);
                output.Add(s);
                // Reset to blanks so a short final row does not keep digits from the previous one.
                buffer = front.ToCharArray();
            }                        
            
            // There might be some characters remaining
            int txtPos1 = hexLocs[16];
            // Handles the 0 to 15 leftover bytes; when totalBytes is a multiple of 16, including
            // zero, this adds one all-blank line.
            for (int b = 0; count < totalBytes; b++)
            {
                int pos = hexLocs[b];
                byte val = bytes[count++];
                buffer[pos++] = hexAlphabet[(val >> 4) & 0xf];
                buffer[pos] = hexAlphabet[val & 0xf];
                buffer[txtPos1++] = (val >= 32) ? (char)val : '.';
            }

            string final = new string(buffer);
            output.Add(final);

            return output;
        }

    }
}
