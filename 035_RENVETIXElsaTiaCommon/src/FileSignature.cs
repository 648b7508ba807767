using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// A known file kind: the magic number that its files start with, its media type and the file
    /// extensions that it goes with.
    /// </summary>
    public class FileSignature
    {
        private static readonly List<FileSignature> KnownSignatures = CreateSignatures();

        /// <summary>
        /// Creates a signature; the magic number is given as upper-case hex digits without spaces.
        /// </summary>
        public FileSignature(string magicNumbers, FileType fileType, MediaFileType mediaType, params string[] fileExtensions)
        {
            MagicNumbers = magicNumbers;
            FileType = fileType;
            MediaType = mediaType;
            FileExtensions = fileExtensions;
        }

        /// <summary>
        /// The first bytes of the file as upper-case hex digits without spaces, e.g. "25504446" for "%PDF".
        /// </summary>
        public string MagicNumbers { get; }

        /// <summary>
        /// The kind of file.
        /// </summary>
        public FileType FileType { get; }

        /// <summary>
        /// The broader kind of content.
        /// </summary>
        public MediaFileType MediaType { get; }

        /// <summary>
        /// The extensions (without dot, lower case) of files of this kind; the usual one comes first.
        /// </summary>
        public IReadOnlyList<string> FileExtensions { get; }

        /// <summary>
        /// True when the extension (with or without dot, any case) belongs to this kind of file.
        /// </summary>
        public bool ContainsFileExtension(string extension)
        {
            if (string.IsNullOrEmpty(extension))
                return false;
            var ext = extension.Trim('.');
            return FileExtensions.Any(e => string.Equals(e, ext, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The known signatures, shortest magic number first: FileSignatureChecker stops at the first
        /// signature that is longer than the bytes read, so every one after it must be longer too.
        /// </summary>
        public static List<FileSignature> Signatures()
        {
            return new List<FileSignature>(KnownSignatures);
        }

        /// <summary>
        /// The number of bytes to read from a file to compare it with the longest magic number, also
        /// after the UTF-8 byte order mark that FileSignatureChecker skips on its second try.
        /// </summary>
        public static int MaxBytesToRead()
        {
            return KnownSignatures.Max(s => s.MagicNumbers.Length) / 2 + Encoding.UTF8.GetPreamble().Length;
        }

        private static string Hex(string ascii)
        {
            return string.Concat(Encoding.ASCII.GetBytes(ascii).Select(b => b.ToString("X2")));
        }

        private static List<FileSignature> CreateSignatures()
        {
            var signatures = new List<FileSignature>
            {
                // Legacy Excel worksheets (BIFF2 to BIFF4 start with their BOF record)
                new FileSignature("0900", FileType.MsBiff_Legacy, MediaFileType.WorkSheet, "xls"),
                new FileSignature("0902", FileType.MsBiff_Legacy, MediaFileType.WorkSheet, "xls"),
                new FileSignature("0904", FileType.MsBiff_Legacy, MediaFileType.WorkSheet, "xls"),
                new FileSignature("424D", FileType.WindowsBitmap, MediaFileType.Graphic, "bmp", "dib"),
                new FileSignature("FFD8FF", FileType.JPGGraphic, MediaFileType.Graphic, "jpg", "jpeg", "jpe", "jfif"),
                new FileSignature("494433", FileType.MPEG3Audio, MediaFileType.Audio, "mp3"),
                new FileSignature("FFFB", FileType.MPEG3Audio, MediaFileType.Audio, "mp3"),
                new FileSignature("FFF3", FileType.MPEG3Audio, MediaFileType.Audio, "mp3"),
                new FileSignature("FFF2", FileType.MPEG3Audio, MediaFileType.Audio, "mp3"),
                // AAC in ADTS frames (MPEG-4 and MPEG-2)
                new FileSignature("FFF1", FileType.MPEG4Video, MediaFileType.Audio, "aac"),
                new FileSignature("FFF9", FileType.MPEG4Video, MediaFileType.Audio, "aac"),
                new FileSignature("49492A00", FileType.TIFF_Intel, MediaFileType.Graphic, "tif", "tiff"),
                new FileSignature("4D4D002A", FileType.TIFF_Motorola, MediaFileType.Graphic, "tif", "tiff"),
                new FileSignature("25504446", FileType.AdobePDF, MediaFileType.PDF, "pdf"),
                new FileSignature("664C6143", FileType.FreeLosslessAudioCodec, MediaFileType.Audio, "flac"),
                new FileSignature("4F676753", FileType.OggVorbis, MediaFileType.Audio, "ogg", "oga"),
                new FileSignature("1A45DFA3", FileType.MatroskaVideo, MediaFileType.Video, "mkv", "webm"),
                new FileSignature("000001BA", FileType.MPEGMovie, MediaFileType.Video, "mpg", "mpeg"),
                new FileSignature("000001B3", FileType.MPEGMovie, MediaFileType.Video, "mpg", "mpeg"),
                new FileSignature("4D546864", FileType.Midi, MediaFileType.Audio, "mid", "midi"),
                new FileSignature("52494646", FileType.Waves, MediaFileType.Audio, "wav"),
                new FileSignature("52494646", FileType.AudioVideoInterleave, MediaFileType.Video, "avi"),
                // A zip file without extension is taken for a plain zip archive
                new FileSignature("504B0304", FileType.ZipCompressed, MediaFileType.Archive, "zip", "qdpx"),
                new FileSignature("504B0304", FileType.MicrosoftOffice2010, MediaFileType.Text, "docx", "odt"),
                new FileSignature("504B0304", FileType.Zip, MediaFileType.WorkSheet, "xlsx", "ods"),
                // The transfer bundles' extensions (RENVETIXProjectBundleSpecification, the MCP import, the temporary export, spelled as the deep links' scheme)
                new FileSignature("504B0304", FileType.ElsaTiaProjectBundle, MediaFileType.Archive, "elsatia", "atlproj", "atlpac", "atlproj9", "atlproj22", "atlproj23", RENVETIX.ElsaTia.Model.DeepReference.AtlasTiScheme),
                new FileSignature("504B0304", FileType.MicrosoftOffice2010, MediaFileType.Binary, "pptx"),
                new FileSignature("474946383761", FileType.GIFGraphic87A, MediaFileType.Graphic, "gif"),
                new FileSignature("474946383961", FileType.GIFGraphic89A, MediaFileType.Graphic, "gif"),
                new FileSignature(Hex("{\\rtf"), FileType.RichTextFormat, MediaFileType.Text, "rtf"),
                new FileSignature("3026B2758E66CF11", FileType.MicrosoftWindowsMedia, MediaFileType.Video, "wmv", "asf"),
                new FileSignature("3026B2758E66CF11", FileType.MicrosoftWindowsMedia, MediaFileType.Audio, "wma"),
                new FileSignature("89504E470D0A1A0A", FileType.PNGImage, MediaFileType.Graphic, "png"),
                new FileSignature("D0CF11E0A1B11AE1", FileType.MicrosoftWord, MediaFileType.Text, "doc"),
                new FileSignature("D0CF11E0A1B11AE1", FileType.MsBiff, MediaFileType.WorkSheet, "xls"),
                new FileSignature("4C0000000114020000000000C000000000000046", FileType.WindowsShortcut, MediaFileType.Binary, "lnk"),
                new FileSignature(Hex("SQLite format 3\0"), FileType.SQLite, MediaFileType.Database, "db", "sqlite", "sqlite3", "elsatia"),
                // The brand of an ISO media file stands after the box size: "ftyp"
                new FileSignature("00000014" + Hex("ftyp"), FileType.MPEG4Video, MediaFileType.Video, "mp4", "m4v", "mp4v", "mov", "3gp", "3gpp", "3g2", "3gp2"),
                new FileSignature("00000018" + Hex("ftyp"), FileType.MPEG4Video, MediaFileType.Video, "mp4", "m4v", "mp4v", "mov", "3gp", "3gpp", "3g2", "3gp2"),
                new FileSignature("00000020" + Hex("ftyp"), FileType.MPEG4Video, MediaFileType.Video, "mp4", "m4v", "mp4v", "mov", "3gp", "3gpp", "3g2", "3gp2"),
                new FileSignature("0000001C" + Hex("ftyp"), FileType.MPEG4Video, MediaFileType.Video, "mp4", "m4v", "mp4v", "mov", "3gp", "3gpp", "3g2", "3gp2"),
                new FileSignature("00000020" + Hex("ftypM4A"), FileType.MPEG4Video, MediaFileType.Audio, "m4a"),
                new FileSignature("0000001C" + Hex("ftypM4A"), FileType.MPEG4Video, MediaFileType.Audio, "m4a"),
                new FileSignature(Hex("<html"), FileType.HtmlFile, MediaFileType.Text, "html", "htm"),
                new FileSignature(Hex("<HTML"), FileType.HtmlFile, MediaFileType.Text, "html", "htm"),
                new FileSignature(Hex("<!DOCTYPE html>"), FileType.HtmlFile, MediaFileType.Text, "html", "htm"),
                new FileSignature(Hex("<!doctype html>"), FileType.HtmlFile, MediaFileType.Text, "html", "htm"),
                new FileSignature(Hex("<!DOCTYPE HTML"), FileType.HtmlFile, MediaFileType.Text, "html", "htm"),
                new FileSignature(Hex("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\""), FileType.StrictXhtml, MediaFileType.Text, "xhtml", "html", "htm"),
                new FileSignature(Hex("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\""), FileType.TransitionalXhtml, MediaFileType.Text, "xhtml", "html", "htm"),
                new FileSignature(Hex("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Frameset//EN\""), FileType.FrameXhtml, MediaFileType.Text, "xhtml", "html", "htm"),
            };
            // Stable sort: among magic numbers of one length the order above stays
            return signatures.OrderBy(s => s.MagicNumbers.Length).ToList();
        }
    }
}
