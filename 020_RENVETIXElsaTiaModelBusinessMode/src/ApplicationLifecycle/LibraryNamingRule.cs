/*
 * Builds and parses library file and folder names based on a GUID written as 32 hex digits.
 * Besides the plain name, there are two suffixed forms: a backup is marked with "_B_" and a work
 * copy with "_WC_", each followed by a 14-digit timestamp. The static TryParse sorts a file path
 * into a project, backup or work copy reference by its length and separator. Instances hold a Uuid
 * and Name that are kept in step, and they derive the directory, database, backup and work-copy
 * names from them.
 */
using System;
using System.Globalization;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class LibraryNamingRule : NamingRule
    {
        private static string DefaultWorkcopySeparator { get; }
        private static string DefaultBackupSeparator { get; }
        public static string DefaultBackupDateTimeFormat { get; }
        public static string DefaultDatabaseFileExtension { get; set; } = "sqlite".NlsNeutral();
        public static string DefaultMediaContentsDirectoryName { get; set; } = "Contents".NlsNeutral();

        static LibraryNamingRule()
        {
            /* here we add the leading and trailing underscores
             * when the library name has no prefix and is thus shorter than 32 characters
             * we can still differentiate the types of the libraries successfully
            */
            DefaultWorkcopySeparator = "_WC_".NlsNeutral();
            DefaultBackupSeparator = "_B_".NlsNeutral();
            DefaultBackupDateTimeFormat = "yyyyMMddHHmmss".NlsNeutral();
        }

        /// <summary>
        /// The name without its extension must begin with 32 characters that parse as a GUID in "N"
        /// format. The total length then picks the kind: 32 is a plain library, 49 is 32 + "_B_"
        /// (3) + 14 timestamp digits, and 50 is 32 + "_WC_" (4) + 14 timestamp digits. Any other
        /// length returns false.
        /// </summary>
        public static bool TryParse(string path, out LibraryReference reference)
        {
            reference = null;
            var guid = Guid.Empty;
            var filename = Path.GetFileNameWithoutExtension(path);
            if (filename.Length < 32)
            {
                return false;
            }
            if (filename.Length >= 32)
            {
                Guid.TryParseExact(filename.Substring(0, 32), "N".NlsNeutral(), out guid);
            }
            // A 32-character name counts as a plain library only when its GUID parsed to a
            // non-empty value.
            if (filename.Length == 32 && guid != Guid.Empty)
            {
                reference = new ProjectLibraryReference(path, guid);
                return true;
            }
            if (filename.Length == 49 && filename.Substring(32, 3) == DefaultBackupSeparator)
            {
                // The timestamp must match yyyyMMddHHmmss exactly under the invariant culture,
                // otherwise the backup name is rejected.
                if (DateTime.TryParseExact(filename.Substring(35), DefaultBackupDateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var backupUsed))
                {
                    reference = new ProjectLibraryBackupReference(path, guid, backupUsed);
                    return true;
                }
                return false;
            }
            if (filename.Length == 50 && filename.Substring(32, 4) == DefaultWorkcopySeparator)
            {
                if (DateTime.TryParseExact(filename.Substring(36), DefaultBackupDateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out var backupUsed))
                {
                    reference = new ProjectLibraryWorkcopyReference(path, guid, backupUsed);
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Creates a rule with the default extension and contents folder and a freshly generated
        /// GUID name.
        /// </summary>
        public LibraryNamingRule() :
        this(DefaultDatabaseFileExtension, DefaultMediaContentsDirectoryName)
        {
            CreateNewName();
        }

        /// <summary>
        /// Sets only the extension and contents folder name; no Name or Uuid is assigned here.
        /// </summary>
        public LibraryNamingRule(string extension, string contentsDirectoryName)
        {
            FileExtension = extension;
            ContentsDirectoryName = contentsDirectoryName;
        }

        public LibraryNamingRule(Guid uuid) :
        this(DefaultDatabaseFileExtension, DefaultMediaContentsDirectoryName)
        {
            CreateName(uuid);
        }

        /* accepts filenames with or without extensions
         * it is intentional that we don't accept path names
        */
        public LibraryNamingRule(string filename)
        {
            // Uses the default extension and contents folder, then takes Name and Uuid from the
            // given file name.
            FileExtension = DefaultDatabaseFileExtension;
            ContentsDirectoryName = DefaultMediaContentsDirectoryName;
            CreateUuid(filename);
        }

        public string FileExtension { get; }
        public string ContentsDirectoryName { get; }

        public void CreateNewName()
        {
            CreateName(Guid.NewGuid());
        }
        /* the Uuid will be in sync with Name
         * the advantage of having it afterwards is that we change the "visible" filename
         * it's the same guid, just displayed differently
        */
        public Guid Uuid { get; set; }

        /// <summary>
        /// Name is the GUID in "N" format, 32 hex digits with no hyphens, so Uuid and Name describe
        /// the same value.
        /// </summary>
        public void CreateName(Guid guid)
        {
            Uuid = guid;
            Name = Uuid.ToString("N".NlsNeutral());
        }

        /* accepts filenames with or without extensions
         * it is intentional that we don't accept path names
        */
        public void CreateUuid(string name)
        {
            // The extension is removed so that "<32 hex>.sqlite" and "<32 hex>" both give the same
            // Name.
            if (Path.HasExtension(name))
            {
                Name = Path.GetFileNameWithoutExtension(name);
            }
            else
            {
                Name = name;
            }
            // Uuid changes only when Name is a valid "N"-format GUID; otherwise it keeps its
            // earlier value, which is Guid.Empty on a new instance.
            if (Guid.TryParseExact(Name, "N".NlsNeutral(), out var guid))
            {
                Uuid = guid;
            }
        }

        public string DirectoryName => ConformingName;
        /// <summary>
        /// Path.ChangeExtension adds FileExtension or replaces any existing extension, for example
        /// turning "&lt;name&gt;" into "&lt;name&gt;.sqlite".
        /// </summary>
        public string DatabaseName => Path.ChangeExtension(ConformingName, FileExtension);

        /// <summary>
        /// Appends "_WC_", the current local time as 14 digits, a dot and the extension. When
        /// ConformingName is the 32-digit name, the name without its extension has 50 characters,
        /// the work-copy length that TryParse reads back.
        /// </summary>
        public string WorkCopyName()
        {
            var stringDate = DateTime.Now.ToString(DefaultBackupDateTimeFormat, CultureInfo.InvariantCulture);
            return ConformingName + DefaultWorkcopySeparator + stringDate + ".".NlsNeutral() + FileExtension;
        }

        internal string MediaContentFileName(MediaContentHandle contentHandle)
        {
            return contentHandle.Id.ToString("N".NlsNeutral());
        }

        /// <summary>
        /// Same pattern as WorkCopyName but uses "_B_", giving a 49-character name without its
        /// extension when ConformingName is the 32-digit name.
        /// </summary>
        public string BackupName()
        {
            var stringDate = DateTime.Now.ToString(DefaultBackupDateTimeFormat, CultureInfo.InvariantCulture);
            return ConformingName + DefaultBackupSeparator + stringDate + ".".NlsNeutral() + FileExtension;
        }
    }
}
