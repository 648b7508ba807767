using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Legacy
{
    /// <summary>
    /// Converts Word documents to RTF with the text import converters registered on the machine
    /// (registry key "Text Converters\Import": a converter library path and the extensions it
    /// reads), through TextConversionLibrary.
    /// </summary>
    public class WordToRtfConversionManager
    {
        private const string ImportConvertersKey = @"SOFTWARE\Microsoft\Shared Tools\Text Converters\Import";

        private static readonly Lazy<WordToRtfConversionManager> current = new Lazy<WordToRtfConversionManager>(() => new WordToRtfConversionManager());

        /// <summary>
        /// The one manager of the process.
        /// </summary>
        public static WordToRtfConversionManager Current => current.Value;

        private WordToRtfConversionManager()
        {
        }

        /// <summary>
        /// Writes the document as RTF to a new temporary file and returns it. Returns null when no
        /// registered converter reads the file's extension and format; throws WordToRtfException
        /// when the converter fails.
        /// </summary>
        public FileInfo Convert(FileInfo sourceFile)
        {
            Contract.RequiresNotNull(sourceFile, nameof(sourceFile));
            var extension = sourceFile.Extension.TrimStart('.');
            using (var importKey = Registry.LocalMachine.OpenSubKey(ImportConvertersKey))
            {
                if (importKey == null) return null;
                foreach (var converterName in importKey.GetSubKeyNames())
                {
                    using (var converterKey = importKey.OpenSubKey(converterName))
                    {
                        var libraryPath = converterKey?.GetValue("Path".NlsNeutral()) as string;
                        var extensions = (converterKey?.GetValue("Extensions".NlsNeutral()) as string ?? string.Empty).Split(' ');
                        if (string.IsNullOrEmpty(libraryPath) || !extensions.Contains(extension, StringComparer.OrdinalIgnoreCase)) continue;
                        using (var library = TextConversionLibrary.Open(libraryPath))
                        {
                            if (library == null || !library.IsFormatCorrect(sourceFile.FullName)) continue;
                            var target = new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rtf".NlsNeutral()));
                            Int16 result;
                            using (var targetStream = target.Create())
                            {
                                result = library.Convert(sourceFile.FullName, targetStream, null);
                            }
                            if (result != 0)
                            {
                                target.Delete();
                                throw new WordToRtfException(string.Format("Conversion of {0} to RTF failed with code {1}".NlsNeutral(), sourceFile.FullName, result));
                            }
                            target.Refresh();
                            return target;
                        }
                    }
                }
            }
            return null;
        }
    }
}
