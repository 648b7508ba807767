/*
 * Probes a download URL with a blocking HEAD request. It reports true only when the server answers
 * successfully with a Content-Length, and it returns that length in bytes.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common
{
    public class WebDownloadHelper
    {
        public static bool IsModelOnServer(string downloadURL, out long modelSize)
        {
            bool available = false;
            // The size stays -1 whenever the result is false.
            modelSize = -1;
            using (var client = new HttpClient())
            {
                // A reply slower than two seconds is cancelled; this surfaces as
                // TaskCanceledException and gives false. Exceptions of other types are not caught
                // and reach the caller.
                client.Timeout = TimeSpan.FromMilliseconds(2000);

                try
                {
                    var request = new HttpRequestMessage(HttpMethod.Head, downloadURL);
                    var response = client.SendAsync(request).GetAwaiter().GetResult();

                    if (response.IsSuccessStatusCode)
                    {
                        if (response.Content.Headers.ContentLength.HasValue)
                        {
                            modelSize = response.Content.Headers.ContentLength.Value;
                            available = true;
                        }
                    }
                }
                catch (HttpRequestException)
                {
                    available = false;
                }
                catch (TaskCanceledException)
                {
                    available = false;
                }
            }
            return available;
        }
    }
}
