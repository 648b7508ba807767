using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using NLog;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// Downloads a file over HTTP into a local file and reports the progress while it reads.
    /// </summary>
    public class HttpClientDownloadWithProgress : IDisposable
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Reports the progress; the total size and the percentage are null when the server does not send the size.
        /// </summary>
        public delegate void ProgressChangedHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage);

        private readonly string DownloadUrl;
        private readonly string DestinationFilePath;
        private readonly CancellationTokenSource Cancellation = new CancellationTokenSource();
        private HttpClient Client;

        /// <summary>
        /// Raised while the file is read.
        /// </summary>
        public event ProgressChangedHandler ProgressChanged;

        /// <summary>
        /// Raised once when the download has ended, with the error or the cancellation if there was one;
        /// its user state is the destination file path.
        /// </summary>
        public event AsyncCompletedEventHandler DownloadFileCompleted;

        public HttpClientDownloadWithProgress(string downloadUrl, string destinationFilePath)
        {
            DownloadUrl = downloadUrl;
            DestinationFilePath = destinationFilePath;
        }

        /// <summary>
        /// Downloads the file; errors and the cancellation are handed to DownloadFileCompleted.
        /// </summary>
        public async Task StartDownload()
        {
            Exception error = null;
            var cancelled = false;
            try
            {
                Client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };
                using (var response = await Client.GetAsync(DownloadUrl, HttpCompletionOption.ResponseHeadersRead, Cancellation.Token))
                {
                    response.EnsureSuccessStatusCode();
                    await DownloadFileFromHttpResponseMessage(response);
                }
            }
            catch (OperationCanceledException) when (Cancellation.IsCancellationRequested)
            {
                cancelled = true;
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "Download of {0} failed", DownloadUrl);
                error = ex;
            }

            DownloadFileCompleted?.Invoke(this, new AsyncCompletedEventArgs(error, cancelled, DestinationFilePath));
        }

        /// <summary>
        /// Stops a running download; DownloadFileCompleted then reports it as cancelled.
        /// </summary>
        public void CancelDownload()
        {
            Cancellation.Cancel();
        }

        private async Task DownloadFileFromHttpResponseMessage(HttpResponseMessage response)
        {
            var totalBytes = response.Content.Headers.ContentLength;

            using (var contentStream = await response.Content.ReadAsStreamAsync(Cancellation.Token))
            using (var fileStream = new FileStream(DestinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
            {
                var totalBytesRead = 0L;
                var buffer = new byte[8192];
                int bytesRead;

                while ((bytesRead = await contentStream.ReadAsync(buffer, 0, buffer.Length, Cancellation.Token)) > 0)
                {
                    await fileStream.WriteAsync(buffer, 0, bytesRead, Cancellation.Token);
                    totalBytesRead += bytesRead;
                    TriggerProgressChanged(totalBytes, totalBytesRead);
                }
            }
        }

        private void TriggerProgressChanged(long? totalDownloadSize, long totalBytesRead)
        {
            double? progressPercentage = null;
            if (totalDownloadSize.HasValue && totalDownloadSize.Value > 0)
                progressPercentage = Math.Round((double)totalBytesRead / totalDownloadSize.Value * 100, 2);

            ProgressChanged?.Invoke(totalDownloadSize, totalBytesRead, progressPercentage);
        }

        public void Dispose()
        {
            Client?.Dispose();
            Cancellation.Dispose();
        }
    }
}
