/*
 * Moves the encrypted payload over HTTP, with a PUT of the stream for upload and a GET copied into
 * the caller's stream for download. A new HttpClient is created and disposed on each call. A
 * non-success status code throws from EnsureSuccessStatusCode instead of returning false.
 */
using RENVETIX.ElsaTia.Common.Interfaces;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Implementations;

/// <summary>
/// The default bandwidth of 0 makes the inherited SimulateBandwidthAsync wait for nothing.
/// </summary>
internal class ShareCloudHttpTransporter
    (long currentBandwidthBytesPerSecond = 0) : ShareCloudBaseTransporter(currentBandwidthBytesPerSecond)
{
    protected override async Task<bool> UploadStreamAsync(Uri uploadUri, long expectedLength, Stream inputStream,
        IMultiLevelProgress? shareCloudProgress = null, CancellationToken cancellationToken = default)
    {
        using var httpClient = new HttpClient();

        // The encrypted stream is sent as the request body from its current position.
        var response = await httpClient.PutAsync(uploadUri, new StreamContent(inputStream), cancellationToken);

        if (cancellationToken.IsCancellationRequested)
            return false;

        response.EnsureSuccessStatusCode();

        return !cancellationToken.IsCancellationRequested;
    }

    protected override async Task<bool> DownloadStreamAsync(Uri downloadUri, long expectedLength, Stream outputStream,
        IMultiLevelProgress? shareCloudProgress = null, CancellationToken cancellationToken = default)
    {
        using var httpClient = new HttpClient();

        // GetAsync buffers the whole response body before it returns, so the cancellation check
        // below follows a full download.
        var response = await httpClient.GetAsync(downloadUri, cancellationToken);

        if (cancellationToken.IsCancellationRequested)
            return false;

        response.EnsureSuccessStatusCode();

        var httpInputStream = await response.Content.ReadAsStreamAsync(cancellationToken);

        // Disposes the response stream when the method exits, on every return path.
        await using var _ = httpInputStream;

        if (cancellationToken.IsCancellationRequested)
            return false;

        await httpInputStream.CopyToAsync(outputStream, cancellationToken);

        return !cancellationToken.IsCancellationRequested;
    }
}
