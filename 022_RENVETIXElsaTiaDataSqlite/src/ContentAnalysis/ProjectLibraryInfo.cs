/*
 * Describes one project library folder: its Contents subfolder, its main, work copy and backup
 * SQLite files, and a library id read from a folder or file name. The constructor sorts the
 * database files and resolves the id, then links the folder to the matching project info in the
 * local library. The class answers content availability questions for handle entries: a matching
 * local library handle comes first, then internal content, and then a check of the file on disk.
 * It also gathers library issues and report text from the main database only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
    public class ProjectLibraryInfo
    {
        public LocalLibraryInfo LocalLibraryInfo { get; }

        public ProjectInfo LocalLibraryProjectInfo { get; }

        /// <summary>
        /// A public field rather than a property, because ValidateLibraryId passes it as an out
        /// argument to Guid.TryParse. Guid.Empty means no id has been found yet.
        /// </summary>
        public Guid LibraryId = Guid.Empty;
        public string LibraryContentsFolderPath { get; }
        public bool LibraryContentsFolderExists { get; }

        /// <summary>
        /// Prefers the local library's ModifiedOrCreated value. When that is missing or MinValue,
        /// it uses the work copy file's time, then the main file's time. Backups are never
        /// considered, and the result stays MinValue if nothing applies.
        /// </summary>
        public DateTime GetLastModified()
        {
            var result = DateTime.MinValue;

            if (LocalLibraryProjectInfo != null)
                result = LocalLibraryProjectInfo.ModifiedOrCreated;

            if (result == DateTime.MinValue)
            {
                if (WorkcopyInfo != null)
                    result = WorkcopyInfo.FileLastModified;
                else if (MainInfo != null)
                    result = MainInfo.FileLastModified;
            }

            return result;
        }


        public ProjectDatabaseInfo MainInfo { get; private set; }

        public ProjectDatabaseInfo WorkcopyInfo { get; private set; }

        readonly List<ProjectDatabaseInfo> _BackupInfos = new ();
        public IEnumerable<ProjectDatabaseInfo> BackupInfos => _BackupInfos;

        public string ProjectName => (MainInfo ?? WorkcopyInfo ?? BackupInfos.FirstOrDefault())!.ProjectName;

        public ProjectLibraryInfo(DirectoryInfo projectLibraryDirectory, LocalLibraryInfo localLibraryInfo)
        {
            LocalLibraryInfo = localLibraryInfo;
            var projectLibraryFolderPath = projectLibraryDirectory.FullName;
            LibraryContentsFolderPath = Path.Combine(projectLibraryFolderPath, "Contents".NlsNeutral());
            LibraryContentsFolderExists = Directory.Exists(LibraryContentsFolderPath);

            var projectLibraryFolderName = projectLibraryDirectory.Name;
            // A folder name of at least 32 characters may begin with the id in 32-hex-digit form.
            if (projectLibraryFolderName.Length >= 32)
                ValidateLibraryId(projectLibraryFolderName);

            // A name containing "_B_" is a backup, any other name with "_" is the work copy, and a
            // name without "_" is the main database. If several files match the work copy or main
            // case, the one enumerated last is kept.
            foreach (var fileInfo in projectLibraryDirectory.EnumerateFiles("*.sqlite".NlsNeutral()))
            {
                var fileName = fileInfo.Name;
                if (fileName.Contains("_".NlsNeutral()))
                {
                    if (fileName.Contains("_B_".NlsNeutral()))
                        _BackupInfos.Add(ProjectDatabaseInfo.ForBackupFile(this, fileInfo));
                    else
                        WorkcopyInfo = ProjectDatabaseInfo.ForWorkcopyFile(this, fileInfo);
                    // Every file name is offered as a source of the id until one of them parses.
                    ValidateLibraryId(fileName);
                }
                else
                {
                    MainInfo = new ProjectDatabaseInfo(this, fileInfo);
                    ValidateLibraryId(fileName);
                }
            }

            // The local library lookup happens only once an id has been found.
            if (LibraryId != Guid.Empty)
            {
                LocalLibraryProjectInfo = localLibraryInfo.ProjectInfos.FirstOrDefault(pi => pi.LibraryId == LibraryId);
                // Project info is rebuilt from this folder only when the local library was itself
                // recreated from a folder and has no entry for this id.
                if (LocalLibraryProjectInfo == null && LocalLibraryInfo.RecreatedFromFolder)
                    LocalLibraryInfo.RecreateProjectInfoFrom(this);
            }
        }

        void ValidateLibraryId(string fileName)
        {
            // Once an id has been found it is never replaced, and names shorter than 32 characters
            // are ignored.
            if (LibraryId != Guid.Empty || fileName.Length < 32)
                return;
            // On a failed parse, TryParse sets LibraryId back to Guid.Empty, so a later name can
            // still supply the id.
            Guid.TryParse(fileName.Substring(0,32), out LibraryId);
        }

        internal HandleContentAvailability GetAvailability(MediaHandleEntry mediaHandleEntry)
        {
            // check local library
            var localLibraryHandleEntry = mediaHandleEntry.GetRelatedLocalLibraryHandle();
            // When a local library handle holds the same content, its availability is used and the
            // project's own location is not checked.
            if (localLibraryHandleEntry != null)
            {
                localLibraryHandleEntry.CheckAvailability();
                return localLibraryHandleEntry.Availability;
            }

            var locationType = mediaHandleEntry.LocationType;
            // Internal content is assumed to be present without any file access.
            if (locationType == MediaContentLocationType.Internal)
                return HandleContentAvailability.AssumingAvailable;

            FileInfo fileInfo = null;
            // An empty location, or a location type other than Private or Linked, leaves fileInfo
            // null and ends up as FileMissing.
            if (!string.IsNullOrEmpty(mediaHandleEntry.Location))
            {
                if (locationType == MediaContentLocationType.Private)
                {
                    // A Private location is a file name relative to the Contents folder. When that
                    // folder is absent the result is ContentsBaseFolderMissing, without looking
                    // for the file.
                    if (LibraryContentsFolderExists)
                        fileInfo = new FileInfo(Path.Combine(LibraryContentsFolderPath, mediaHandleEntry.Location));
                    else
                        return HandleContentAvailability.ContentsBaseFolderMissing;
                }
                else if (locationType == MediaContentLocationType.Linked)
                    fileInfo = new FileInfo(mediaHandleEntry.Location);
            }

            // FromFile returns null for a null or non-existent file, and otherwise measures its
            // size and partial hash under the same location type. This means the location type
            // test in RefersSameContent always passes here.
            var checkHandle = MediaContentHandle.FromFile(fileInfo, locationType);
            if (checkHandle == null)
                return HandleContentAvailability.FileMissing;
            // The file exists, but its size or hash differs from the stored handle.
            if (!mediaHandleEntry.RefersSameContent(checkHandle))
                return HandleContentAvailability.FileCIMismatch;

            return HandleContentAvailability.Available;
        }

        /// <summary>
        /// Visits the main database first, then the work copy, then each backup, skipping any that
        /// are missing.
        /// </summary>
        public void WithAllProjectDatabaseInfosDo(Action<ProjectDatabaseInfo> action)
        {
            if (MainInfo != null)
                action.Invoke(MainInfo);
            if (WorkcopyInfo != null)
                action.Invoke(WorkcopyInfo);
            foreach (var bdi in BackupInfos)
                action.Invoke(bdi);
        }

        public ProjectReferencingLocalLibraryHandleEntry GetLocalLibraryHandleReference(LocalLibraryHandleEntry localLibraryHandleEntry)
        {
            List<MediaHandleEntry> handleEntries = new();
            WithAllProjectDatabaseInfosDo(pdbi =>
            {
                var entries = pdbi.GetLocalLibraryHandleReferences(localLibraryHandleEntry);
                handleEntries.AddRange(entries);
            });

            // Returns null instead of an empty reference when no database uses the local library
            // handle.
            return !handleEntries.Any() ? null : 
                new ProjectReferencingLocalLibraryHandleEntry(this, localLibraryHandleEntry, handleEntries);
        }

        public IEnumerable<LibraryIssue> CollectLibraryIssues()
        {
            List<LibraryIssue> results = new();
            // With no main database, no issues are reported and an empty list is returned.
            if (MainInfo == null)
                return results;

            // Media that are fake
            var fakeMedia = MainInfo.GetFakeMedia();
            if (fakeMedia.Any())
                results.AddRange(fakeMedia.Select(fme => new ReferenceToAbsentMediumIssue(this, fme)));

            // Local Library Handles that are used for media referenced by memos or comments
            var infoEntries = MainInfo.MediaHandleEntries
                .Where(h => h.IsLocalLibraryHandle)
                .Where(he => he.References.Any(re => re.RelatedMediaEntry.IsReferencedByMemoOrComment));
            if (infoEntries.Any())
                results.AddRange(infoEntries.Select(he => new PrivateContentStoredInLocalLibrary(this, he)));

            // IsAvailable can touch the disk and hash files on its first call for each handle.
            // ToArray runs these checks once, so Any and Select do not repeat them.
            var unavailableHandleEntries = MainInfo.MediaHandleEntries.Where(mhe => !mhe.IsAvailable()).ToArray();
            if (unavailableHandleEntries.Any())
                results.AddRange(unavailableHandleEntries.Select(bhe => new ProjectContentUnavailableIssue(this, bhe)));

            foreach (var medium in MainInfo.Media)
            {
                var handleEntry = medium.HandleEntry;
                foreach (var attachment in medium.Attachments)
                    if (handleEntry != null)
                        LibrariesContentsAnalyser.HandleBelongsToSameProvider(handleEntry, attachment.HandleEntry);
            }

            return results;
        }

        public void ReportInfo(StringBuilder sb)
        {
            sb.AppendLine();
            sb.AppendLine(string.Format("Projects DB exists: {0}".NlsNeutral(), MainInfo != null));
            sb.AppendLine(string.Format("Work Copy exists: {0}".NlsNeutral(), WorkcopyInfo != null));
            sb.AppendLine(string.Format("Amount of Backups: {0}".NlsNeutral(), BackupInfos.Count()));
            sb.AppendLine();

            // The summary lines above are always written, but detailed output needs the main
            // database.
            if (MainInfo == null)
                return;
            MainInfo.ReportInfo(sb);
        }
    }
}
