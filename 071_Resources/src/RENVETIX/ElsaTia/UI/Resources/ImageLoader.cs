/*
 * Finds icon images among the WPF resources compiled into this assembly, and decodes an image
 * while picking the frame that best fits a size. FindImage normalises a request into an ImageKey
 * and caches in ImageMap the pack URI of the first candidate resource that exists, or null when
 * none does. GetImageCandidates lists themed names before unthemed ones and, within each, an .ico
 * file, then PNG variants from the highest allowed scale factor down, then plain sizes.
 * ImageExists probes the assembly's ".g" resources by lowercased path, GetPackUri builds the URI,
 * and Load decodes it.
 */
namespace RENVETIX.ElsaTia.UI.Resources
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Packaging;
	using System.Linq;
	using System.Net;
	using System.Resources;
	using System.Windows.Media.Imaging;
	using NLog;
	using RENVETIX.ElsaTia.Common;

	public static class ImageLoader
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private static readonly System.Reflection.Assembly Assembly;
        private static readonly string AssemblyName;
        private static readonly ResourceManager ResourceManager;
        private static readonly IWebRequestCreate RequestFactory;

        /// <summary>
        /// Keyed by normalised request; misses are stored as null too, so a missing icon is probed
        /// once per key, and nothing in this class removes entries.
        /// </summary>
        private static readonly ConcurrentDictionary<ImageKey, Uri?> ImageMap = new();

        /// <summary>
        /// Must stay in ascending order: RoundScaleFactor returns the first entry at or above a
        /// value, and the candidate loop walks the array backwards from the highest.
        /// </summary>
        private static int[] ScaleFactors = new[] { 100, 125, 150, 200, 300 };

        static ImageLoader()
        {
            Assembly = typeof(ImageLoader).Assembly;
            AssemblyName = Assembly.GetName().Name!;
            // WPF builds compiled resources into the assembly's "<name>.g" resource set under
            // lowercase relative paths, which is why ImageExists lowercases the path and prefixes
            // "images/".
            ResourceManager = new ResourceManager(AssemblyName + ".g", Assembly);

            RequestFactory = new PackWebRequestFactory();

            ResourceManager.ParameterNotUsed();
            RequestFactory.ParameterNotUsed();
        }

        public static bool ImageExists(string path)
        {
            // A leading slash is dropped so "/save.png" and "save.png" probe the same resource.
            if (path.Length > 0 && path[0] == '/')
                path = path.Substring(1);

            // GetStream returns null for a missing resource; the stream is opened only to test
            // existence and is disposed at once.
            using (Stream resourceStream = ResourceManager.GetStream(
                "images/".NlsNeutral() + path.ToLower()))
            {
                return resourceStream != null;
            }
        }

        public static Uri GetPackUri(string path)
        {
            if (path.Length > 0 && path[0] == '/')
                path = path.Substring(1);
            return new Uri(
                FormattableString.Invariant($"pack://application:,,,/{AssemblyName};component/Images/{path}"),
                UriKind.Absolute);
        }

        public static Uri? FindImage(
            string imageName, string? themeName, int width, int height, int scaleFactor)
        {
            if (imageName.Length > 0 && imageName[0] == '/')
                imageName = imageName.Substring(1);
            ImageKey imageKey = new ImageKey(imageName, themeName, width, height, scaleFactor);
            // Under concurrent calls ConcurrentDictionary may run FindImageWorker more than once
            // for the same key, but only one result is kept.
            return ImageMap.GetOrAdd(imageKey, FindImageWorker);
        }

        private static Uri? FindImageWorker(ImageKey image)
        {
	        string name = image.Name;
	        string theme = image.Theme;
	        int width = image.Width;
	        int height = image.Height;
	        int scaleFactor = image.ScaleFactor;
	        if (string.IsNullOrEmpty(name))
                return null;
            foreach (string imageCandidate in GetImageCandidates(name, theme, width, height, scaleFactor))
            {
                if (ImageExists(imageCandidate))
                    return GetPackUri(imageCandidate);
            }

            return null;
        }

        private static IEnumerable<string> GetImageCandidates(
            string imageName, string? theme, int width, int height, int scaleFactor)
        {
            // ImageKey turns a null theme into an empty one, so both give only unthemed
            // candidates; a theme such as "Dark" puts every themed name before all unthemed ones.
            if (string.IsNullOrEmpty(theme))
            {
                return GetImageCandidatesWorker(imageName, width, height, scaleFactor);
            }

            return GetImageCandidatesWorker(imageName + "." + theme, width, height, scaleFactor)
                .Concat(GetImageCandidatesWorker(imageName, width, height, scaleFactor));
        }

        private static IEnumerable<string> GetImageCandidatesWorker(
            string imageNameAndTheme, int width, int height, int scaleFactor)
        {
            // For "save" at 16x16 and scale 150 this yields save.ico, then save.16x16.150.png,
            // save.150.png, save.24x24.100.png and save.24x24.png, then the same four for 125 with
            // 20x20, then save.16x16.100.png and save.100.png, and last save.16x16.png and
            // save.png; factors above the request are skipped.
            yield return FormattableString.Invariant($"{imageNameAndTheme}.ico");
            for (int i = ScaleFactors.Length - 1; i >= 0; i--)
            {
                int sf = ScaleFactors[i];
                if (sf > scaleFactor)
                    continue;

                if (width > 0 && height > 0)
                {
                    yield return FormattableString.Invariant($"{imageNameAndTheme}.{width}x{height}.{sf}.png");
                }
                yield return FormattableString.Invariant($"{imageNameAndTheme}.{sf}.png");
                if (width > 0 && height > 0 && sf != 100)
                {
                    // At higher factors an unscaled asset drawn at the scaled size also fits:
                    // 16x16 at 150 looks for 24x24, and integer division makes 125 give 20x20.
                    yield return FormattableString.Invariant(
                        $"{imageNameAndTheme}.{width * sf / 100}x{height * sf / 100}.100.png");
                    yield return FormattableString.Invariant(
                        $"{imageNameAndTheme}.{width * sf / 100}x{height * sf / 100}.png");
                }
            }

            if (width > 0 && height > 0)
            {
                yield return FormattableString.Invariant($"{imageNameAndTheme}.{width}x{height}.png");
            }
            yield return FormattableString.Invariant($"{imageNameAndTheme}.png");
        }

        private static int RoundScaleFactor(int scaleFactor)
        {
            // Rounds up to the nearest listed factor, e.g. 110 gives 125 and 100 stays 100; values
            // above 300 give 300.
            for (int i = 0; i < ScaleFactors.Length; i++)
            {
                int sf = ScaleFactors[i];
                if (scaleFactor <= sf)
                    return sf;
            }

            return ScaleFactors.Last();
        }

        /// <summary>
        /// Loads an image of this assembly by its path below the assembly's root, such as
        /// "/Images/Small/Delete.png"; null when it can't be loaded.
        /// </summary>
        public static BitmapSource? Load(string path)
        {
            return Load(typeof(ImageLoader), path);
        }

        /// <summary>
        /// Loads an image by its path below the root of the assembly that holds the owner's type
        /// (the owner itself when it is a Type); null when it can't be loaded.
        /// </summary>
        public static BitmapSource? Load(object owner, string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            if (path[0] == '/')
                path = path.Substring(1);
            // A Type owner is used as it is, any other object by its runtime type, and a null
            // owner falls back to this assembly.
            Type ownerType = owner as Type ?? owner?.GetType() ?? typeof(ImageLoader);
            string assemblyName = ownerType.Assembly.GetName().Name!;
            Uri uri = new Uri(
                FormattableString.Invariant($"pack://application:,,,/{assemblyName};component/{path}"),
                UriKind.Absolute);
            // Size 0 turns off frame selection by size, so Load returns the decoder's last frame.
            return Load(uri, 0, 0, 100);
        }

        public static BitmapSource? Load(Uri uri, int height, int width, int scaleFactor)
        {
	        BitmapDecoder? decoder;
	        IReadOnlyList<BitmapFrame> frames;
	        int frameIndex;

	        try
	        {
		        decoder = BitmapDecoder.Create(uri, BitmapCreateOptions.None, BitmapCacheOption.None);
	        }
	        catch (Exception e)
	        {
		        // A URI that can't be opened or decoded is logged and returns null instead of
		        // throwing.
		        Log.Error(e, "Failed to load image from {0}", uri);
		        return null;
	        }

	        if (decoder is null)
                return null;
            frames = decoder.Frames;
            frameIndex = -1;
            // Frames are chosen by size only when a size is known and the file holds several, as
            // an .ico can.
            if (width > 0 && height > 0 && frames.Count > 1)
            {
                scaleFactor = RoundScaleFactor(scaleFactor);
                // Target pixel size at the rounded factor, e.g. 16x16 at 110 rounds to 125 and
                // needs 20x20 pixels.
                int pw = width * scaleFactor / 100;
                int ph = height * scaleFactor / 100;
                // Sorted by colour depth, then area, both ascending; the first frame at least as
                // large as the target in both directions wins, so among fitting frames the lowest
                // bit depth comes first and, within it, the smallest.
                frames = frames
                    .OrderBy(frm => frm.Format.BitsPerPixel)
                    .ThenBy(frm => frm.PixelWidth * frm.PixelHeight)
                    .ToArray();
                for (int index = 0; index < frames.Count; ++index)
                {
                    BitmapFrame bitmapFrame = frames[index];
                    if (bitmapFrame.PixelWidth >= pw && bitmapFrame.PixelHeight >= ph)
                    {
                        frameIndex = index;
                        break;
                    }
                }

                if (frameIndex == -1)
                {
                    // No frame is large enough: the list is re-sorted so that within the lowest
                    // bit depth the largest frame comes first, and that frame is taken.
                    frames = frames
                        .OrderBy(frm => frm.Format.BitsPerPixel)
                        .ThenByDescending(frm => frm.PixelWidth * frm.PixelHeight)
                        .ToArray();
                    frameIndex = 0;
                }
            }

            // Without size selection the decoder's last frame is used; a decoder with no frames
            // leaves -1 and yields null.
            if (frameIndex == -1)
                frameIndex = frames.Count - 1;
            if (frameIndex == -1)
                return null;

            BitmapSource bitmapSource = frames[frameIndex];
            // A frozen bitmap can't change and can be used from other threads.
            if (bitmapSource.CanFreeze)
                bitmapSource.Freeze();

            return bitmapSource;
        }

        private struct ImageKey
        {
            public ImageKey(string name, string? theme, int width, int height, int scaleFactor)
            {
                // Normalising here makes requests that differ only in name case, theme padding or
                // DPI within one step share a cache entry, e.g. 110% and 125% both key as 125.
                this.Name = (name ?? string.Empty).ToLowerInvariant();
                this.Theme = theme?.Trim() ?? string.Empty;
                this.Width = width;
                this.Height = height;
                this.ScaleFactor = RoundScaleFactor(scaleFactor);
            }

            public string? Name { get; set; }

            public string? Theme { get; set; }

            public int Width { get; set; }

            public int Height { get; set; }

            public int ScaleFactor { get; set; }

            /// <summary>
            /// Equality and hash cover all five fields, which ConcurrentDictionary relies on to
            /// find cached entries; string == compares ordinally.
            /// </summary>
            public override int GetHashCode()
            {
                return (Name?.GetHashCode() ?? 0) ^ (Theme?.GetHashCode() ?? 0) ^ Width ^ Height ^ ScaleFactor;
            }

            public bool Equals(ImageKey other)
            {
                return this.Name == other.Name && this.Theme == other.Theme && this.Width == other.Width
                       && this.Height == other.Height && this.ScaleFactor == other.ScaleFactor;
            }

            public override bool Equals(object? obj)
            {
                if (!(obj is ImageKey))
                    return false;
                return this.Equals((ImageKey)obj);
            }

            public static bool operator ==(ImageKey left, ImageKey right) => left.Equals(right);

            public static bool operator !=(ImageKey left, ImageKey right) => !left.Equals(right);

            public override string ToString()
            {
                return $"{this.Name}, {this.Width}x{this.Height}, {this.ScaleFactor}%";
            }
        }
    }
}
