/*
 * Scans the application data library folder and models each GUID-named subfolder as a project
 * folder. Each project folder sorts its files, through LibraryNamingRule.TryParse, into plain
 * libraries, backups and work copies. The repository then answers queries across all of these
 * files. Entity and location matches are streamed lazily. FindLocations opens each library in turn
 * until every requested id has been found. The folder list is filled once by the constructor, so
 * the repository reflects the disk at construction time, and GetProjectFolder builds a new
 * repository on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Data.Sqlite;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    /// <summary>
    /// A LibraryRepository represents the projects saved in the Application Data folder
    /// </summary>
    public sealed class LibraryRepository
    {
        /// <summary>
        /// Holds the folders filled by ReadLibraries; it stays empty when the parameterless
        /// constructor is used.
        /// </summary>
        private readonly List<ProjectFolder> ProjectFolders;
        public IEnumerable<IProjectFolder> ProjectFolderCollection => ProjectFolders;

        public LibraryRepository()
        {
            ProjectFolders = new List<ProjectFolder>();
        }
        public LibraryRepository(string basePath) : this()
        {
            basePath.RequiresNotNull(nameof(basePath));
            ReadLibraries(basePath);
        }

        /// <summary>
        /// Rescans the disk under basePath and returns the first folder whose GUID equals
        /// projectLibraryId, or null when there is none.
        /// </summary>
        public static IProjectFolder GetProjectFolder(string basePath, Guid projectLibraryId)
        {
            return new LibraryRepository(basePath).ProjectFolders.FirstOrDefault(pf => pf.LibraryId.Equals(projectLibraryId));
        }

        private void ReadLibraries(string basePath)
        {
            basePath.RequiresNotNull(nameof(basePath));
            // The library base folder name is appended unless basePath already ends with it, so
            // the parent folder and the library folder itself both work as input.
            var folderName = (new LocalLibraryNamingRule()).BaseDirectory;
            if (Path.GetFileNameWithoutExtension(basePath) != folderName)
            {
                basePath = Path.Combine(basePath, folderName);
            }

            // ReSharper disable once SuggestVarOrType_Elsewhere
            IEnumerable<string> projectLibraries = Array.Empty<string>();
            // An unreadable or missing folder leaves the repository empty instead of failing
            // construction.
            try
            {
                projectLibraries = Directory.GetDirectories(basePath);
            }
            catch (UnauthorizedAccessException)
            {
                return; // No folders accessible, so no folders
            }
            catch (DirectoryNotFoundException)
            {
                return; // No folder exists ,so no folders
            }
            foreach (var fullFolderName in projectLibraries)
            {
                // Subfolders whose names are not GUIDs are skipped silently.
                if (ProjectFolder.TryParse(fullFolderName, out var folder))
                {
                    ProjectFolders.Add(folder);
                }
            }
        }

        /// <summary>
        /// Streams the matches from every folder lazily, so the disk is read only while the caller
        /// enumerates.
        /// </summary>
        public IEnumerable<GuidMatch> MatchingEntities(IEnumerable<Guid> entityIds)
        {
            foreach (var folder in ProjectFolders)
            {
                foreach (var match in folder.MatchingEntities(entityIds))
                {
                    yield return match;
                }
            }
        }
        public IEnumerable<GuidMatch> MatchingLocations(IEnumerable<Guid> locationIds)
        {
            foreach (var folder in ProjectFolders)
            {
                foreach (var match in folder.MatchingLocations(locationIds))
                {
                    yield return match;
                }
            }
        }
        /// <summary>
        /// Searches libraries in folder order and, within each folder, in the order plain, backups,
        /// work copies. A library is opened only while ids are still unresolved. The first library
        /// that returns an id wins. Example: for ids {A, B, C}, if the first library finds A and a
        /// later one finds A and B, the result keeps the first A, adds B, and notFound ends as {C}.
        /// </summary>
        public Dictionary<Guid, ProjectLibraryResolver.Location> FindLocations(IEnumerable<Guid> locationIds, out List<Guid> notFound)
        {
            var result = new Dictionary<Guid, ProjectLibraryResolver.Location>();
            // A working copy of the requested ids; each id is removed once it is found, and the
            // list left over becomes notFound.
            var notYetFound = locationIds.ToList();
            foreach (var folder in ProjectFolders)
            {
                foreach (var libraryReference in folder.AllReferences)
                {
                    IEnumerable<Guid> notPresent = new HashSet<Guid>();
                    // Once every id is found, the remaining references are still looped over but
                    // no library is opened.
                    if (notYetFound.Count > 0)
                    {
                        using (var lib = new ProjectLibraryResolver(libraryReference.LibraryPath))
                        {
                            var found = lib.FindLocations(notYetFound, out notPresent);
                            if (found.Count == 0) // neither found nor notPresent
                            {
                                continue; // try in another library
                            }
                            foreach (var placeObject in found)
                            {
                                foreach (var s in placeObject.Value)
                                {
                                    // Keeps the first location seen for an id, so later libraries
                                    // cannot override it.
                                    if (!result.ContainsKey(s.Id))
                                    {
                                        result[s.Id] = s;
                                    }
                                    if (notYetFound.Contains(s.Id))
                                    {
                                        notYetFound.Remove(s.Id);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            notFound = notYetFound;
            return result;
        }

        /// <summary>
        /// Counts library files of all three kinds across every folder, not the number of folders.
        /// </summary>
        public int LibraryCount()
        {
            return ProjectFolders.Sum(p => p.Count());
        }

        /// <summary>
        /// One GUID-named folder. Its library files are read once, right after construction, in
        /// Parse or TryParse.
        /// </summary>
        private sealed class ProjectFolder : IProjectFolder
        {
            /// <summary>
            /// Throws FormatException for a folder name that is not a GUID; TryParse returns false
            /// in the same case.
            /// </summary>
            public static ProjectFolder Parse(string directoryPath)
            {
                ProjectFolder folder = null;
                // Directory names are passed through GetFileNameWithoutExtension, so any part
                // after a dot is dropped before the GUID check.
                var uuid = new LibraryNamingRule(Path.GetFileNameWithoutExtension(directoryPath)).Uuid;
                if (uuid != default)
                {
                    folder = new ProjectFolder(directoryPath, uuid);
                    folder.ReadLibraryFiles();
                }
                else
                {
                    throw new FormatException("Invalid project library folder name format".NlsNeutral());
                }
                return folder;
            }

            public static bool TryParse(string directoryPath, out ProjectFolder projectFolder)
            {
                projectFolder = null;
                var uuid = new LibraryNamingRule(Path.GetFileNameWithoutExtension(directoryPath)).Uuid;
                if (uuid != default)
                {
                    projectFolder = new ProjectFolder(directoryPath, uuid);
                    projectFolder.ReadLibraryFiles();
                    return true;
                }
                return false;
            }

            public string Pathname { get;  }
            public IReadOnlyCollection<ProjectLibraryReference> ProjectLibraries => _ProjectLibraries;
            public IReadOnlyCollection<ProjectLibraryWorkcopyReference> Workcopies => _Workcopies;
            public IReadOnlyCollection<ProjectLibraryBackupReference> Backups => _Backups;
            public Guid LibraryId { get; }
            private readonly List<ProjectLibraryReference> _ProjectLibraries = new List<ProjectLibraryReference>();
            private readonly List<ProjectLibraryWorkcopyReference> _Workcopies = new List<ProjectLibraryWorkcopyReference>();
            private readonly List<ProjectLibraryBackupReference> _Backups = new List<ProjectLibraryBackupReference>();
            private ProjectFolder(string path, Guid libraryId)
            {
                Pathname = path;
                LibraryId = libraryId;
            }

            /// <summary>
            /// Sums all three lists, which matches the number of references yielded by
            /// AllReferences.
            /// </summary>
            public int Count()
            {
                return _ProjectLibraries.Count + _Workcopies.Count + _Backups.Count;
            }

            /// <summary>
            /// Each file is sorted by its Usage value and cast to the matching subclass; a Usage
            /// that does not match its class would throw InvalidCastException, and any other Usage
            /// value is ignored.
            /// </summary>
            private void ReadLibraryFiles()
            {
                foreach (var fileName in Directory.GetFiles(Pathname))
                {
                    if (LibraryNamingRule.TryParse(fileName, out var libraryReference))  // LibraryNamingRule does all parsing
                    {
                        switch (libraryReference.Usage)
                        {
                            case LibraryUsage.Normal:
                                _ProjectLibraries.Add((ProjectLibraryReference)libraryReference);
                                break;
                            case LibraryUsage.WorkCopy:
                                _Workcopies.Add((ProjectLibraryWorkcopyReference)libraryReference);
                                break;
                            case LibraryUsage.Backup:
                                _Backups.Add((ProjectLibraryBackupReference)libraryReference);
                                break;
                        }
                    }
                }
            }

            /// <summary>
            /// Only references with at least one matching id are yielded.
            /// </summary>
            public IEnumerable<GuidMatch> MatchingEntities(IEnumerable<Guid> entityIds)
            {
                foreach (var libraryReference in AllReferences)
                {
                    var match = libraryReference.MatchingEntities(entityIds);
                    if (match.Matching.Length > 0)
                    {
                        yield return match;
                    }
                }
            }
            public IEnumerable<GuidMatch> MatchingLocations(IEnumerable<Guid> locationIds)
            {
                foreach (var libraryReference in AllReferences)
                {
                    var match = libraryReference.MatchingLocations(locationIds);
                    if (match.Matching.Length > 0)
                    {
                        yield return match;
                    }
                }
            }

            /// <summary>
            /// Yields plain libraries first, then backups, then work copies; FindLocations relies
            /// on this order to decide which location is kept first.
            /// </summary>
            public IEnumerable<LibraryReference> AllReferences
            {
                get
                {
                    foreach (var r in _ProjectLibraries)
                    {
                        yield return r;
                    }
                    foreach (var r in _Backups)
                    {
                        yield return r;
                    }
                    foreach (var r in _Workcopies)
                    {
                        yield return r;
                    }
                }
            }
        }
        /// <summary>
        /// Public read view of a project folder, exposing its three reference lists and the two
        /// match queries.
        /// </summary>
        public interface IProjectFolder
        {
            IReadOnlyCollection<ProjectLibraryReference> ProjectLibraries { get; }
            IReadOnlyCollection<ProjectLibraryWorkcopyReference> Workcopies { get; }
            IReadOnlyCollection<ProjectLibraryBackupReference> Backups { get; }
            IEnumerable<GuidMatch> MatchingEntities(IEnumerable<Guid> entityIds);
            IEnumerable<GuidMatch> MatchingLocations(IEnumerable<Guid> locationIds);
        }
    }
}
