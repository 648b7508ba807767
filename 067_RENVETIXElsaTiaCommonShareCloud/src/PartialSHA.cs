using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// SHA-256 hash of a content, partial for large contents as <c>PartialMD5</c> is: a content
    /// shorter than <see cref="SinglePassLimit"/> is hashed whole, a longer one by its first and
    /// last <see cref="PartSize"/> bytes.
    /// </summary>
    public static class PartialSHA
    {
        private const int PartSize = 1 * 1024 * 1024;   // 1 MB
        private const int SinglePassLimit = 2411725;

        /// <summary>
        /// The hash of a byte array (32 bytes).
        /// </summary>
        public static byte[] ComputeHash(byte[] binaryContent)
        {
            using var stream = new MemoryStream(binaryContent, false);
            return ComputeHash(stream, null);
        }

        /// <summary>
        /// The hash of a file's content, or null when the file can't be read.
        /// </summary>
        public static byte[] ComputeHash(string filePathAndName)
        {
            try
            {
                using var stream = File.OpenRead(filePathAndName);
                return ComputeHash(stream, null);
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// The hash of a stream's content from its current position; <paramref name="progress"/>,
        /// when given, hears the number of bytes hashed so far.
        /// </summary>
        public static byte[] ComputeHash(Stream stream, IProgress<long> progress)
        {
            if (!stream.CanSeek)
            {
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                copy.Position = 0;
                stream = copy;
            }

            var length = stream.Length - stream.Position;
            using var sha = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
            if (length < SinglePassLimit)
            {
                AddPart(sha, stream, length, progress, 0);
            }
            else
            {
                var start = stream.Position;
                AddPart(sha, stream, PartSize, progress, 0);
                stream.Position = start + length - PartSize;
                AddPart(sha, stream, PartSize, progress, PartSize);
            }

            return sha.GetHashAndReset();
        }

        private static void AddPart(IncrementalHash sha, Stream stream, long count, IProgress<long> progress, long done)
        {
            var buffer = new byte[81920];
            while (count > 0)
            {
                var read = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, count));
                if (read == 0)
                {
                    break;
                }

                sha.AppendData(buffer, 0, read);
                count -= read;
                done += read;
                progress?.Report(done);
            }
        }

        /// <summary>
        /// A Guid made of the first 16 bytes of the hash of the bytes.
        /// </summary>
        public static Guid ToGuid(byte[] bytes) => new Guid(ComputeHash(bytes).AsSpan(0, 16));

        /// <summary>
        /// A Guid made of the first 16 bytes of the hash of the text's UTF-8 bytes.
        /// </summary>
        public static Guid ToGuid(string text) => ToGuid(Encoding.UTF8.GetBytes(text));
    }
}
