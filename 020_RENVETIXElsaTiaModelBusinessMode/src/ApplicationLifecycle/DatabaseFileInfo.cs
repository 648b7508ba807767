/*
 * Describes one database file on disk: its path, its size in bytes and the creation time encoded
 * in its name. Both derived values are computed once in the constructor. They fall back to zero
 * size or DateTime.MinValue when the file cannot be read or the name does not parse.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    class DatabaseFileInfo
    {
        public DatabaseFileInfo(string filePath)
        {
            FilePath =  filePath;
            FileSize = GetFileSize(filePath);
            Created = ExtractDateTime(filePath);
        }

        internal DateTime Created { get; private set; }

        internal string FilePath { get; private set; }

        internal double FileSize { get; private set; }

        private DateTime ExtractDateTime(string file)
        {
            // Only the part after the last underscore of the name without extension is parsed. For
            // example, lib_a_b.db yields b, and a name without underscores yields the whole name.
            var fileName = Path.GetFileNameWithoutExtension(file).Split('_').LastOrDefault();
            if (string.IsNullOrEmpty(fileName))
            {
                return DateTime.MinValue;
            }

            DateTime result = DateTime.MinValue;
            // Parsing uses the fixed en-US culture and the backup date format, so the result does
            // not depend on the user's regional settings.
            if (DateTime.TryParseExact(fileName, LibraryNamingRule.DefaultBackupDateTimeFormat, new CultureInfo("en-US"), DateTimeStyles.None, out result))
            {
                return result;
            }

            return DateTime.MinValue;
        }

        private double GetFileSize(string file)
        {
            try
            {
                var fileInfo = new FileInfo(file);

                return fileInfo.Length;
            }
            catch (Exception)
            {
                // A missing or unreadable file reports size 0 instead of throwing.
                return 0;
            }
        }
    }
}
