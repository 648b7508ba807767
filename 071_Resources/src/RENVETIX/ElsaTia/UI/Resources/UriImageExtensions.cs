namespace RENVETIX.ElsaTia.UI.Resources
{
    using System;
    using System.Windows.Media.Imaging;
    using NLog;

    /// <summary>
    /// Image helpers on URIs, such as those that <see cref="ImageLoader.GetPackUri"/> gives.
    /// </summary>
    public static class UriImageExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Opens a decoder for the image at the URI, as <see cref="ImageLoader.Load(Uri, int, int, int)"/>
        /// does; null when the image can't be opened.
        /// </summary>
        public static BitmapDecoder? BitmapDecoder(this Uri uri)
        {
            try
            {
                return System.Windows.Media.Imaging.BitmapDecoder.Create(uri, BitmapCreateOptions.None, BitmapCacheOption.None);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to load image from {0}", uri);
                return null;
            }
        }
    }
}
