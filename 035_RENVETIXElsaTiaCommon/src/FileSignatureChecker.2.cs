using System;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Common
{
    public partial class FileSignatureChecker
    {
        /// <summary>
        /// How many bytes are looked at to tell text from binary content.
        /// </summary>
        private const int TextProbeLength = 4096;

        /// <summary>
        /// True for a file of a known text format (RTF, HTML, XML) and for a file of no known
        /// format whose first bytes hold no NUL byte or that starts with a UTF-16 byte order mark.
        /// A file that can't be read or has a known non-text format is not text.
        /// </summary>
        public bool IsTextFile(string file)
        {
            var signature = GetFileSignature(file);
            if (signature != null)
                return signature.MediaType is MediaFileType.Text;

            byte[] bytes = ReadBytes(file, TextProbeLength);
            if (bytes == null)
                return false;

            if (bytes.Length >= 2 && ((bytes[0] == 0xFF && bytes[1] == 0xFE) || (bytes[0] == 0xFE && bytes[1] == 0xFF)))
                return true;

            return !bytes.Contains((byte)0);
        }

        /// <summary>
        /// The bytes as upper-case hex, two digits a byte, as the signatures' magic numbers are
        /// written.
        /// </summary>
        private static string BytesToHex(byte[] bytes)
        {
            return Convert.ToHexString(bytes);
        }

        /// <summary>
        /// The bytes as upper-case hex in blocks of one byte separated by spaces, for display.
        /// </summary>
        private static string BytesToHexBlocks(byte[] bytes)
        {
            var builder = new StringBuilder(bytes.Length * 3);
            foreach (var b in bytes)
            {
                if (builder.Length > 0)
                    builder.Append(' ');
                builder.Append(b.ToString("X2"));
            }

            return builder.ToString();
        }
    }
}
