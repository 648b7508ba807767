using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// A known file format: the bytes a file of that format starts with (as upper-case hex), the
    /// extensions it goes by, and its kind of media.
    /// </summary>
    public class FileSignature
    {
        public FileSignature(FileType fileType, MediaFileType mediaType, string magicNumbers, params string[] fileExtensions)
        {
            FileType = fileType;
            MediaType = mediaType;
            MagicNumbers = magicNumbers.ToUpperInvariant();
            FileExtensions = fileExtensions;
        }

        public FileType FileType { get; }

        public MediaFileType MediaType { get; }

        /// <summary>
        /// The leading bytes of the format as upper-case hex, two digits a byte.
        /// </summary>
        public string MagicNumbers { get; }

        /// <summary>
        /// The extensions without dot, the usual one first.
        /// </summary>
        public IReadOnlyList<string> FileExtensions { get; }

        /// <summary>
        /// Compares without case; a leading dot is ignored.
        /// </summary>
        public bool ContainsFileExtension(string extension)
        {
            if (string.IsNullOrEmpty(extension))
                return false;
            var trimmed = extension.Trim('.');
            return FileExtensions.Any(each => string.Equals(each, trimmed, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The known signatures, shortest magic number first (the checker stops at the first one
        /// longer than the bytes it read); signatures of equal length keep the table's order.
        /// </summary>
        public static List<FileSignature> Signatures()
        {
            return Known.OrderBy(each => each.MagicNumbers.Length).ToList();
        }

        /// <summary>
        /// The number of bytes that the longest magic number covers.
        /// </summary>
        public static int MaxBytesToRead()
        {
            return Known.Max(each => each.MagicNumbers.Length) / 2;
        }

        private static string Ascii(string text)
        {
            return Convert.ToHexString(Encoding.ASCII.GetBytes(text));
        }

        private static readonly FileSignature[] Known =
        {
            new FileSignature(FileType.Executable, MediaFileType.Binary, "4D5A", "exe", "dll", "com", "sys"),
            new FileSignature(FileType.WindowsBitmap, MediaFileType.Graphic, "424D", "bmp", "dib"),
            new FileSignature(FileType.MPEG3Audio, MediaFileType.Audio, "FFFB", "mp3"),
            new FileSignature(FileType.JPGGraphic, MediaFileType.Graphic, "FFD8FF", "jpg", "jpeg", "jpe", "jfif"),
            new FileSignature(FileType.GzipArchive, MediaFileType.Archive, "1F8B08", "gz", "tgz"),
            new FileSignature(FileType.BzipArchive, MediaFileType.Archive, "425A68", "bz2", "tbz2"),
            new FileSignature(FileType.AdobeFlash, MediaFileType.Video, "465753", "swf"),
            new FileSignature(FileType.AdobeFlash, MediaFileType.Video, "435753", "swf"),
            new FileSignature(FileType.MPEG3Audio, MediaFileType.Audio, "494433", "mp3"),
            new FileSignature(FileType.AdobePDF, MediaFileType.PDF, "25504446", "pdf"),
            new FileSignature(FileType.AdobeEPS, MediaFileType.Graphic, "C5D0D3C6", "eps"),
            new FileSignature(FileType.AdobeEPS, MediaFileType.Graphic, "25215053", "eps", "ps"),
            new FileSignature(FileType.AdobePhotoshop, MediaFileType.Graphic, "38425053", "psd"),
            new FileSignature(FileType.PKZIPCompressed, MediaFileType.Archive, "504B0304", "zip", "docx", "xlsx", "pptx", "odt", "ods", "odp", "jar"),
            new FileSignature(FileType.ElsaTiaProjectBundle, MediaFileType.Archive, "504B0304", "atlproj", "atlproj9", "atlproj22", "atlproj23"),
            new FileSignature(FileType.MicrosoftCABFormat, MediaFileType.Archive, "4D534346", "cab"),
            new FileSignature(FileType.TIFF_Intel, MediaFileType.Graphic, "49492A00", "tif", "tiff"),
            new FileSignature(FileType.TIFF_Motorola, MediaFileType.Graphic, "4D4D002A", "tif", "tiff"),
            new FileSignature(FileType.Icon, MediaFileType.Graphic, "00000100", "ico"),
            new FileSignature(FileType.WindowsMeta, MediaFileType.Graphic, "D7CDC69A", "wmf"),
            new FileSignature(FileType.WindowsEnhancedMeta, MediaFileType.Graphic, "01000000", "emf"),
            new FileSignature(FileType.AudioVideoInterleave, MediaFileType.Video, "52494646", "avi"),
            new FileSignature(FileType.Waves, MediaFileType.Audio, "52494646", "wav"),
            new FileSignature(FileType.MatroskaVideo, MediaFileType.Video, "1A45DFA3", "mkv", "webm"),
            new FileSignature(FileType.MPEGMovie, MediaFileType.Video, "000001BA", "mpg", "mpeg", "vob"),
            new FileSignature(FileType.MPEGMovie, MediaFileType.Video, "000001B3", "mpg", "mpeg"),
            new FileSignature(FileType.OggVorbis, MediaFileType.Audio, "4F676753", "ogg", "oga", "ogv"),
            new FileSignature(FileType.FreeLosslessAudioCodec, MediaFileType.Audio, "664C6143", "flac"),
            new FileSignature(FileType.MidiAudio, MediaFileType.Audio, "4D546864", "mid", "midi"),
            new FileSignature(FileType.RealMediaStreamingMedia, MediaFileType.Video, "2E524D46", "rm", "rmvb"),
            new FileSignature(FileType.RealMediaStreamingAudio, MediaFileType.Audio, "2E7261FD", "ra"),
            new FileSignature(FileType.RichTextFormat, MediaFileType.Text, Ascii("{\\rtf"), "rtf"),
            new FileSignature(FileType.XMLDocument, MediaFileType.Text, Ascii("<?xml"), "xml", "xsl", "xslt", "xsd", "svg", "xhtml", "html", "htm"),
            new FileSignature(FileType.HyperTextMarkupLanguage2, MediaFileType.Text, Ascii("<html"), "html", "htm", "xhtml"),
            new FileSignature(FileType.HyperTextMarkupLanguage3, MediaFileType.Text, Ascii("<HTML"), "html", "htm", "xhtml"),
            new FileSignature(FileType.RARArchive, MediaFileType.Archive, "526172211A07", "rar"),
            new FileSignature(FileType.GIFGraphic87A, MediaFileType.Graphic, "474946383761", "gif"),
            new FileSignature(FileType.GIFGraphic89A, MediaFileType.Graphic, "474946383961", "gif"),
            new FileSignature(FileType.MPEG4Video, MediaFileType.Video, "00000014667479", "mp4", "m4v", "m4a", "mov", "3gp"),
            new FileSignature(FileType.MPEG4Video, MediaFileType.Video, "00000018667479", "mp4", "m4v", "m4a", "mov", "3gp"),
            new FileSignature(FileType.MPEG4Video, MediaFileType.Video, "0000001C667479", "mp4", "m4v", "m4a", "mov", "3gp"),
            new FileSignature(FileType.MPEG4Video, MediaFileType.Video, "00000020667479", "mp4", "m4v", "m4a", "mov", "3gp"),
            new FileSignature(FileType.PNGImage, MediaFileType.Graphic, "89504E470D0A1A0A", "png"),
            new FileSignature(FileType.MicrosoftWord, MediaFileType.Text, "D0CF11E0A1B11AE1", "doc", "dot"),
            new FileSignature(FileType.MsBiff, MediaFileType.WorkSheet, "D0CF11E0A1B11AE1", "xls", "xlt"),
            new FileSignature(FileType.MicrosoftCompoundDocument, MediaFileType.Binary, "D0CF11E0A1B11AE1", "ppt", "pps", "msg", "vsd", "msi"),
            new FileSignature(FileType.MicrosoftWindowsMedia, MediaFileType.Video, "3026B2758E66CF11", "wmv", "wma", "asf"),
            new FileSignature(FileType.HyperTextMarkupLanguage1, MediaFileType.Text, Ascii("<!DOCTYPE"), "html", "htm", "xhtml"),
            new FileSignature(FileType.HyperTextMarkupLanguage4, MediaFileType.Text, Ascii("<!doctype"), "html", "htm", "xhtml"),
            new FileSignature(FileType.SQLite, MediaFileType.Database, Ascii("SQLite format 3\0"), "sqlite", "sqlite3", "db", "elsatia"),
            new FileSignature(FileType.WindowsShortcut, MediaFileType.Other, "4C0000000114020000000000C000000000000046", "lnk"),
        };
    }
}
