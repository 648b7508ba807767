/*
 * Reads and writes the "$info.txt" archive entry, which holds a backup's format version and the
 * base folder it was made from. RetrieveInfo scans the zip entries once. It parses the first info
 * entry through ProcessInfo and takes the first path segment of entries whose names start with
 * "Libraries", and it stops once it has both. WriteTo writes two key=value lines into a memory
 * buffer and then copies them into a given entry or into a new one in an archive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using RENVETIX.ElsaTia.Common;
using System.Linq;

namespace RENVETIX.ElsaTia.Backup.BackupEngine
{
    public class BackupInfo
    {
        public Version ArchiveVersion { get; }

        public string OriginalBaseFolder { get; }

        public string LibrariesBaseFolder { get; private set; }

        public BackupInfo(Version archiveVersion, String originalBaseFolder)
        {
            ArchiveVersion = archiveVersion;
            OriginalBaseFolder = originalBaseFolder;
        }

        public static BackupInfo RetrieveInfo(IReadOnlyCollection<ZipArchiveEntry> zipEntries)
        {
            BackupInfo result = null;
            String librariesBaseFolder = null;

            foreach(var entry in zipEntries)
            {
                // Only the first info entry is parsed. A later one falls through to the Libraries
                // test.
                if(result == null && IsInfoEntry(entry))
                    result = ProcessInfo(entry);
                else if(entry.FullName.StartsWith("Libraries"))
                {
                    // For an entry named "Libraries/Local/a.lib", the split gives "Libraries",
                    // "Local", "a.lib", and the first segment is kept.
                    var folders = entry.FullName.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

                    if(folders.Any())
                        librariesBaseFolder = folders.First();
                }

                // The scan ends early only when both values are known. Otherwise every entry is
                // visited.
                if(result != null && librariesBaseFolder != null)
                    break;
            }

            // A missing info entry, or one without a parsable version, gives null.
            // LibrariesBaseFolder stays null if no Libraries entry was seen.
            if(result != null)
                result.LibrariesBaseFolder = librariesBaseFolder;

            return result;
        }

        public static bool IsInfoEntry(ZipArchiveEntry entry)
        {
            return entry.FullName.Equals("$info.txt".NlsNeutral(), StringComparison.OrdinalIgnoreCase);
        }

        static BackupInfo ProcessInfo(ZipArchiveEntry infoEntry)
        {
            Version version = null;
            string libraries = null;

            using(var stream = infoEntry.Open())
            using(var reader = new StreamReader(stream, true))
            {
                string line = reader.ReadLine();

                // Reading ends at the end of the stream or at the first empty line, so any keys
                // after a blank line are ignored.
                while(line?.Length > 0)
                {
                    int equalPos = line.IndexOf('=');

                    // A line needs a key before '=' and at least one character after it. For
                    // example, "version = 3.0" gives key "version" and value "3.0".
                    if(equalPos > 0 && line.Length > equalPos + 1)
                    {
                        var key = line.Substring(0, equalPos).Trim();
                        var value = line.Substring(equalPos + 1).TrimStart();

                        if(key.Equals("version".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                            Version.TryParse(value, out version);

                        if(key.Equals("librariesBaseFolder".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
                            libraries = value;
                    }

                    line = reader.ReadLine();
                }
            }

            // Without a parsable version, the info is treated as absent, even if a folder was
            // read.
            if(version == null)
                return null;

            return new BackupInfo(version, libraries);
        }

        /// <summary>
        /// Keeps the original base folder but stamps the engine's current version.
        /// </summary>
        public BackupInfo ForCurrentVersion()
        {
            return new BackupInfo(BackupRestoreOperation.Version, OriginalBaseFolder);
        }

        public void WriteTo(ZipArchiveEntry infoEntry)
        {
            var memoryStream = new MemoryStream();
            var writer = new StreamWriter(memoryStream, System.Text.Encoding.UTF8);

            // The version written is the engine's current one in two parts, for example "3.0", not
            // ArchiveVersion.
            writer.WriteLine(string.Format("version={0}".NlsNeutral(), BackupRestoreOperation.Version.ToString(2)));
            writer.WriteLine(string.Format("librariesBaseFolder={0}".NlsNeutral(), OriginalBaseFolder));
            writer.Flush();

            using(var stream = infoEntry.Open())
            {
                // Rewinds the buffer so the copy starts at the first byte written.
                writer.BaseStream.Position = 0;
                writer.BaseStream.CopyTo(stream);
            }
        }

        public void WriteTo(ZipArchive archive)
        {
            // Uses the same name that IsInfoEntry matches, so RetrieveInfo can find this entry
            // again.
            var infoEntry = archive.CreateEntry("$info.txt".NlsNeutral());

            WriteTo(infoEntry);
        }
    }
}
