/*
 * Computes an MD5-based fingerprint of a file, path or byte array, hashing everything for small
 * inputs but only the head and tail for large ones. Each static entry point creates and disposes
 * its own instance, so no state is shared between calls. For a large stream, MyComputeHash resets
 * the hash, feeds the first PartSize bytes through AddPart, then the last PartSize bytes with the
 * final flag set, and reads md5.Hash. The result therefore equals a plain MD5 only below
 * SinglePassLimit; bytes between the two parts do not affect it.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public class PartialMD5 : IDisposable
    {
        private MD5 md5;
        private int PartSize;
        /// <summary>
        /// Inputs shorter than 2.3 times PartSize are hashed in full; with the default 1048576 this
        /// is 24117248 / 10 = 2411724 bytes.
        /// </summary>
        private int SinglePassLimit
        {
            get { return((23 * PartSize) / 10); }
        }
        private PartialMD5(int partSize)
        {
            md5 = MD5.Create();
            PartSize = partSize;
        }
        private PartialMD5() : this(1048576)
        {
        }
        public void Dispose()
        {
            md5.Dispose();
        }
        public static byte[] ComputeHash(System.IO.FileInfo fi)
        {
            byte[] result = null;
            using (Stream stream = fi.OpenRead())
            {
                using (PartialMD5 MD5 = new PartialMD5())
                {
                    result = MD5.MyComputeHash(stream);
                }
            }
            return (result);
        }
        public static byte[] ComputeHash(string filePathAndName)
        {
            return (ComputeHash(new FileInfo(filePathAndName)));
        }
        public static byte[] ComputeHash(byte[] bytes)
        {
            byte[] result = null;
            using (PartialMD5 MD5 = new PartialMD5())
            {
                result = MD5.MyComputeHash(bytes);
            }
            return (result);
        }
        private byte[] MyComputeHash(Stream inputStream)
        {
            long size = inputStream.Length;
            if (size < SinglePassLimit)
            {
                return (md5.ComputeHash(inputStream));
            }
            else
            {
                // Any input at or above the limit is longer than twice PartSize, so the head part
                // [0, PartSize) and the tail part [size - PartSize, size) never overlap.
                md5.Initialize();
                AddPart(inputStream, 0, PartSize, false);
                AddPart(inputStream, size - PartSize, size, true);
                return (md5.Hash);
            }
        }
        /// <summary>
        /// Reads end - start bytes from start in 128 KiB chunks and adds them to the running hash.
        /// Only the chunk that completes the final part goes through TransformFinalBlock, which
        /// makes md5.Hash readable. The loop stops once the requested count is reached or Read
        /// returns 0.
        /// </summary>
        private void AddPart(Stream inputStream, long start, long end, bool final)
        {
            inputStream.Position = start;
            bool hasMore = true;
            byte[] bytes = new byte[128*1024];
            long left = end - start;
            int bytesRead;
            int toRead;
            bool lastRead = false;
            do
            {
                toRead = (left >= bytes.Count()) ? bytes.Count() : (int)left;
                bytesRead = inputStream.Read(bytes, 0, toRead);
                left -= bytesRead;
                lastRead = (left == 0);
                if (bytesRead > 0)
                {
                    if (lastRead & final)
                    {
                        md5.TransformFinalBlock(bytes, 0, bytesRead);
                    }
                    else
                    {
                        md5.TransformBlock(bytes, 0, bytesRead, null, 0);
                    }
                }
                hasMore = (bytesRead > 0) && (!lastRead);   // not end of stream, and not yet read what we need
            } while (hasMore);
        }

        /// <summary>
        /// Computes hash from byte array already in memory
        /// </summary>
        private byte[] MyComputeHash(byte[] bytes)
        {
            if (bytes.Count() < SinglePassLimit)
            {
                return (md5.ComputeHash(bytes));
            }
            else
            {
                md5.Initialize();
                md5.TransformBlock(bytes, 0, PartSize, null, 0);
                // The tail is the last PartSize bytes, the same region the stream version hashes.
                md5.TransformFinalBlock(bytes, bytes.Count() - PartSize, PartSize);
                return (md5.Hash);
            }
        }
    }
}
