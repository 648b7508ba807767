using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// Generates an md5 hash from the given source.
/// The source is considered in part: the first 1 MB and the last 1 MB.
/// This means that only about 2 MB are read from a seekable source when computing the hash. If the source is smaller
/// than the single pass limit it is done normally and the hash is computed over the entire content
/// </summary>
///
/// <remarks>
/// For a source that cannot seek, the values are read into a memory stream, with the skipped middle filled with empty bytes.<br/>
/// Pseude-code: <code>
///                first  1 MB
/// 			   last   1 MB </code>
/// Obviously, if the same source is used with a different hash algorithm a different hash will be generated.<br/>
/// In addition, this means that the generated hash does not match an ordinary md5 hash of the source.
/// This is because the hash is only generated over a subset of the data for large files.
/// </remarks>
public class PartialMD5 : IDisposable
{
    /// <summary>
    /// Each instance owns one MD5; the static helpers create and dispose one per call.
    /// </summary>
    private PartialMD5()
    {
        Md5 = MD5.Create();
    }

    /// <summary>
    /// Abstract Finalizer Destructor
    /// </summary>
    ~PartialMD5()
    {
        Dispose(false);
    }

    private bool Disposed;

    /// <summary>
    /// <para>Abstract Dispose of Resources</para>
    /// <para>-Managed resources (safe to clean) &amp; Unmanaged resources (unsafe to clean)</para>
    /// </summary>
    /// <param name="disposing">
    /// <para>True from DISPOSE(){DISPOSE(TRUE);}</para>
    /// <para>False from DESTRUCTOR(){DISPOSE(FALSE);}</para>
    /// </param>
    protected virtual void Dispose(bool disposing)
    {
        if (!Disposed)
        {
            Md5.Dispose();
            Disposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// 1 MiB.
    /// </summary>
    private int PartSize => 1048576;

    /// <summary>
    /// The limit under which an ordinary md5 is performed.
    /// </summary>
    private int SinglePassLimit => 2411725; // PartSize * 2 + PartSize * 0.3 (rounded up)

    private readonly MD5 Md5;

    /// <summary>
    /// The stream is not disposed here; the FileInfo overload opens and disposes its own.
    /// </summary>
    public static byte[] ComputeHash(Stream stream)
    {
        using (PartialMD5 md5 = new())
        {
            return md5.MyComputeHash(stream);
        }
    }

    public static byte[] ComputeHashAndSize(Stream stream, out long streamLength)
    {
        using (PartialMD5 md5 = new())
        {
            return md5.MyComputeHash(stream, out streamLength);
        }
    }

    public static byte[] ComputeHash(FileInfo fi)
    {
        using (Stream stream = fi.OpenRead())
        {
            using (PartialMD5 md5 = new())
            {
                byte[] hash = md5.MyComputeHash(stream);
                return hash;
            }
        }
    }

    public static byte[] ComputeHash(string filePathAndName)
    {
        return ComputeHash(new FileInfo(filePathAndName));
    }

    public static byte[] ComputeHash(byte[] bytes)
    {
        using (PartialMD5 md5 = new())
        {
            byte[] hash = md5.MyComputeHash(bytes);
            return hash;
        }
    }

    private byte[] MyComputeHash(Stream inputStream)
    {
        return MyComputeHash(inputStream, out _);
    }

    private byte[] MyComputeHash(Stream inputStream, out long inputLength)
    {
        // A seekable stream is hashed in place: below the limit from its current position to the
        // end, above it at absolute positions from 0.
        if (inputStream.CanSeek)
        {
            // ok, stream is seekable, we don't need to create a partial stream
            inputLength = inputStream.Length;
        }
        else
        {
            // we need to recreate the stream, since it's not seekable
            inputStream = CreatePartialStream(inputStream, out inputLength);
        }

        // For a non-seekable source this is the memory copy's length, not the input's; inputLength
        // carries the real size.
        long contentLength = inputStream.Length;
        if (contentLength < SinglePassLimit)
        {
            return Md5.ComputeHash(inputStream);
        }
        else
        {
            Md5.Initialize();
            AddPart(inputStream, 0, PartSize, false);
            // The parts never overlap: contentLength is at least SinglePassLimit, which leaves a
            // gap of at least 314,573 bytes.
            AddPart(inputStream, contentLength - PartSize, contentLength, true);
            return Md5.Hash;
        }
    }

    /// <summary>
    /// Reads the whole input but keeps only the first part and two rolling PartSize buffers, so
    /// memory stays near 3 MiB whatever the input size.
    /// </summary>
    private Stream CreatePartialStream(Stream inputStream, out long inputLength)
    {
        long accumulatedInputLength = 0;
        int lastRead = 0;
        byte[] currentBuffer = new byte[PartSize];
        bool finished = false;

        Action ReadBuffer = () =>
        {
            lastRead = inputStream.ReadAtLeast(currentBuffer, currentBuffer.Length, throwOnEndOfStream: false);
            accumulatedInputLength += lastRead;
            finished = lastRead != currentBuffer.Length;
        };

        MemoryStream memoryStream = new();

        // read first part
        ReadBuffer();
        memoryStream.Write(currentBuffer, 0, lastRead);

        // A first buffer the input cannot fill is taken as the end of input, and the copy holds just those bytes.
        if (!finished)
        {
            byte[] previousBuffer = currentBuffer;
            currentBuffer = null!;

            // loop over buffers while they are still filled
            do
            {
                //swap buffers
                (previousBuffer, currentBuffer) = (currentBuffer, previousBuffer);

                // On the first pass the swap hands back the first buffer, already copied, so it is
                // reused; only the second pass allocates.
                if (currentBuffer == null && previousBuffer != null)
                {
                    // if we don't have a currentBuffer, ensure there is one (same size as previous)
                    currentBuffer = new byte[previousBuffer.Length];
                }

                ReadBuffer();
            } while (!finished);

            // we are now done reading
            // 'lastRead'      now holds the length of the last buffer
            // 'currentBuffer' now holds the last buffer
            // 'previousBuffer' may contain the second-last buffer

            if (accumulatedInputLength < SinglePassLimit)
            {
                // we've read under the limit, thus no skipping can be done
                // so, we simply read all the streams
                if (previousBuffer != null)
                    memoryStream.Write(previousBuffer);

                if (currentBuffer != null)
                    memoryStream.Write(currentBuffer, 0, lastRead);
            }
            else
            {
                // we skip chunks since we've read more than the limit
                // by writing empty bytes to the memoryStream
                // 'lastRead' still holds the length of the last buffer
                int skipLength = SinglePassLimit - (2 * PartSize);
                // The copy becomes exactly SinglePassLimit long: 1,048,576 + 314,573 zero bytes +
                // 1,048,576 tail = 2,411,725. MyComputeHash then takes the two-part path and never
                // hashes the zeros, giving the same hash as a seekable source.
                memoryStream.Write(new byte[skipLength]);

                // copy last part of the second last chunk, only the amount that we did not read last time
                int remainingBytesToCopy = PartSize - lastRead;
                // The tail is the last PartSize - lastRead bytes of the previous buffer plus
                // lastRead bytes of the current one. With lastRead 300,000 that is 748,576 +
                // 300,000.
                if (remainingBytesToCopy > 0 && previousBuffer != null)
                    memoryStream.Write(previousBuffer, previousBuffer.Length - remainingBytesToCopy,
                        remainingBytesToCopy);

                // finally, simply write the last chunk
                // lastChunk cannot be null at this stage, but the compiler doesn't know that
                if (currentBuffer != null)
                    memoryStream.Write(currentBuffer, 0, lastRead);
            }
        }

        // we are done with reading/writing
        // but we must set the input length and reset the position of the memory stream
        inputLength = accumulatedInputLength;
        // Rewinds so hashing starts at byte 0.
        memoryStream.Position = 0;

        return memoryStream;
    }

    /// <summary>
    /// Feeds bytes start to end - 1 into the running hash in 128 KiB reads; when final is set, the
    /// last read closes the hash.
    /// </summary>
    private void AddPart(Stream inputStream, long start, long end, bool final)
    {
        inputStream.Position = start;

        bool canRead = true;
        byte[] bufferBytes = new byte[128 * 1024];
        long bytesToRead = end - start;
        int bytesRead, readLength;
        bool end_reached = false;
        do
        {
            //make sure we don't read further then allowed
            readLength = bytesToRead >= bufferBytes.Length ? bufferBytes.Length : (int)bytesToRead;
            //read bytes...
            bytesRead = inputStream.Read(bufferBytes, 0, readLength);
            //...debit bytes read to bytes unread
            bytesToRead -= bytesRead;
            //...are we at the end?
            end_reached = bytesToRead == 0;

            if (bytesRead > 0)
            {
                if (end_reached & final)
                {
                    Md5.TransformFinalBlock(bufferBytes, 0, bytesRead);
                }
                else
                {
                    Md5.TransformBlock(bufferBytes, 0, bytesRead, null, 0);
                }
            }

            canRead = bytesRead > 0 && !end_reached;
        } while (canRead);
    }

    /// <summary>
    /// Uses the same limit and parts as the stream path, so equal bytes give equal hashes.
    /// </summary>
    private byte[] MyComputeHash(byte[] bytes)
    {
        if (bytes.Length < SinglePassLimit)
        {
            return Md5.ComputeHash(bytes);
        }
        else
        {
            Md5.Initialize();
            Md5.TransformBlock(bytes, 0, PartSize, null, 0);
            Md5.TransformFinalBlock(bytes, bytes.Length - PartSize, PartSize);
            return Md5.Hash;
        }
    }

    public static string BytesToHex(byte[] binaryContent)
    {
        Contract.RequiresNotNull(binaryContent, "binaryContent");
        StringBuilder sb = new();
        foreach (byte abyte in binaryContent)
        {
            // Two lowercase hex digits per byte.
            sb.Append(abyte.ToString("x2".NlsNeutral()));
        }

        return sb.ToString();
    }

    /// <summary>
    /// Left-pads with zero bytes to amountOfBytes, 16 by default: "abc" becomes "0abc" and fills
    /// bytes 14 and 15 of 16. A negative or too small amountOfBytes gives just the parsed bytes.
    /// Non-hex characters make byte.Parse throw.
    /// </summary>
    public static byte[] HexToBytes(string hash, int amountOfBytes = 16)
    {
        if (hash == null)
        {
            throw new ArgumentNullException("hash".NlsNeutral(), "Cannot convert null to byte[]".NlsNeutral());
        }

        // An odd length gets a leading zero digit so every byte has two digits.
        if (hash.Length % 2 == 1)
        {
            hash = "0".NlsNeutral() + hash;
        }

        int numberOfOriginalBytes = hash.Length / 2;

        if (amountOfBytes < 0 || numberOfOriginalBytes > amountOfBytes)
        {
            amountOfBytes = numberOfOriginalBytes;
        }

        byte[] result = new byte[amountOfBytes];
        int offset = amountOfBytes - numberOfOriginalBytes;
        for (int i = offset; i < result.Length; i++)
        {
            string hexString = hash.Substring((i - offset) * 2, 2);
            result[i] = byte.Parse(hexString, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        return result;
    }
}
