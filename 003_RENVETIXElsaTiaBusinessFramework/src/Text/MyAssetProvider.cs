/*
 * Turns image streams into file URIs by re-encoding each image as PNG into an ImageCache folder
 * under the user cache directory. Files are named by a hex hash of the stream, so identical
 * content maps to one file and is decoded only the first time. The folder is resolved, and created
 * if needed, when an instance is constructed. GetUrlForImage returns the file's absolute URI, or
 * null for an empty stream or when no file could be written.
 */
using System;
using System.IO;
using SkiaSharp;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Shared;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text
{
    internal class MyAssetProvider : IAssetProvider
    {
        private static string GetImageContainerPath()
        {
            var cachePath = ApplicationEnvironment.UserCacheDirectory;
            if (cachePath == null)
            {
                throw new ApplicationException("Could not determine user cache directory");
            }

            var imageCachePath = Path.Combine(cachePath, "ImageCache");
            if (!Directory.Exists(imageCachePath))
            {
                Directory.CreateDirectory(imageCachePath);
            }

            return imageCachePath;
        }

        /// <summary>
        /// Runs once per instance at construction, so constructing the provider throws
        /// ApplicationException when no cache directory is known.
        /// </summary>
        private string ImageContainerPath { get; } = GetImageContainerPath();

        public string? GetUrlForImage(Stream stream)
        {
            // Reading Length needs a seekable stream; an empty stream gives null without touching
            // the cache.
            if (stream.Length == 0)
            {
                return null;
                
            }
            // Identical content gives the same name, so an existing file is reused without
            // decoding again.
            var fileName = stream.ToHexHash() + ".png";
            var filePath = Path.Combine(ImageContainerPath, fileName);

            if (File.Exists(filePath) == false)
            {
                try
                {
                    // OpenWrite creates the file before decoding starts. A decode or encode
                    // failure would otherwise leave a partial file that later calls reuse as if it
                    // were complete.
                    using var file = File.OpenWrite(filePath);
                    if (Log.IsDebugEnabled)
                    {
                        Log.Debug("Decoding image {FileName}", fileName);
                    }
                    var skBitmap = SKBitmap.Decode(stream);
                    var image = SKImage.FromBitmap(skBitmap);
                    var encoded = image.Encode(SKEncodedImageFormat.Png, 100);
                    encoded.SaveTo(file);
                }
                catch (Exception exception)
                {
                    // The "using" declaration closes the file when the try block exits, before
                    // this handler runs, so DeleteIncompleteImage can remove it.
                    Log.Fatal(exception, "Could not save image to {FilePath}", filePath);
                    DeleteIncompleteImage(filePath);
                }
            }

            // Checking again makes a failed write whose file was removed return null rather than a
            // URI.
            return File.Exists(filePath) ? new Uri(filePath).AbsoluteUri : null;
        }

        /// <summary>
        /// Any deletion error is downgraded to a warning, so cleanup never throws out of
        /// GetUrlForImage.
        /// </summary>
        private static void DeleteIncompleteImage(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception exception)
            {
                Log.Warn(exception, "Could not delete incomplete image {FilePath}", filePath);
            }
        }

        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    }
}
