/*
 * Computes an MD5 digest that covers only the first and last megabyte (1,048,576 bytes) for inputs
 * of at least SinglePassLimit bytes, and the whole content for smaller inputs. Each static entry
 * point creates a private instance, runs one of the MyComputeHash overloads and disposes the
 * instance, so no hash state survives between calls. Seekable streams are hashed in place through
 * AddPart. Non-seekable streams are first copied by CreatePartialStream into a memory stream that
 * holds only the bytes to be hashed. BytesToHex and HexToBytes convert digests to and from
 * lowercase hex text.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PartialMD5
{
    /// <summary>
    /// Calculate MD5 hash on partial files (for example just the bordering 1 MB of
    /// a big file) in order to quickly spot changes to a file
    /// 
    /// Overall design goal is to be interchangeable with
    /// MD5CryptoServiceProvider
    /// 
    /// Use PartialMD5.ComputeHash() and PartialMD5.BytesToHex()
    /// </summary>
    public class PartialMD5 : IDisposable
    {
        /// <summary>
        /// Shared by every MyComputeHash overload. It is reset with Initialize before incremental
        /// hashing, and its Hash property is read only after TransformFinalBlock.
        /// </summary>
        private readonly MD5 Md5;
        private bool Disposed;
        private int PartSize
        {
            get { return 1 * 1024 * 1024; }   // 1 MB
        }
        private int SinglePassLimit
        {
            // Inputs shorter than this are hashed whole, and larger ones only by their first and
            // last PartSize bytes. The limit exceeds 2 * PartSize (2,097,152), so the two parts
            // never overlap.
            get { return 2411725; }
        }

        private PartialMD5()
        {
            Md5 = MD5.Create();
        }

        ~PartialMD5()
        {
            Dispose(false);
        }

        /// <summary>
        /// Careful: unlike MD5CryptoServiceProvider no Close-method as
        /// dispose() in .NET is the same thing
        /// 
        /// Anyway, so be sure to dispose this object in a using{}-block or by
        /// some other means
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Keeps Md5 from being disposed twice when Dispose is called repeatedly or the
            // finalizer also runs.
            if (Disposed == false)
            {
                if (disposing)
                {
                    // nothing to do for the moment
                }
                Md5.Dispose();
                Disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static byte[] ComputeHash(Stream stream)
        {
            using (var pmd5 = new PartialMD5())
            {
                return pmd5.MyComputeHash(stream);
            }
        }

        public static byte[] ComputeHashAndSize(Stream stream, out long streamLength)
        {
            using (var pmd5 = new PartialMD5())
            {
                return pmd5.MyComputeHash(stream, out streamLength);
            }
        }

        public static byte[] ComputeHash(FileInfo fi)
        {
            using (Stream stream = fi.OpenRead())
            using (var pmd5 = new PartialMD5())
            {
                return pmd5.MyComputeHash(stream);
            }
        }

        public static byte[] ComputeHash(string filePathAndName)
        {
            return ComputeHash(new FileInfo(filePathAndName));
        }

        /// <summary>
        /// Calculate PartialMD5 hash from input
        /// </summary>
        /// <param name="binaryContent">The input to compute the hash code for</param>
        public static byte[] ComputeHash(byte[] binaryContent)
        {
            using (var pmd5 = new PartialMD5())
            {
                return pmd5.MyComputeHash(binaryContent);
            }
        }

        private byte[] MyComputeHash(Stream inputStream)
        {
            long len;
            return MyComputeHash(inputStream, out len);
        }

        private byte[] MyComputeHash(Stream inputStream, out long inputLength)
        {
            // A seekable stream reports its real length and is hashed directly. Any other stream
            // is buffered, and the length counted while reading is returned.
            if (inputStream.CanSeek)
                inputLength = inputStream.Length;
            else
                inputStream = CreatePartialStream(inputStream, out inputLength);

            long streamLength = inputStream.Length;
            // For a buffered large input this length is exactly SinglePassLimit, so the partial
            // path is taken.
            if (streamLength < SinglePassLimit)
                return Md5.ComputeHash(inputStream);

            Md5.Initialize();

            // The first part, bytes [0, PartSize), is only fed as blocks. The last PartSize bytes
            // end with TransformFinalBlock, which makes Md5.Hash readable.
            AddPart(inputStream, 0, PartSize, false);
            AddPart(inputStream, streamLength - PartSize, streamLength, true);

            return Md5.Hash;
        }

        private Stream CreatePartialStream(Stream inputStream, out long inputLength)
        {
            byte[] previousBuffer = null;
            byte[] currentBuffer = new byte[PartSize];
            long accumulatedInputLength = 0;
            int lastRead = 0;
            bool finished = false;
            // Fills currentBuffer as far as the input allows and adds the count to the running
            // total. A short read, including zero bytes, ends the loop.
            Action readBuffer = () => {
                lastRead = inputStream.ReadAtLeast(currentBuffer, currentBuffer.Length, throwOnEndOfStream: false);
                accumulatedInputLength += lastRead;
                // A buffer the input cannot fill marks the end of the input.
                finished = (lastRead != currentBuffer.Length);
            };

            var partialStream = new MemoryStream();

            readBuffer();
            // The first megabyte, or the whole input if it is shorter, is always kept because it
            // is the first hashed part.
            partialStream.Write(currentBuffer, 0, lastRead);

            if (!finished)
            {
                // Two buffers alternate. After each swap, previousBuffer holds the last full
                // buffer and currentBuffer takes the next read, so at the end the input's tail is
                // previousBuffer followed by lastRead bytes of currentBuffer. On the first pass
                // previousBuffer becomes null and the already-copied first buffer is reused.
                previousBuffer = currentBuffer;
                currentBuffer = null;
                do
                {
                    var hp = currentBuffer;
                    currentBuffer = previousBuffer;
                    previousBuffer = hp;
                    if (currentBuffer == null)
                        currentBuffer = new byte[previousBuffer.Length];
                    readBuffer();
                } while (!finished);

                // Below the limit, at most one full and one partial buffer follow the first
                // megabyte, so writing them in order makes the memory stream equal the input.
                if (accumulatedInputLength < SinglePassLimit)
                {
                    if (previousBuffer != null)
                        partialStream.Write(previousBuffer);
                    partialStream.Write(currentBuffer, 0, lastRead);
                }
                else
                {
                    // 2411725 - 2097152 = 314573 zero bytes make the buffered stream exactly
                    // SinglePassLimit long. The hashed parts, the first and last 1 MiB, skip this
                    // padding.
                    int sizeOfPaddingBuffer = SinglePassLimit - 2 * PartSize;
                    partialStream.Write(new byte[sizeOfPaddingBuffer]);

                    // The last PartSize bytes are the tail of previousBuffer plus lastRead bytes
                    // of currentBuffer. For example, lastRead 300,000 takes the final 748,576
                    // bytes of previousBuffer.
                    int bytesInPreviousBuffer = PartSize - lastRead;
                    if (bytesInPreviousBuffer > 0)
                        partialStream.Write(previousBuffer, previousBuffer.Length - bytesInPreviousBuffer, bytesInPreviousBuffer);
                    partialStream.Write(currentBuffer, 0, lastRead);
                }
            }
            inputLength = accumulatedInputLength;
            // Rewinds so hashing starts at the first byte.
            partialStream.Position = 0;

            return partialStream;
        }

        private void AddPart(Stream inputStream, long start, long end, bool final)
        {
            // Needs a seekable stream. Reads up to 128 KiB at a time until start reaches end, and
            // the read that reaches end uses TransformFinalBlock when final is set.
            inputStream.Position = start;
            const int bufferSize = 128 * 1024;
            bool finished;
            var bytes = new byte[bufferSize];
            do
            {
                // Clamps the read to what remains of the part so no byte beyond end is hashed.
                int count = (end - start >= bytes.Count()) ? bytes.Count() : (int)(end - start);
                var byteRead = inputStream.Read(bytes, 0, count);
                start += byteRead;
                bool bytesWereProcessed = (start == end);
                if (byteRead > 0)
                {
                    if (bytesWereProcessed && final)
                    {
                        Md5.TransformFinalBlock(bytes, 0, byteRead);
                    }
                    else
                    {
                        Md5.TransformBlock(bytes, 0, byteRead, null, 0);
                    }
                }
                finished = (byteRead <= 0 || bytesWereProcessed);
            } while (!finished);
        }

        /// <summary>
        /// Uses the same split as the stream path: the whole array below SinglePassLimit, otherwise
        /// the first and last PartSize bytes.
        /// </summary>
        private byte[] MyComputeHash(byte[] binaryContent)
        {
            if (binaryContent.Count() < SinglePassLimit)
                return Md5.ComputeHash(binaryContent);

            Md5.Initialize();

            Md5.TransformBlock(binaryContent, 0, PartSize, null, 0);
            Md5.TransformFinalBlock(binaryContent, binaryContent.Count() - PartSize, PartSize);

            return Md5.Hash;
        }

        public static string BytesToHex(byte[] binaryContent)
        {
            var result = new StringBuilder();
            foreach (byte b in binaryContent)
            {
                // Two lowercase hex digits per byte, so a 16-byte MD5 digest becomes 32
                // characters.
                result.Append(b.ToString("x2"));
            }
            return result.ToString();
        }

        public static byte[] HexToBytes(string hash, int amountOfBytes = 16)
        {
            if (hash == null) throw new ArgumentNullException("hash", "Cannot convert null to byte[]");
            // A leading zero gives an odd-length string two digits for every byte.
            if (hash.Length % 2 == 1) hash = "0" + hash;
            int minimumBytes = hash.Length / 2;
            // A negative amountOfBytes, or one too small for the string, yields exactly as many
            // bytes as the string encodes.
            if (amountOfBytes < 0 || minimumBytes > amountOfBytes)
                amountOfBytes = minimumBytes;
            var bytes = new byte[amountOfBytes];
            // Bytes are right-aligned behind leading zero bytes. For example, "abc" becomes
            // "0abc", so with 16 bytes, positions 14 and 15 get 0x0a and 0xbc and 0–13 stay zero.
            // Non-hex characters make byte.Parse throw.
            for (int i = amountOfBytes - minimumBytes; i < bytes.Length; i++)
            {
                string hex = hash.Substring((i - amountOfBytes + minimumBytes) * 2, 2);
                bytes[i] = byte.Parse(hex, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
            }
            return bytes;
        }

    }

    public static class StreamExtension
    {
        /// <summary>
        /// Writes the whole array starting at offset 0.
        /// </summary>
        public static void Write(this Stream self, byte[] buffer)
        {
            self.Write(buffer, 0, buffer.Length);
        }
    }
}
