/*
 * Builds an in-memory picture of a local content library folder, reading project records and
 * content handles from its SQLite database or, when that is forced, fails or throws an SQLite
 * error, rebuilding handles by hashing the files in its Contents subfolder. Each
 * LocalLibraryHandleEntry points back to its LocalLibraryInfo, which resolves whether the handle's
 * file is present and matches the recorded size and hash. Projects that use a handle are attached
 * to the entry through RegisterReferences. LocalLibraryRecreateHelper walks a libraries base
 * folder, forces the folder rebuild for the "Local" library, and can write the gathered rows into
 * a fresh recovered database.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using Dapper;
using System.IO;
using RENVETIX.ElsaTia.Common;
using System.Data.SQLite;

namespace RENVETIX.ElsaTia.Data.Sqlite.ContentAnalysis
{
  using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;

  public class ProjectInfo
  {
    public int Id { get; set; }

    public byte[] ProjectUuid { get; set; }

    /// <summary>
    /// The Guid(byte[]) constructor needs exactly 16 bytes, so reading this with a null or wrongly
    /// sized ProjectUuid throws.
    /// </summary>
    public Guid ProjectId => new Guid(ProjectUuid);

    public byte[] LibraryUuid { get; set; }

    public Guid LibraryId => new Guid(LibraryUuid);

    public string Name { get; set; }

    public DateTime Created { get; set; }

    public DateTime Added { get; set; }

    public DateTime LastModified { get; set; }

    public DateTime LastOpened { get; set; }

    public bool PasswordProtected { get; set; }

    public bool Favorite { get; set; }

    public Guid CurrentUserId { get; set; }

    public bool Archive { get; set; }

    public DateTime ArchiveTimestamp { get; set; }

    public int NumberOfDocuments { get; set; }

    public int NumberOfQuotations { get; set; }

    public int NumberOfCodes { get; set; }

    public int NumberOfMemos { get; set; }

    public int NumberOfNetworkViews { get; set; }

    /// <summary>
    /// A LastModified of DateTime.MinValue means the row was never modified, so the creation time
    /// is used instead.
    /// </summary>
    public DateTime ModifiedOrCreated => LastModified == DateTime.MinValue ? Created : LastModified;
  }

  public class LocalContentHandle
  {
    public Guid Id { get; set; }

    /// <summary>
    /// Combined with the library's Contents folder path to locate the file; rows rebuilt from the
    /// folder store just the file name.
    /// </summary>
    public string ContentLocation { get; set; }

    public long ContentSize { get; set; }

    public string ContentHash { get; set; }

    public bool Compressed { get; set; }
  }

  public class LocalLibraryHandleEntry
  {
    public LocalLibraryInfo LocalLibraryInfo { get; }

    public LocalContentHandle DatabaseHandle { get; }

    /// <summary>
    /// Stays an empty array when no database handle is given, so RefersSameContent can compare
    /// without a null check.
    /// </summary>
    public byte[] ContentHashBytes { get; } = Array.Empty<byte>();

    public HandleContentAvailability Availability { get; private set; }

    public IReadOnlyCollection<ProjectReferencingLocalLibraryHandleEntry> References => _References;

    private List<ProjectReferencingLocalLibraryHandleEntry> _References = new List<ProjectReferencingLocalLibraryHandleEntry>();

    /// <summary>
    /// The hex hash text is converted once here with a requested length of 16 and kept for later
    /// comparisons.
    /// </summary>
    public LocalLibraryHandleEntry(LocalLibraryInfo localLibraryInfo, LocalContentHandle databaseHandle)
    {
      LocalLibraryInfo = localLibraryInfo;
      DatabaseHandle = databaseHandle;
      if (databaseHandle != null)
       ContentHashBytes = PartialMD5.HexToBytes(databaseHandle.ContentHash, 16);
    }

    /// <summary>
    /// The availability is worked out only while it is still Charging; once GetAvailability stores
    /// any other value, later calls keep that result.
    /// </summary>
    public void CheckAvailability()
    {
      if (Availability != HandleContentAvailability.Charging) return;

      Availability = LocalLibraryInfo.GetAvailability(this);
    }

    public bool IsAvailable()
    {
      CheckAvailability();
      return Availability == HandleContentAvailability.Available;
    }

    /// <summary>
    /// Two handles count as the same content only if the other one is Local and both the size and
    /// every hash byte match; a null on either side gives false.
    /// </summary>
    public bool RefersSameContent(MediaContentHandle contentHandle)
    {
      if (DatabaseHandle == null || contentHandle == null) return false;

      if (contentHandle.LocationType != MediaContentLocationType.Local) return false;

      bool result = DatabaseHandle.ContentSize == contentHandle.ContentSize
                    && ContentHashBytes.SequenceEqual(contentHandle.Hash);

      return result;
    }

    public void RegisterReference(ProjectReferencingLocalLibraryHandleEntry handleReferencingEntry)
    {
      if (handleReferencingEntry == null) return;

      RegisterReferences(new ProjectReferencingLocalLibraryHandleEntry[] { handleReferencingEntry });
    }

    /// <summary>
    /// References are appended without checking for duplicates, so registering the same entry twice
    /// lists it twice.
    /// </summary>
    public void RegisterReferences(IEnumerable<ProjectReferencingLocalLibraryHandleEntry> handleReferencingEntries)
    {
      _References.AddRange(handleReferencingEntries);
    }
  }

  /// <summary>
  /// Links one project library to a local library handle together with the project's media handle
  /// entries that point at it.
  /// </summary>
  public class ProjectReferencingLocalLibraryHandleEntry
  {
    public ProjectLibraryInfo ProjectLibraryInfo { get; }

    public LocalLibraryHandleEntry LocalLibraryHandleEntry { get; }

    public IReadOnlyCollection<MediaHandleEntry> ProjectHandleEntries { get; }

    public ProjectReferencingLocalLibraryHandleEntry(ProjectLibraryInfo projectLibraryInfo, LocalLibraryHandleEntry localLibraryHandleEntry, IReadOnlyCollection<MediaHandleEntry> handleEntries)
    {
      ProjectLibraryInfo = projectLibraryInfo;
      LocalLibraryHandleEntry = localLibraryHandleEntry;
      ProjectHandleEntries = handleEntries;
    }
  }

  public class LocalLibraryInfo
  {
    public bool OpenDatabaseFailed { get; private set; }

    public string LibraryBaseFolderPath { get; }

    public string LibraryDatabasePath { get; }

    public string LibraryContentsFolderPath { get; }

    public bool LibraryContentsFolderExists { get; }

    public int SchemaVersion { get; private set; }

    /// <summary>
    /// Databases reporting a lower schema version are not read at all; see the early return in the
    /// constructor.
    /// </summary>
    public static int MinimalSchemaVersion = 26;

    public IEnumerable<ProjectInfo> ProjectInfos => _ProjectInfos;

    private List<ProjectInfo> _ProjectInfos = new List<ProjectInfo>();

    public IReadOnlyCollection<LocalLibraryHandleEntry> LocalLibraryHandleEntries => _LocalLibraryHandleEntries;

    private List<LocalLibraryHandleEntry> _LocalLibraryHandleEntries = new List<LocalLibraryHandleEntry>();

    public bool RecreatedFromFolder { get; private set; }

    /// <summary>
    /// Property values depend on how far this gets: with no Local.sqlite file only
    /// LibraryBaseFolderPath is set and nothing else is loaded.
    /// </summary>
    public LocalLibraryInfo(DirectoryInfo localLibraryDirectory, bool forceRecreateFromFolder = false)
    {
      RecreatedFromFolder = forceRecreateFromFolder;

      string libraryBaseFolderPath = localLibraryDirectory.FullName;
      LibraryBaseFolderPath = libraryBaseFolderPath;

      string dbPath = Path.Combine(libraryBaseFolderPath, "Local.sqlite".NlsNeutral());

      // keep this because in is important for further processing
      if (!File.Exists(dbPath)) return;

      // These paths are set only after the database file is known to exist, so callers can use a
      // null LibraryDatabasePath to detect a missing database.
      LibraryDatabasePath = dbPath;
      LibraryContentsFolderPath = Path.Combine(libraryBaseFolderPath, "Contents".NlsNeutral());

      LibraryContentsFolderExists = Directory.Exists(LibraryContentsFolderPath);

      bool dbSuccess = false;

      if (!forceRecreateFromFolder)
      {
        try
        {
            using (DbConnection cnn = CustomConnectionFactory.CreateConnectionForOpen(dbPath))
          {
            if (cnn.State == System.Data.ConnectionState.Closed) cnn.Open();

            SchemaVersion = DBFactory.GetSchemaVersion(cnn);

            // This return leaves the whole constructor, so a too-old schema gives no project infos
            // and no handles, and the folder rebuild below is skipped too.
            if (SchemaVersion < MinimalSchemaVersion) return;

            string query = "SELECT Id, ProjectUuid, LibraryUuid, Name, Created, Added, LastModified, CurrentUserId, Archive, ArchiveTimestamp FROM ProjectInfos".NlsNeutral();
            // Dapper maps the selected columns onto properties by name; fields not selected here,
            // such as LastOpened, Favorite or the counts, keep their default values.
            _ProjectInfos = new List<ProjectInfo>(cnn.Query<ProjectInfo>(query));

            query = "SELECT Id, ContentLocation, ContentSize, ContentHash, Compressed FROM LocalContentHandles".NlsNeutral(); 
            var localContentHandles = cnn.Query<LocalContentHandle>(query);
            RegisterLocalDatabaseHandles(localContentHandles);
          }

          dbSuccess = true;
        }
        catch (SQLiteException)
        {
          OpenDatabaseFailed = true;
        }
      }

      // Reached with dbSuccess false either when the rebuild was forced or when an SQLite error
      // occurred.
      if (!dbSuccess) InitializeLocalDatabaseHandlesFromContentsFolder();
    }

    /// <summary>
    /// Each handle gets a new random Id, so rebuilt handles never share Ids with the rows of an
    /// earlier database.
    /// </summary>
    private void InitializeLocalDatabaseHandlesFromContentsFolder()
    {
      RecreatedFromFolder = true;

      List<LocalContentHandle> localContentHandles = new List<LocalContentHandle>();
      if (LibraryContentsFolderExists) 
      { 
        DirectoryInfo directoryInfo = new DirectoryInfo(LibraryContentsFolderPath);
        // EnumerateFiles without options lists only the top level of Contents, so files in
        // subfolders are not turned into handles.
        foreach (FileInfo fileInfo in directoryInfo.EnumerateFiles())
        {
          LocalContentHandle localDbHandle = new LocalContentHandle()
          {
            Id = Guid.NewGuid(),
            Compressed = false,
            ContentLocation = fileInfo.Name,
            ContentSize = fileInfo.Length,
            ContentHash = PartialMD5.BytesToHex(PartialMD5.ComputeHash(fileInfo))
          };

          localContentHandles.Add(localDbHandle);
        }

        RegisterLocalDatabaseHandles(localContentHandles);
      }
    }

    /// <summary>
    /// Ids are numbered from the current count, e.g. with three project infos already present the
    /// new one gets Id 4; creation and modification times stay at their defaults.
    /// </summary>
    internal void RecreateProjectInfoFrom(ProjectLibraryInfo projectLibraryInfo)
    {
      ProjectInfo projectInfo = new ProjectInfo()
      {
        Id = _ProjectInfos.Count + 1,
        ProjectUuid = projectLibraryInfo.MainInfo.ProjectId.ToByteArray(),
        LibraryUuid = projectLibraryInfo.LibraryId.ToByteArray(),
        Name = projectLibraryInfo.ProjectName
      };

      _ProjectInfos.Add(projectInfo);
    }

    /// <summary>
    /// Checks run in order: missing Contents folder, empty location, file not readable as a handle,
    /// then size and hash comparison, which gives Available or FileCIMismatch.
    /// </summary>
    internal HandleContentAvailability GetAvailability(LocalLibraryHandleEntry localLibraryHandleEntry)
    {
      if (!LibraryContentsFolderExists) return HandleContentAvailability.ContentsBaseFolderMissing;

      string contentLocation = localLibraryHandleEntry.DatabaseHandle.ContentLocation;
      if (string.IsNullOrEmpty(contentLocation)) return HandleContentAvailability.FileMissing;

      MediaContentHandle contentHandle = MediaContentHandle.FromFile(new FileInfo(Path.Combine(LibraryContentsFolderPath, contentLocation)), MediaContentLocationType.Local);

      if (contentHandle == null) return HandleContentAvailability.FileMissing;

      return localLibraryHandleEntry.RefersSameContent(contentHandle) ? HandleContentAvailability.Available : HandleContentAvailability.FileCIMismatch;
    }

    /// <summary>
    /// Replaces the whole entry list instead of appending, so each call drops handles registered
    /// earlier.
    /// </summary>
    private void RegisterLocalDatabaseHandles(IEnumerable<LocalContentHandle> localContentHandles)
    {
      _LocalLibraryHandleEntries = new List<LocalLibraryHandleEntry>(localContentHandles.Select(lch => new LocalLibraryHandleEntry(this, lch)));
    }

    /// <summary>
    /// Calling IsAvailable resolves and caches each entry's availability; every entry not Available
    /// yields one issue.
    /// </summary>
    public IEnumerable<LibraryIssue> CollectLibraryIssues()
    {
      List<LibraryIssue> issues = new List<LibraryIssue>();

      foreach (LocalLibraryHandleEntry localLibraryHandle in LocalLibraryHandleEntries)
      {
        if (!localLibraryHandle.IsAvailable())
        {
          issues.Add(new LocalContentAvailabilityIssue(localLibraryHandle));
        }
      }

      return issues;
    }

    /// <summary>
    /// Appends a blank line, then the project count and the handle count, each introduced by its
    /// label.
    /// </summary>
    public void ReportInfo(StringBuilder sb)
    {
      sb.AppendLine();

      int numberOfProjects = ProjectInfos.Count();

      sb.AppendLine(string.Format("Registered Projects: {0}".NlsNeutral(), numberOfProjects));
      sb.AppendLine();

      int totalHandles = LocalLibraryHandleEntries.Count();

      sb.AppendLine(string.Format("Local Handles: {0}".NlsNeutral(), totalHandles));
    }
  }

  /// <summary>
  /// Scans a libraries base folder whose "Local" subfolder is the local library and whose other
  /// subfolders are read as project libraries.
  /// </summary>
  public class LocalLibraryRecreateHelper
  {
    public string LibrariesBaseFolderPath { get; }

    public LocalLibraryInfo LocalLibraryInfo { get; private set; }

    private List<ProjectLibraryInfo> _ProjectLibraryInfos = new List<ProjectLibraryInfo>();

    public IReadOnlyCollection<ProjectLibraryInfo> ProjectLibraryInfos => _ProjectLibraryInfos;

    public LocalLibraryRecreateHelper(string librariesBaseFolderPath)
    {
      LibrariesBaseFolderPath = librariesBaseFolderPath;

      InitializeStructureFrom(librariesBaseFolderPath);
    }

    /// <summary>
    /// Project libraries are created after the local library so each one receives it; if there is
    /// no "Local" folder they receive null.
    /// </summary>
    private void InitializeStructureFrom(string librariesBaseFolderPath)
    {
      LocalLibraryInfo = null;
      _ProjectLibraryInfos = new List<ProjectLibraryInfo>();

      DirectoryInfo directoryInfo = new DirectoryInfo(librariesBaseFolderPath);
      if (!directoryInfo.Exists) return;

      DirectoryInfo localLibraryInfo = directoryInfo.GetDirectories("Local".NlsNeutral()).FirstOrDefault();
      if (localLibraryInfo != null)
      {
        // Forcing the folder rebuild here means the existing database is ignored and handles come
        // straight from the files.
        this.LocalLibraryInfo = new LocalLibraryInfo(localLibraryInfo, forceRecreateFromFolder: true);
      }

      foreach (DirectoryInfo subfolder in directoryInfo.EnumerateDirectories())
      {
        if (subfolder.Name.Equals("Local".NlsNeutral())) continue;

        _ProjectLibraryInfos.Add(new ProjectLibraryInfo(subfolder, this.LocalLibraryInfo));
      }
    }

    /// <summary>
    /// Returns null when there is no local library folder; otherwise it returns the path of the
    /// newly written database.
    /// </summary>
    public string CreateRecoveredLibrary()
    {
      string localLibraryBaseFolderPath = this.LocalLibraryInfo?.LibraryBaseFolderPath;
      if (string.IsNullOrEmpty(localLibraryBaseFolderPath) || !Directory.Exists(localLibraryBaseFolderPath)) return null;

      string recoveredLibraryFilePath = Path.Combine(localLibraryBaseFolderPath, "Recovered_Local.sqlite".NlsNeutral());
      // Any earlier recovered file is removed first, so the new database starts with only the
      // schema created below.
      if (File.Exists(recoveredLibraryFilePath)) File.Delete(recoveredLibraryFilePath);

      DBFactory dbFactory = new DBFactory();
      dbFactory.CreateDatabase(recoveredLibraryFilePath, new AuxiliaryLocalLibrarySchema());
      using (SQLiteConnection cnn = (SQLiteConnection)CustomConnectionFactory.CreateConnection(recoveredLibraryFilePath, failIfMissing: true))
      {
        cnn.Open();
        // Project infos and handles are inserted in one transaction, so either both sets of rows
        // are committed or neither is.
        SQLiteTransaction transaction = cnn.BeginTransaction();

        DapperExtensionsReplacement.Insert(cnn, transaction, LocalLibraryInfo.ProjectInfos);
        DapperExtensionsReplacement.Insert(cnn, transaction, LocalLibraryInfo.LocalLibraryHandleEntries.Select(he => he.DatabaseHandle));
  
        transaction.Commit();
      }

      return recoveredLibraryFilePath;
    }

    public static DirectoryInfo FindLocalLibraryFolder(string path, int maximalRemainingLevels = 2)
    {
      return FindLocalLibraryFolder(new DirectoryInfo(path), maximalRemainingLevels);
    }

    /// <summary>
    /// Depth-first search: with the default of 2 a "Local" folder is found as a child of the start
    /// folder, a child of its children or one level below that; the first match wins.
    /// </summary>
    public static DirectoryInfo FindLocalLibraryFolder(DirectoryInfo directory, int maximalRemainingLevels = 2)
    {
      if (!directory.Exists) return null;

      DirectoryInfo localFolder = directory.GetDirectories("Local".NlsNeutral()).FirstOrDefault();
      if (localFolder != null) return localFolder;
      if (maximalRemainingLevels <= 0) return null;

      foreach (DirectoryInfo subfolder in directory.GetDirectories())
      {
        localFolder = FindLocalLibraryFolder(subfolder, maximalRemainingLevels - 1);
        if (localFolder != null) return localFolder;
      }

      return null;
    }
  }
}
