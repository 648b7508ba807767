/*
 * Compresses the input with GZip, encrypts it with a key derived from the shared secret, and hands
 * the result to a subclass upload hook; downloads reverse the same steps. The subclass hooks
 * UploadStreamAsync and DownloadStreamAsync move the encrypted bytes, and by default they report
 * failure. Each pipeline reports to an optional sub-progress whose four weights match its four
 * Step calls. SimulateBandwidthAsync lets subclasses stretch a transfer to the time that the
 * configured byte rate implies.
 */
using System.Diagnostics;
using System.IO.Compression;
using NLog;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.ShareCloud.Internal.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations;

internal abstract class ShareCloudBaseTransporter : IShareCloudTransporter
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Bytes per second used only by SimulateBandwidthAsync; zero turns the simulated delay off.
    /// </summary>
    protected readonly long CurrentBandwidthBytesPerSecond;

    /// <summary>
    /// Longest single simulated delay, so progress is reported at least every 100 ms.
    /// </summary>
    protected const long UpdateIntervalMilliseconds = 100;

    protected ShareCloudBaseTransporter(long currentBandwidthBytesPerSecond) =>
        CurrentBandwidthBytesPerSecond = currentBandwidthBytesPerSecond;

    public async Task<long> UploadAsync(Uri uploadUri, Stream inputStream, string secret,
        IMultiLevelProgress? shareCloudProgress = null, CancellationToken cancellationToken = default)
    {
        const double compressionPercentage = 0.1;
        const double encryptionPercentage = 0.1;

        const double uploadPercentage = 1 - compressionPercentage - encryptionPercentage;

        // Upload weights are 0.1 for compression, 0.1 for encryption and 0.8 for the upload, which
        // sum to 1.
        var shareCloudSubProgress =
            shareCloudProgress?.CreateSubProgressWithValues(
                [0, compressionPercentage, encryptionPercentage, uploadPercentage]);

        // The input is read from its start, so the stream must be seekable.
        var inputLength = (int)inputStream.Length;
        inputStream.Position = 0;

        shareCloudSubProgress?.Step($"Compressing {inputLength} bytes...");

        using var compressedStream = new MemoryStream(inputLength);

        // leaveOpen is true so compressedStream survives disposal of the GZip wrapper and can be
        // encrypted next.
        await using (var zipStream = new GZipStream(compressedStream, CompressionMode.Compress, true))
        {
            await inputStream.CopyToAsync(zipStream, cancellationToken);

            // Catches a cancellation that arrives just after the copy finishes; the method then
            // returns 0 without uploading.
            if (cancellationToken.IsCancellationRequested)
                return 0;

            // Closing writes the last compressed block and the GZip footer, so the Length read
            // below is final.
            zipStream.Close();
        }

        var encryptionInputLength = (int)compressedStream.Length;
        compressedStream.Position = 0;

        shareCloudSubProgress?.Step($"Compressed {encryptionInputLength} bytes, encrypting...");

        var encryptedStream = new MemoryStream(encryptionInputLength);

        var encryptionKey = secret.ToEncryptionKey();
        await compressedStream.EncryptAsync(encryptedStream, encryptionKey, cancellationToken);

        if (cancellationToken.IsCancellationRequested)
            return 0;

        var encryptedLength = encryptedStream.Length;
        encryptedStream.Position = 0;

        shareCloudSubProgress?.Step($"Encrypted {encryptedLength} bytes, uploading...");

        // A false result, for example from the base hook, makes the method return 0 instead of a
        // byte count.
        var uploadResult = await UploadStreamAsync(uploadUri, encryptedLength, encryptedStream,
            shareCloudSubProgress, cancellationToken);

        shareCloudSubProgress?.Step($"Uploaded {uploadUri}.");

        shareCloudSubProgress?.Complete();

        // The returned length is that of the encrypted payload, which a later DownloadAsync needs
        // as expectedLength.
        return uploadResult ? encryptedLength : 0;
    }

    public async Task<bool> DownloadAsync(Uri downloadUri, long expectedLength, Stream outputStream, string secret,
        IMultiLevelProgress? shareCloudProgress = null, CancellationToken cancellationToken = default)
    {
        const double downloadPercentage = 0.8;
        const double decryptionPercentage = 0.1;
        const double decompressionPercentage = 1 - downloadPercentage - decryptionPercentage;

        // Download weights are 0.8 for the transfer, 0.1 for decryption and 0.1 for decompression.
        var shareCloudSubProgress =
            shareCloudProgress?.CreateSubProgressWithValues(
                [0, downloadPercentage, decryptionPercentage, decompressionPercentage]);

        shareCloudSubProgress?.Step($"Processing {downloadUri}...");

        // expectedLength only presizes the buffer; DownloadStreamAsync decides how many bytes
        // arrive.
        var encryptedStream = new MemoryStream((int)expectedLength);

        var downloadResult =
            await DownloadStreamAsync(downloadUri, expectedLength, encryptedStream, shareCloudSubProgress,
                cancellationToken);

        if (!downloadResult)
            return false;

        var decryptionLength = (int)encryptedStream.Length;
        encryptedStream.Position = 0;

        shareCloudSubProgress?.Step($"Downloaded {decryptionLength} bytes, decrypting...");

        // The buffer holds decrypted data that is still GZip-compressed, which the next step
        // unpacks.
        var decompressedStream = new MemoryStream(decryptionLength);

        var encryptionKey = secret.ToEncryptionKey();
        await encryptedStream.DecryptAsync(decompressedStream, encryptionKey, cancellationToken);

        if (cancellationToken.IsCancellationRequested)
            return false;

        decompressedStream.Position = 0;

        shareCloudSubProgress?.Step($"Decrypted {decompressedStream.Length} bytes, decompressing...");

        await using (var zipStream = new GZipStream(decompressedStream, CompressionMode.Decompress))
        {
            await zipStream.CopyToAsync(outputStream, cancellationToken);

            if (cancellationToken.IsCancellationRequested)
                return false;

            zipStream.Close();
        }

        // The output is rewound for the caller, so outputStream must be seekable.
        outputStream.Position = 0;

        shareCloudSubProgress?.Step($"Decompressed {outputStream.Length} bytes.");

        return true;
    }

    /// <summary>
    /// Base hook that fails every upload, so a subclass must override it for UploadAsync to return
    /// a length.
    /// </summary>
    protected virtual Task<bool>
        UploadStreamAsync(Uri uploadUri, long expectedLength, Stream inputStream, IMultiLevelProgress?
            shareCloudProgress = null, CancellationToken cancellationToken = default) =>
        Task.Run(() => false, cancellationToken);

    protected virtual Task<bool> DownloadStreamAsync(Uri downloadUri, long expectedLength, Stream outputStream,
        IMultiLevelProgress? shareCloudProgress = null, CancellationToken cancellationToken = default) =>
        Task.Run(() => false, cancellationToken);

    /// <summary>
    /// Waits until the total time reaches expectedLength divided by the bandwidth, counting the
    /// time already spent. For example, 1,000,000 bytes at 786432 B/s gives 1271 ms, and with 50 ms
    /// elapsed the remaining 1221 ms becomes twelve 100 ms steps and one 21 ms step.
    /// </summary>
    protected async Task SimulateBandwidthAsync(long elapsedMilliseconds, long expectedLength,
        IMultiLevelProgress? shareCloudProgress, CancellationToken cancellationToken)
    {
        // Returning early on a zero bandwidth avoids a division by zero below.
        if (expectedLength == 0 || CurrentBandwidthBytesPerSecond == 0)
            return;

        var totalsTransferTimeMilliseconds = expectedLength * 1000 / CurrentBandwidthBytesPerSecond;

        if (elapsedMilliseconds >= totalsTransferTimeMilliseconds)
            return;

        var remainingTime = totalsTransferTimeMilliseconds - elapsedMilliseconds;

        // Only waits longer than one interval are split into stepped sub-progress; shorter waits
        // are one plain delay.
        if (remainingTime > UpdateIntervalMilliseconds)
        {
            var intervals = new List<double>();

            while (remainingTime > 0)
            {
                intervals.Add(remainingTime < UpdateIntervalMilliseconds
                    ? remainingTime
                    : UpdateIntervalMilliseconds);

                remainingTime -= UpdateIntervalMilliseconds;
            }

            var subProgress = shareCloudProgress?.CreateSubProgressWithValues(intervals);

            foreach (var delay in intervals.Select(TimeSpan.FromMilliseconds))
            {
                subProgress?.Step($"Delaying {delay.TotalMilliseconds} ms...");

                await Task.Delay(delay, cancellationToken);

                if (cancellationToken.IsCancellationRequested)
                    return;
            }

            subProgress?.Complete();
        }
        else
        {
            var delay = TimeSpan.FromMilliseconds(remainingTime);

            if (Log.IsDebugEnabled)
                Log.Debug("Waiting {RemainingTimeTotalSeconds} seconds to simulate bandwidth...",
                    delay.TotalSeconds);

            await Task.Delay(delay, cancellationToken);
        }

        if (Log.IsDebugEnabled)
            Log.Debug("Simulated bandwidth delay finished.");
    }
}
