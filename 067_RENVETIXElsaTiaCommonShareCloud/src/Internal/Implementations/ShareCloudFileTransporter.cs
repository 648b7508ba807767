/*
 * Stands in for a remote store with the local file system: the encrypted payload is written to or
 * read from the file that the URI names, then a delay pads the transfer to the configured byte
 * rate.
 */
using System.Diagnostics;
using NLog;
using RENVETIX.ElsaTia.Common.Interfaces;
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations;

/// <summary>
/// The default bandwidth applies unless the caller passes another rate.
/// </summary>
internal sealed class ShareCloudFileTransporter
    (long simulatedBandwidthBytesPerSecond = 786432) :
    ShareCloudBaseTransporter(simulatedBandwidthBytesPerSecond)
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    protected override async Task<bool> UploadStreamAsync(Uri uploadUri, long expectedLength, Stream inputStream,
        IMultiLevelProgress? shareCloudProgress = null, CancellationToken cancellationToken = default)
    {
        // The stopwatch times the real file write, so the simulated delay only adds what is left
        // of the expected time.
        var stopWatch = new Stopwatch();
        stopWatch.Start();

        // FileMode.Create replaces any existing file at that path.
        await using var fileOutputStream = new FileStream(uploadUri.LocalPath, FileMode.Create, FileAccess.ReadWrite,
            FileShare.ReadWrite);

        await inputStream.CopyToAsync(fileOutputStream, cancellationToken);

        fileOutputStream.Close();

        await SimulateBandwidthAsync(stopWatch.ElapsedMilliseconds, expectedLength,
            shareCloudProgress, cancellationToken);

        return !cancellationToken.IsCancellationRequested;
    }

    protected override async Task<bool> DownloadStreamAsync(Uri downloadUri, long expectedLength, Stream outputStream,
        IMultiLevelProgress? shareCloudProgress = null, CancellationToken cancellationToken = default)
    {
        // FileMode.Open throws if the file is missing; FileShare.ReadWrite lets other handles keep
        // the file open.
        var fileStream = new FileStream(downloadUri.LocalPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

        await fileStream.CopyToAsync(outputStream, cancellationToken);

        fileStream.Close();

        // Elapsed time is passed as 0, so the full simulated transfer time is waited after the
        // copy.
        await SimulateBandwidthAsync(0, expectedLength, shareCloudProgress, cancellationToken);

        return !cancellationToken.IsCancellationRequested;
    }
}
