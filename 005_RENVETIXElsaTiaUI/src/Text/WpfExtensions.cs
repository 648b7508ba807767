/*
 * Provides WPF helpers for text: splitting a FontFamily source into separate family names, and
 * building ImageSources from image runs or image files. An image is decoded by wrapping its data
 * in a read-only in-memory Package and registering it in PackageStore under a unique URI.
 * BitmapFrame then loads the pack URI of the package's part, and the registration lasts only for
 * that load. File images are typed by their extension: PNG and JPEG are known directly, and other
 * extensions are looked up in the Windows registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.Generation;
using Microsoft.Win32;
using System.IO.Packaging;
using System.Security;

namespace RENVETIX.ElsaTia.UI.Text
{
    public static partial class WpfExtensions
    {
        /// <summary>
        /// The two factors are reciprocals: 12 × 2/3 = 8, and 8 × 3/2 = 12.
        /// </summary>
        public const double NormalToScriptFontSizeFactor = 2.0 / 3.0;
        public const double ScriptToNormalFontSizeFactor = 3.0 / 2.0;

        /// <summary>
        /// A single comma separates family names. Two commas in a row stand for one literal comma
        /// inside a name.
        /// </summary>
        internal const char FamilyNameDelimiterChar = ',';
        internal const string FamilyNameDelimiterString = ",";
        internal const string FamilyNameDelimiterEscaped = ",,";
        internal const string FamilyNameDelimiterUnescaped = ",";

        public const string InternalAnchorMarker = "#";

        /// <summary>
        /// Yields each non-empty family name in fontFamily.Source, in order; a null family or an
        /// empty Source yields nothing. Example: "Arial, Segoe UI" yields "Arial" and "Segoe UI",
        /// and "A,,B, C" yields "A,B" and "C".
        /// </summary>
        public static IEnumerable<string> GetFontFamilyNames(this FontFamily fontFamily)
        {
            if (fontFamily == null)
            {
                yield break;
            }

            string friendlyName = fontFamily.Source;
            if (string.IsNullOrEmpty(friendlyName))
            {
                yield break;
            }

            // The list of font names comes from the FriendlyName. Before splitting the FriendlyName
            // into tokens, we must un-escape (in WPF, which might be different for the UI layer)
            // sequences of two commas into a single comma. We do this by using our own tokenization
            // code with different rules and not using String.Split().
            for (int i = 0; ;)
            {
                int tokenIndex, tokenLength;
                i = FindFamilyNameToken(friendlyName, i, out tokenIndex, out tokenLength);
                string name = friendlyName.Substring(tokenIndex, tokenLength).Replace(FamilyNameDelimiterEscaped, FamilyNameDelimiterUnescaped);

                if (name.Length > 0)
                {
                    yield return name;
                }

                // After the last real token, one more call returns -1 with a zero-length token at
                // the end of the string. That empty name is dropped and the loop stops.
                if (i < 0)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Returns the position just after the comma that ended the token, or -1 when no token
        /// remains. tokenIndex and tokenLength mark the trimmed token, which still contains doubled
        /// commas. For "Arial, Segoe UI", starting at 0 gives token 0 with length 5 and next
        /// position 6. Starting at 6 skips the space and gives token 7 with length 8 and position
        /// 16. Starting at 16 returns -1.
        /// </summary>
        static int FindFamilyNameToken(string friendlyName, int i, out int tokenIndex, out int tokenLength)
        {
            int end = friendlyName.Length;

            while (i < end)
            {
                // skip leading white-space
                while (i < end && Char.IsWhiteSpace(friendlyName[i]))
                {
                    ++i;
                }
                int start = i;

                // find end of token (accounting for escaped commas)
                while (i < end)
                {
                    // Example "A,,,B": the first two commas form an escape, and the third ends the
                    // token. This gives "A,,", which the caller turns into "A,", and then "B".
                    if (friendlyName[i] == FamilyNameDelimiterChar)
                    {
                        // found a comma; if it's an escaped comma, keep going, else we're done
                        if (i + 1 < end && friendlyName[i + 1] == FamilyNameDelimiterChar)
                        {
                            // it was an escaped comma. Skip over it and keep going
                            i += 2;
                            continue;
                        }

                        // not escaped, we're done with this token
                        break;
                    }

                    if (friendlyName[i] == 0)
                    {
                        // null termination (we ignore what comes after)
                        break;
                    }

                    ++i;
                }

                // trim trailing white-space from token
                int endWithoutTrailing = i;
                while (endWithoutTrailing > start && Char.IsWhiteSpace(friendlyName[endWithoutTrailing - 1]))
                {
                    --endWithoutTrailing;
                }

                // Empty or whitespace-only pieces, as in ", ,A", fail this test, and the scan
                // moves past their comma to the next piece.
                if (start < endWithoutTrailing)
                {
                    // found a non-empty token
                    tokenIndex = start;
                    tokenLength = endWithoutTrailing - start;
                    return i + 1;
                }

                // keep going (empty tokens are possible and we need to skip them)
                ++i;
            }

            tokenIndex = end;
            tokenLength = 0;
            return -1; // means: we're done
        }

        public static ImageSource CreateImageSource(this IImageRun image)
        {
            return CreateImageSource(ImageDataPackage.FromImage(image));
        }

        public static ImageSource CreateImageSource(this string path)
        {
            return CreateImageSource(ImageDataPackage.FromFile(path));
        }

        /// <summary>
        /// Returns null when there is no package (no image data, or an unknown file type) or when
        /// decoding throws any exception.
        /// </summary>
        static ImageSource CreateImageSource(this ImageDataPackage package)
        {
            if (package == null)
            {
                return null;
            }

            // Registering the package makes its pack URI resolvable while BitmapFrame loads it.
            // With OnLoad, the whole image is read during Create, so the package can be removed in
            // finally straight after.
            PackageStore.AddPackage(package.PackageUri, package);

            try
            {
                return BitmapFrame.Create(package.ImageUri, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                PackageStore.RemovePackage(package.PackageUri);
            }
        }

        partial class ImageDataPackage : Package
        {
            /// <summary>
            /// A package over the data of an image run, typed by the run's image type. Returns null
            /// when the run holds no data.
            /// </summary>
            public static ImageDataPackage FromImage(IImageRun image)
            {
                if (image?.ImageData == null)
                {
                    return null;
                }

                // Jpeg runs get image/jpeg, and every other image type is treated as PNG.
                string mimeType = image.ImageType == global::RENVETIX.ElsaTia.Common.Text.DocumentModel.ImageType.Jpeg ? MimeTypeJpeg : MimeTypePng;
                var imageData = image.ImageData;
                // The data is read only when a stream is requested, and each request calls GetData
                // again.
                return new ImageDataPackage(() => imageData.GetData(), mimeType);
            }

            public static ImageDataPackage FromFile(string path)
            {
                string mimeType = GetMimeType(Path.GetExtension(path));
                if (mimeType == null)
                {
                    return null;
                }

                // The file is not opened here. Each stream request opens it afresh for reading.
                return new ImageDataPackage(() => File.OpenRead(path), mimeType);
            }

            public Func<Stream> StreamFactory { get; }
            public string MimeType { get; }
            public Uri PackageUri { get; }
            public Uri ImageUri { get; }


            /// <summary>
            /// Each package gets a new Guid in its URI, so packages registered at the same time
            /// never share a PackageStore key. The part URI is built from the MIME type; for
            /// example, image/png gives /Xaml/image.png.
            /// </summary>
            public ImageDataPackage(Func<Stream> streamFactory, string mimeType) : base(FileAccess.Read)
            {
                MimeType = mimeType;

                string s = string.Format("atlasimage://pack{0}", Guid.NewGuid().ToString("N".NlsNeutral()));
                ImageUri = PackUriHelper.Create(new Uri(s), new Uri("/Xaml/" + MimeType.Replace('/', '.'), UriKind.Relative));
                this.PackageUri = PackUriHelper.GetPackageUri(ImageUri);

                StreamFactory = streamFactory;
            }

            /// <summary>
            /// Only reading is supported. Creating a part returns null, and deleting, flushing or
            /// listing parts throws NotSupportedException.
            /// </summary>
            protected override PackagePart CreatePartCore(Uri partUri, string contentType, CompressionOption compressionOption)
            {
                return null;
            }

            protected override void DeletePartCore(Uri partUri)
            {
                throw new NotSupportedException();
            }

            protected override void FlushCore()
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Any requested part URI gets a Part backed by this package's stream factory, so the
            /// ImageUri part needs no separate registration.
            /// </summary>
            protected override PackagePart GetPartCore(Uri partUri)
            {
                return new Part(this, partUri);
            }

            protected override PackagePart[] GetPartsCore()
            {
                throw new NotSupportedException();
            }

            class Part : PackagePart
            {
                public Part(Package package, Uri partUri) : base(package, partUri)
                {
                }

                /// <summary>
                /// Ignores mode and access, and returns a new stream from the factory on every
                /// call.
                /// </summary>
                protected override Stream GetStreamCore(FileMode mode, FileAccess access)
                {
                    return ((ImageDataPackage)this.Package).StreamFactory();
                }

                protected override string GetContentTypeCore()
                {
                    return ((ImageDataPackage)this.Package).MimeType;
                }
            }
        }

        private const string MimeTypePng = "image/png";
        private const string MimeTypeJpeg = "image/jpeg";

        /// <summary>
        /// Accepts an extension with or without the leading dot, in any case. For example, "PNG"
        /// becomes ".png" and maps to image/png, while .jpg and .jpeg map to image/jpeg.
        /// </summary>
        static string GetMimeType(string fileExtension)
        {
            if (string.IsNullOrWhiteSpace(fileExtension))
            {
                return null;
            }

            if (fileExtension[0] != '.')
            {
                fileExtension = string.Format(".{0}".NlsNeutral(), fileExtension);
            }

            fileExtension = fileExtension.ToLower();
            if (fileExtension == ".png".NlsNeutral())
            {
                return MimeTypePng;
            }

            if (fileExtension == ".jpg".NlsNeutral())
            {
                return MimeTypeJpeg;
            }

            if (fileExtension == ".jpeg".NlsNeutral())
            {
                return MimeTypeJpeg;
            }

            // Other extensions use the Content Type value under the extension's key in
            // HKEY_CLASSES_ROOT. A missing key or value, a non-string value, or a
            // SecurityException gives null, and FromFile then returns null.
            string mimeType = null;
            try
            {
                using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(fileExtension))
                {
                    if (key != null)
                    {
                        mimeType = key.GetValue("Content Type".NlsNeutral()) as string;
                    }
                }
            }
            catch (SecurityException)
            {
            }

            return mimeType;
        }
    }
}
