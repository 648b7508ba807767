using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Common
{
    public partial class FileSignatureChecker
    {
        private List<FileSignature> Signatures = new List<FileSignature>();

        /// <summary>
        /// The signature list is loaded once per instance, and FindSignature walks it in this
        /// order, so the first matching entry wins.
        /// </summary>
        public FileSignatureChecker()
        {
            Signatures = FileSignature.Signatures();
        }

        /// <summary>
        /// Returns null when the file can't be read or no signature matches both the header and the
        /// extension. An empty extension matches on the header alone.
        /// </summary>
        public FileSignature GetFileSignature(string file)
        {
            string extension = Path.GetExtension(file).Trim('.');
            byte[] bytes = ReadBytes(file);
            if (bytes == null)
                return null;
            string hex = BytesToHex(bytes);
            // with file extension and file contents
            var result = FindSignature(hex, extension);
            if (result != null)
                return result;

            else if (bytes.Length > 3)
            {
                // If we don't find something, we try again by removing the standard 3 bytes for UTF8 files
                byte[] utf8WithBom = Encoding.UTF8.GetPreamble();
 
                // Skip the first 3 bytes
                byte[] bytesToSkip = bytes.Skip(utf8WithBom.Length).ToArray();

                hex = BytesToHex(bytesToSkip);
                return FindSignature(hex, extension);
            }
            return null;
        }
        
        /// <summary>
        /// Returns an empty string when the file can't be read, so callers don't need a null check.
        /// </summary>
        public string FileHeader(string file)
        {
            byte[] bytes = ReadBytes(file);
            if (bytes == null)
                return String.Empty;
            return BytesToHexBlocks(bytes);
        }

        /// <summary>
        /// A file with no extension always fails, even when its header is known.
        /// </summary>
        public bool FileMatchingExtension(string file)
        {
            string extension = Path.GetExtension(file).Trim('.');
            if (String.IsNullOrEmpty(extension))
                return false;

            var signature = GetFileSignature(file);
            if (signature == null)
                return false;

            return signature.ContainsFileExtension(extension);
        }

        // Use this when we know the file extension
        public bool IsGraphicsFile(string file)
        {
            var signature = GetFileSignature(file);
            if (signature == null)
                return false;
            return (signature.MediaType is MediaFileType.Graphic) ;
        }

        // Use this when we know the file extension
        public bool IsPDFFile(string file)
        {
            var signature = GetFileSignature(file);
            if (signature == null)
                return false;
            return (signature.MediaType is MediaFileType.PDF);
        }

        // Use this when we know the file extension
        public bool IsTextFile(string file)
        {
            var signature = GetFileSignature(file);
            if (signature == null)
                return false;
            return (signature.MediaType is MediaFileType.Text);
        }

        // Use this when we know the file extension
        public bool IsLinkFile(string file)
        {
            var signature = GetFileSignature(file);
            if (signature == null)
                return false;
            return (signature.FileType is FileType.WindowsShortcut);

        }

        // Use this when we know the file extension, the extension can be .ELSATIA
        public bool IsSqliteDatabase(string file)
        {
            var signature = GetFileSignature(file);
            if (signature == null)
                return false;
            return (signature.FileType is FileType.SQLite);

        }

        // Private
        private byte[] ReadBytes(string pathName)
        {
            return ReadBytes(pathName, FileSignature.MaxBytesToRead());
        }

        private byte[] ReadBytes(string pathName, int amount)
        {
            return FileHelper.ReadBytesFromFile(pathName, amount);
        }

        private string BytesToString(byte[] bytes)
        {
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Upper-case hex digits without spaces, as in <see cref="FileSignature.MagicNumbers"/>.
        /// </summary>
        private string BytesToHex(byte[] bytes)
        {
            var sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Upper-case hex digits, one block of two a byte, the blocks parted by spaces.
        /// </summary>
        private string BytesToHexBlocks(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// Once a signature is longer than the hex read from the file, the search stops and returns
        /// null without checking the signatures after it. That makes the list order matter.
        /// </summary>
        private FileSignature FindSignature(string hex, string ext)
        {
            foreach (var signature in Signatures)
            {
                string magicNumbers = signature.MagicNumbers;
                if (magicNumbers.Length > hex.Length)
                    return null;
                else
                {
                    if (hex.Substring(0, magicNumbers.Length) == magicNumbers)
                    {
                        // File passes the header check, and also the extension is supported
                        if (string.IsNullOrEmpty(ext) || signature.ContainsFileExtension(ext))
                            return signature;
                    }
                }
            }
            return null;
        }
    }
}
