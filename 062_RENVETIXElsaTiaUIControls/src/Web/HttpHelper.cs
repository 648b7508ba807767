using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.UI.Controls.Web
{
    /// <summary>
    /// Plain HTTP requests of the program: a text answer, and a file downloaded to a path.
    /// </summary>
    public static class HttpHelper
    {
        private static readonly HttpClient Client = new HttpClient();

        /// <summary>
        /// The body of the answer to a GET of <paramref name="url"/>, trimmed; a failed request throws.
        /// </summary>
        public static string GetContent(string url)
        {
            return Client.GetStringAsync(url).GetAwaiter().GetResult().Trim();
        }

        /// <summary>
        /// Downloads <paramref name="url"/> into the file <paramref name="path"/>, which is
        /// overwritten; a failed request throws.
        /// </summary>
        public static async Task DownloadFileAsync(string url, string path)
        {
            using (HttpResponseMessage response = await Client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead))
            {
                response.EnsureSuccessStatusCode();
                using (FileStream file = File.Create(path))
                {
                    await response.Content.CopyToAsync(file);
                }
            }
        }
    }
}
