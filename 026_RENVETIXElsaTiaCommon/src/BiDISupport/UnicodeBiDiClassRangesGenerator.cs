/*
 * Builds the binary range table that the BiDi lookup reads from an embedded resource whose name
 * ends with BiDiClassRangesFileName. It downloads the Unicode character database file and takes
 * the code point (field 0) and bidi class (field 4) from each semicolon-separated line. It merges
 * runs of the same class into (class, start, end) ranges and writes each range as one byte plus
 * two Int32 values. The file goes to a target directory, by default the temp directory. Nothing
 * here runs during a lookup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.BiDISupport
{
    /// <summary>
    /// Run this code once per year when new Unicode version has been released.
    /// </summary>
    internal static class UnicodeBiDiClassRangesGenerator
    {
        public static readonly string BiDiClassRangesFileName = "UnicodeBiDiClassRanges.bin";

        public static FileInfo GenerateBiDiClassRangesFile(string targetPath = null)
        {
            // .Result blocks until the download finishes. An empty body arrives as null, and the
            // method then returns null without writing anything.
            var data = DownloadUnicodeDataFile("http://www.unicode.org/Public/16.0.0/ucd/UnicodeData.txt").Result;
            if (string.IsNullOrEmpty(data)) return null;

            var bidiClassRanges = new List<(BiDiClass BiDiClass, int StartIndex, int EndIndex)>();
            var reader = new StringReader(data);
            var line = reader.ReadLine();
            while (line != null)
            {
                var lineParts = line.Split(';');
                // The next line is read before the current one is parsed, so the loop keeps moving
                // when a line has too few fields and is skipped.
                line = reader.ReadLine();

                // Split should result in 15 elements, but we don't need them all
                if (lineParts.Length >= 5)
                {
                    var codePoint = int.Parse(lineParts[0], NumberStyles.HexNumber);
                    // Code points at or above this value end the reading, so lookups for them fall
                    // back to Unspecified.
                    if (codePoint >= 983040) break; // Skip private areas

                    var bidiClass = GetBiDiClass(lineParts[4]);

                    var lastRange = bidiClassRanges.LastOrDefault();
                    // A range grows only when the class matches and the code point directly
                    // follows the last one or closes a First/Last block; any other gap starts a new range.
                    if (!bidiClassRanges.Any() || lastRange.BiDiClass != bidiClass || (lastRange.EndIndex != codePoint - 1 && !lineParts[1].EndsWith(", Last>", StringComparison.Ordinal)))
                    {
                        // Example: 65 L then 66 L give (L,65,66). 68 L then starts (L,68,68),
                        // because 67 was not adjacent. A same-class ", Last>" line at 200 after a
                        // First at 100 gives (class,100,200).
                        bidiClassRanges.Add((bidiClass, codePoint, codePoint));
                    }
                    else
                    {
                        bidiClassRanges[bidiClassRanges.Count() - 1] = (lastRange.BiDiClass, lastRange.StartIndex, codePoint);
                    }
                }
            }

            targetPath = targetPath ?? Path.GetTempPath();
            var targetFile = new FileInfo(Path.Combine(targetPath, BiDiClassRangesFileName));
            if (targetFile.Directory is null) return null;
            if (!targetFile.Directory.Exists)
            {
                targetFile.Directory.Create();
                targetFile.Refresh();
            }

            // The old file is deleted first because OpenWrite does not truncate. A shorter table
            // would otherwise leave old trailing bytes, which would be read back as extra records.
            if (targetFile.Exists)
            {
                targetFile.Delete();
                targetFile.Refresh();
            }

            using (var writeStream = targetFile.OpenWrite())
            using (var writer = new BinaryWriter(writeStream))
            {
                foreach (var (rangeClass, startIndex, endIndex) in bidiClassRanges)
                {
                    // This layout must match the reader in BiDiExtensions.
                    writer.Write((byte)rangeClass);
                    writer.Write(startIndex);
                    writer.Write(endIndex);
                }
            }

            // Refresh makes Exists and Length describe the file just written.
            targetFile.Refresh();
            return targetFile;
        }

        /// <summary>
        /// Any class name not listed maps to Unspecified.
        /// </summary>
        private static BiDiClass GetBiDiClass(string bidiClass)
        {
            return bidiClass switch
            {
                "L" => BiDiClass.L,
                "R" => BiDiClass.R,
                "AL" => BiDiClass.AL,
                "EN" => BiDiClass.EN,
                "ES" => BiDiClass.ES,
                "ET" => BiDiClass.ET,
                "AN" => BiDiClass.AN,
                "CS" => BiDiClass.CS,
                "NSM" => BiDiClass.NSM,
                "BN" => BiDiClass.BN,
                "B" => BiDiClass.B,
                "S" => BiDiClass.S,
                "WS" => BiDiClass.WS,
                "ON" => BiDiClass.ON,
                "LRE" => BiDiClass.LRE,
                "LRO" => BiDiClass.LRO,
                "RLE" => BiDiClass.RLE,
                "RLO" => BiDiClass.RLO,
                "PDF" => BiDiClass.PDF,
                "LRI" => BiDiClass.LRI,
                "RLI" => BiDiClass.RLI,
                "FSI" => BiDiClass.FSI,
                "PDI" => BiDiClass.PDI,
                _ => BiDiClass.Unspecified
            };
        }

        private static async Task<string> DownloadUnicodeDataFile(string url)
        {
            // GetStringAsync throws when the response status is not a success.
            var data = await new HttpClient().GetStringAsync(url);
            return string.IsNullOrEmpty(data) ? null : data;
        }
    }
}
