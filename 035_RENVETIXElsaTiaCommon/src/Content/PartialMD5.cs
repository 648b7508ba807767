/*
 * Produces an MD5 fingerprint of content. Inputs shorter than SinglePassLimit get an ordinary MD5
 * of every byte, while longer inputs get an MD5 of only the first and last part. Each static entry
 * point creates its own instance with a 1 MiB part, hashes, and disposes it, so the MD5 object is
 * never shared between calls. A non-seekable stream is first rebuilt by CreatePartialStream into a
 * memory stream laid out so that the same first/last-part logic applies. As a result, the hash
 * depends only on the content and not on whether the source can seek. Byte arrays use the same
 * split.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace RENVETIX.ElsaTia.Common.Content
{
    public class PartialMD5 : IDisposable
    {
        private readonly MD5 Md5;
        private readonly int PartSize;
        private bool Disposed;
        /// <summary>
        /// With the default 1,048,576-byte part this is 24,117,248 / 10 = 2,411,724 bytes after
        /// integer division. Because the limit is larger than two parts, the first and last parts
        /// hashed by the partial path never overlap.
        /// </summary>
        private int SinglePassLimit => 23 * PartSize / 10;

        #region constructors and destructors
        private PartialMD5(int partSize)
        {
            Md5 = MD5.Create();
            PartSize = partSize;
        }

        private PartialMD5() : this(1024 * 1024)
        {
        }

        ~PartialMD5()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the MD5 instance on both the explicit and the finalizer path, and the Disposed
        /// flag makes any later call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!Disposed)
            {
                if (disposing)
                {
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
        #endregion

        #region Stream methods
        public static byte[] ComputeHash(Stream stream)
        {
            using (var pm = new PartialMD5())
                return pm.MyComputeHash(stream);
        }

        public static byte[] ComputeHashAndSize(Stream stream, out long streamLength)
        {
            using (var pm = new PartialMD5())
                return pm.MyComputeHash(stream, out streamLength);
        }

        public static byte[] ComputeHash(FileInfo fi)
        {
            Contract.RequiresNotNull(fi, nameof(fi));
            using (var stream = fi.OpenRead())
            {
                using (var pm = new PartialMD5())
                    return pm.MyComputeHash(stream);
            }
        }

        public static byte[] ComputeHash(string filePathAndName)
        {
            return ComputeHash(new FileInfo(filePathAndName));
        }

        public static byte[] ComputeHash(byte[] binaryContent)
        {
            using (var pm = new PartialMD5())
                return pm.MyComputeHash(binaryContent);
        }

        private byte[] MyComputeHash(Stream inputStream)
        {
            return MyComputeHash(inputStream, out _);
        }

        /// <summary>
        /// A seekable stream is hashed as it is, and any other stream is replaced by a rebuilt
        /// memory stream. inputLength always reports the real content length, which for a rebuilt
        /// stream can differ from the length used in the single-pass decision below.
        /// </summary>
        private byte[] MyComputeHash(Stream inputStream, out long inputLength)
        {
            if (inputStream.CanSeek)
            {
                inputLength = inputStream.Length;
            }
            else
            {
                inputStream = CreatePartialStream(inputStream, out inputLength);
            }

            var length = inputStream.Length;
            // small enough? Just run the entire stuff through MD5
            var singlePassLimit = SinglePassLimit;
            if (length < singlePassLimit)
                return Md5.ComputeHash(inputStream);

            // partial then.
            Md5.Initialize();
            // Hashes the first PartSize bytes followed by the last PartSize bytes. For example, a
            // 5 MiB input hashes bytes 0 to 1 MiB and 4 to 5 MiB, and the bytes in between never
            // affect the result.
            AddPart(inputStream, 0, PartSize, false);
            AddPart(inputStream, length - PartSize, length, final: true);

            // Hash is only readable because the second AddPart call finished the transform with
            // TransformFinalBlock.
            return Md5.Hash;
        }

        /// <summary>
        /// Reads the whole input in PartSize chunks but keeps only the first chunk and the two most
        /// recent buffers, so memory stays near three parts whatever the input length. The returned
        /// stream holds the full content when the input is shorter than SinglePassLimit. Otherwise
        /// it holds the first part, zero padding, and then the last part.
        /// </summary>
        private Stream CreatePartialStream(Stream inputStream, out long inputLength)
        {
            long accumulatedInputLength = 0;
            int lastRead = 0;
            byte[] currentBuffer = new byte[PartSize];
            bool finished = false;
            Action readChunk = () =>
            {
                lastRead = inputStream.ReadAtLeast(currentBuffer, currentBuffer.Length, throwOnEndOfStream: false);
                accumulatedInputLength += lastRead;
                // A buffer the input cannot fill is taken as the end of input.
                finished = lastRead != currentBuffer.Length;
            };

            var tempStream = new MemoryStream();
            readChunk();
            tempStream.Write(currentBuffer, 0, lastRead);
            if (!finished)
            {
                // Two buffers alternate so the previous full chunk survives while the next one is
                // read. On the first pass lastBuffer becomes null and the first buffer is reused,
                // because its bytes are already in tempStream. A second buffer is allocated only
                // on the following pass.
                byte[] lastBuffer = currentBuffer;
                currentBuffer = null;
                do
                {
                    var swapBuffer = currentBuffer;
                    currentBuffer = lastBuffer;
                    lastBuffer = swapBuffer;
                    if (currentBuffer == null)
                        currentBuffer = new byte[lastBuffer.Length];
                    readChunk();
                }
                while (!finished);
                // Below the limit the content is at most the first chunk, one more full chunk and
                // a remainder, and all of it is appended, so the memory stream equals the input.
                // lastBuffer is null here when the loop ran only once.
                if (accumulatedInputLength < SinglePassLimit)
                {
                    // of the data that exceeds the SinglePassLimit, we have to still push in this block.
                    if (lastBuffer != null)
                        tempStream.Write(lastBuffer);
                    tempStream.Write(currentBuffer, 0, lastRead);
                }
                else // add the first part, then the last part (which is currentBuffer + lastBuffer (partially)
                {
                    // With 1 MiB parts this writes 314,572 zero bytes, padding the stream to
                    // exactly 2,411,724 bytes so that MyComputeHash takes the partial path. The
                    // padding sits between the two hashed parts and is never read.
                    var firstPartSize = SinglePassLimit - 2 * PartSize;
                    tempStream.Write(new byte[firstPartSize]);
                    // The last part is the tail of the previous chunk followed by the final short
                    // read. For example, if the final read got 300,000 bytes, the previous chunk's
                    // last 748,576 bytes come first, and a zero-byte final read takes the whole
                    // previous chunk.
                    var lastPartSize = PartSize - lastRead;
                    if (lastPartSize > 0)
                        tempStream.Write(lastBuffer, lastBuffer.Length - lastPartSize, lastPartSize);
                    tempStream.Write(currentBuffer, 0, lastRead);
                }
            }

            // The real length, not tempStream.Length, is what ComputeHashAndSize reports.
            inputLength = accumulatedInputLength;
            tempStream.Position = 0;
            return tempStream;
        }

        /// <summary>
        /// Feeds bytes from start up to end into the running MD5 in 128 KiB blocks, so a 1 MiB part
        /// takes eight blocks. Only when final is set does the last block complete the hash, which
        /// is why the first part is added with final false. The loop also stops if Read returns no
        /// bytes.
        /// </summary>
        private void AddPart(Stream inputStream, long start, long end, bool final)
        {
            inputStream.Position = start;
            var part = new byte[128 * 1024];
            long remainingBytes = end - start;
            bool hasMore;
            do
            {
                int reading = remainingBytes >= part.Count() ? part.Count() : (int)remainingBytes;
                var read = inputStream.Read(part, 0, reading);
                remainingBytes -= read;
                var isLastBlock = remainingBytes == 0;
                if (read > 0) // pass complete buffers to Md5.TransformBlock
                {
                    if (isLastBlock && final)
                    {
                        Md5.TransformFinalBlock(part, 0, read);
                    }
                    else
                    {
                        Md5.TransformBlock(part, 0, read, null, 0);
                    }
                }
                hasMore = read > 0 && !isLastBlock;
            }
            while (hasMore);
        }
        #endregion

        #region binary array
        /// <summary>
        /// Uses the same split as the stream path, so an array and a stream with equal content give
        /// equal hashes.
        /// </summary>
        private byte[] MyComputeHash(byte[] binaryContent)
        {
            Contract.RequiresNotNull(binaryContent, nameof(binaryContent));
            if (binaryContent.Count() < SinglePassLimit)
            {
                return Md5.ComputeHash(binaryContent);
            }
            else
            {
                Md5.Initialize();

                Md5.TransformBlock(binaryContent, 0, PartSize, null, 0);
                Md5.TransformFinalBlock(binaryContent, binaryContent.Count() - PartSize, PartSize);

                return Md5.Hash;
            }
        }
        #endregion
    }
}
