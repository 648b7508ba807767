/*
 * Restores library folders from a zip backup. PerformWork opens the archive, reads its info entry
 * and checks the archive version, then takes one of two paths. If a "$restore.xml" entry exists,
 * RestoreUsing extracts only the listed projects and the local library contents into the existing
 * libraries folder. Otherwise every entry is extracted into a new temporary folder beside the
 * libraries folder, the current libraries folder is renamed to a backup name, and the temporary
 * folder is moved into its place. Failure and cancellation results pass through Abort, which
 * deletes any recorded temporary folder. The fields are filled in during one run, so an instance
 * serves a single restore.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI;

// ReSharper disable AssignedValueIsNeverUsed

namespace RENVETIX.ElsaTia.Backup.BackupEngine
{
  internal class RestoreOperation : BackupRestoreOperation
  {
    /// <summary>
    /// Path of the zip backup; PerformWork fails before opening anything when it is null or empty.
    /// </summary>
    private readonly string BackupFile;
    private readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Set to the archive opened in PerformWork's using block, so it only holds a usable archive
    /// while that block runs.
    /// </summary>
    private ZipArchive Archive;
    private string LibrariesBaseFolder;
    /// <summary>
    /// Full path that BackupLibrariesBaseFolder renamed the previous libraries folder to; it stays
    /// null when there was no folder to rename.
    /// </summary>
    private string LibrariesBaseBackupFolder;

    private BackupInfo BackupInfo;
    /// <summary>
    /// Set only by CreateTemporaryFolder and cleared after a successful move; CleanUp deletes this
    /// folder recursively whenever it is non-empty.
    /// </summary>
    private string TemporaryBasePath;

    /// <summary>
    /// Falls back to 0.0 until the info entry has been read, and 0.0 is below the 1.0 minimum that
    /// PerformWork accepts.
    /// </summary>
    private Version ArchiveVersion
    {
      get
      {
        if(BackupInfo != null)
        {
          return BackupInfo.ArchiveVersion;
        }

        return new Version(0, 0);
      }
    }

    public RestoreOperation(string backupFile)
    {
      BackupFile = backupFile;
    }

    #region Cleanup

    private BackupRestoreOperationResult Failed(string message)
    {
      return Abort(BackupRestoreOperationResult.Failed(message));
    }

    private BackupRestoreOperationResult Canceled()
    {
      return Abort(BackupRestoreOperationResult.Cancelled());
    }

    /// <summary>
    /// Every Failed and Canceled result comes through here, so cleanup always runs before the
    /// result is returned.
    /// </summary>
    private BackupRestoreOperationResult Abort(BackupRestoreOperationResult result)
    {
      CleanUp();

      return result;
    }

    /// <summary>
    /// Errors are logged and swallowed so that the failure or cancellation result being returned is
    /// not replaced by a cleanup exception.
    /// </summary>
    private void CleanUp()
    {
      try
      {
        if (!string.IsNullOrEmpty(TemporaryBasePath))
        {
          Directory.Delete(TemporaryBasePath, true);
        }
      }
      catch (Exception e)
      {
        Log.Warn(e, "Failed to remove temporary folder on cleanup");
      }
    }

    #endregion

    /// <summary>
    /// Restores into a caller-supplied folder and skips the lookup that the parameterless
    /// PerformWork does through BackupOperation.
    /// </summary>
    internal static BackupRestoreOperationResult RestoreLibraryBackupTo(string backupFile, string librariesBaseFolder)
    {
      RestoreOperation operation = new RestoreOperation(backupFile);

      return operation.PerformWork(librariesBaseFolder);
    }

    protected override BackupRestoreOperationResult PerformWork()
    {
      LibrariesBaseFolder = BackupOperation.GetLibrariesBaseFolder(false);
      if (string.IsNullOrEmpty(LibrariesBaseFolder))
      {
        return Failed("Failed to retrieve libraries base folder".NlsNeutral());
      }

      return PerformWork(LibrariesBaseFolder);
    }

    /// <summary>
    /// Validates inputs, then inside the archive's using block reads the info entry, checks the
    /// version, picks the selective or full restore path, and for a full restore moves the
    /// extracted result into place only after the archive is closed.
    /// </summary>
    private BackupRestoreOperationResult PerformWork(string librariesBaseFolder)
    {
      if (string.IsNullOrEmpty(BackupFile))
      {
        return Failed("The filename is not good".NlsNeutral());
      }

      LibrariesBaseFolder = librariesBaseFolder;
      if (string.IsNullOrEmpty(LibrariesBaseFolder))
      {
        return Failed("Invalid libraries base folder".NlsNeutral());
      }

      DirectoryInfo libraryDir = new DirectoryInfo(LibrariesBaseFolder);
      // CreateTemporaryFolder builds the temporary folder inside this parent, so a drive root such
      // as "C:\" is rejected here.
      if (libraryDir.Parent == null)
      {
        return Failed("Requires libraries base path to be folder".NlsNeutral());
      }

      BackupRestoreOperationResult result = null;
      // Disposing the archive on every return, including the Failed returns inside the block,
      // releases the zip file before any cleanup or folder move.
      using (ZipArchive archive = ZipFile.Open(BackupFile, ZipArchiveMode.Read))
      {
        Archive = archive;

        var entries = archive.Entries;
        BackupInfo = Backup.BackupEngine.BackupInfo.RetrieveInfo(entries);
        if (BackupInfo == null)
        {
          return Failed("Expected info entry is missing".NlsNeutral());
        }

        // Accepts archives from 1.0 up to this engine's own Version; for example, 0.9, or any
        // version above the engine's, fails here.
        if (ArchiveVersion < new Version("1.0".NlsNeutral()) || ArchiveVersion > Version)
        {
          return Failed("Version of archive not supported".NlsNeutral());
        }

        // Sets the top-level folder name that GetTargetFilePath maps from. Older archives without
        // a recorded name use "Libraries"; otherwise the inherited value stays.
        if (!string.IsNullOrEmpty(BackupInfo.LibrariesBaseFolder))
        {
          LibrariesBaseFolderNameOnArchive = BackupInfo.LibrariesBaseFolder;
        }
        else if (ArchiveVersion < FirstVersionOnA9)
        {
          LibrariesBaseFolderNameOnArchive = "Libraries";
        }

        // The match uses the entry's Name, not its full path, and ignores case, so the file
        // selects the selective restore at any depth in the archive.
        var restoreInfoEntry = entries.FirstOrDefault(ze => ze.Name.Equals("$restore.xml".NlsNeutral(), StringComparison.OrdinalIgnoreCase));
        if (restoreInfoEntry != null)
        {
          result = RestoreUsing(entries, restoreInfoEntry);

          return result.Status == BackupRestoreOperationStatus.Succeeded
            ? result
            : Abort(result);
        }

        result = CreateTemporaryFolder();
        if (result.Status != BackupRestoreOperationStatus.Succeeded)
        {
          return Abort(result);
        }

        // The counter also advances for skipped info entries. For example, with 10 entries where
        // the first is the info entry, the last call is SetProgress(10, 10).
        int currentEntryIndex = 0;
        int entryCount = entries.Count;

        foreach (var zipEntry in entries)
        {
          currentEntryIndex += 1;

          if (BackupInfo.IsInfoEntry(zipEntry))
          {
            continue;
          }

          // Checked before each extraction; Canceled then deletes the partly filled temporary
          // folder.
          if (IsCancelled)
          {
            return Canceled();
          }

          try
          {
            var filePath = GetFilePath(zipEntry);

            FileInfo file = new FileInfo(filePath);
            // Parent directories are created per file because the archive may not contain separate
            // directory entries.
            if (!file.Directory.Exists)
            {
              file.Directory.Create();
            }

            // ExtractToFile without overwrite throws if the file already exists, so a duplicate
            // entry path ends in the Failed result below.
            zipEntry.ExtractToFile(filePath);
          }
          catch (Exception e)
          {
            Log.Warn(e, $"Failed to extract zip entry: {zipEntry.Name}");
            return Failed($"Failed to extract zip entry: {zipEntry.Name}".NlsNeutral());
          }

          SetProgress(currentEntryIndex, entryCount);
        }
      }

      // Checked once more so that a cancellation during extraction stops the restore before the
      // live libraries folder is renamed.
      if (IsCancelled)
      {
        return Canceled();
      }

      result = MoveTemporaryFolder();
      if (result.Status != BackupRestoreOperationStatus.Succeeded)
      {
        return Abort(result);
      }

      return result;
    }

    #region Advanced Restore



    /// <summary>
    /// One project listed in the restore info. Its archive paths come from the id: with folder
    /// "Libraries" and id "abc", ZipBasePath is "Libraries/abc" and ZipDBEntryPath is
    /// "Libraries/abc/abc.sqlite". Name falls back to Id when empty, and Guid stays Empty when the
    /// id does not parse.
    /// </summary>
    private class RestoreProjectInfo
    {
      public readonly System.Guid Guid = Guid.Empty;
      private string _Name;

      public string Name
      {
        get => _Name ?? Id;
        private set => _Name = string.IsNullOrEmpty(value) ? null : value;
      }
      public string Id { get; }

      public string ZipBasePath { get; }
      public string ZipDBEntryPath { get; }

      public List<ZipArchiveEntry> Entries = new List<ZipArchiveEntry>();


      public RestoreProjectInfo(string name, string id, string librariesBaseFolderName)
      {
        Name = name;
        Id = id;
        Guid.TryParse(id, out Guid);

        ZipBasePath = $"{librariesBaseFolderName}/{id}".NlsNeutral();
        ZipDBEntryPath = $"{ZipBasePath}/{id}.sqlite".NlsNeutral();
      }
    }

    /// <summary>
    /// All projects are validated and their entries collected before anything is extracted, so a
    /// missing project folder or database entry fails without touching any files.
    /// </summary>
    private BackupRestoreOperationResult RestoreUsing(IReadOnlyCollection<ZipArchiveEntry> zipEntries, ZipArchiveEntry restoreInfoEntry)
    {
      var projectEntries = RetrieveRestoreProjectInfos(restoreInfoEntry);
      if (projectEntries == null || projectEntries.Any() == false)
      {
        return Failed("Invalid Restore Info".NlsNeutral());
      }

      if (Directory.Exists(LibrariesBaseFolder) == false)
      {
        return Failed("Libraries base folder is absent".NlsNeutral());
      }

      int entryCount = 0;

      if (IsCancelled)
      {
        return Canceled();
      }

      foreach (var projectEntry in projectEntries)
      {
        if (Directory.Exists(GetLibraryFilePath(projectEntry.ZipBasePath)) == false)
        {
          return Failed("Requested Project is absent".NlsNeutral());
        }

        // The prefix match collects the project's entries. Those containing "/contents/" are kept
        // as content entries, and from the rest only the exact database entry path remains.
        var projEntries = zipEntries.Where(ze => ze.FullName.StartsWith(projectEntry.ZipBasePath, StringComparison.OrdinalIgnoreCase)).ToArray();
        var dbEntries = projEntries.Where(ze => ze.FullName.ToLower().Contains("/contents/".NlsNeutral())).ToArray();
        projEntries = projEntries.Except(dbEntries).Where(ze => ze.FullName.Equals(projectEntry.ZipDBEntryPath, StringComparison.OrdinalIgnoreCase)).ToArray();

        // Exactly one database entry must remain. Zero entries, or two entries whose paths differ
        // only in case, fail the restore.
        if (projEntries.Length != 1)
        {
          return Failed("Requested Project not found".NlsNeutral());
        }

        projectEntry.Entries.AddRange(dbEntries);
        projectEntry.Entries.AddRange(projEntries);

        // entryCount is the progress total: the entries of every project plus, below, the local
        // contents entries.
        entryCount += projectEntry.Entries.Count;
      }

      if (IsCancelled)
      {
        return Canceled();
      }

      var localLibraryContentBasePathOnArchive = $"{LibrariesBaseFolderNameOnArchive}/Local/Contents".NlsNeutral();
      // Local library content is extracted first. Files already on disk are skipped, so existing
      // local content is never overwritten.
      var localLibraryContentsEntries = zipEntries.Where(ze => ze.FullName.StartsWith(localLibraryContentBasePathOnArchive, StringComparison.OrdinalIgnoreCase)).ToArray();
      entryCount += localLibraryContentsEntries.Length;

      // This index carries on into the project loop, so progress runs across both phases toward
      // the single entryCount.
      int currentEntryIndex = 0;
      foreach (var zipEntry in localLibraryContentsEntries)
      {
        currentEntryIndex += 1;

        try
        {
          var filePath = GetLibraryFilePath(zipEntry.FullName);

          FileInfo file = new FileInfo(filePath);

          if (file.Exists)
          {
            continue;
          }
          else if (!file.Directory.Exists)
          {
            file.Directory.Create();
          }

          zipEntry.ExtractToFile(filePath);
        }
        catch (Exception e)
        {
          Log.Warn(e, $"Failed to extract zip entry: {zipEntry.Name}");
          return Failed($"Failed to extract zip entry: {zipEntry.Name}".NlsNeutral());
        }

        SetProgress(currentEntryIndex, entryCount);
      }

      if (IsCancelled)
      {
        return Canceled();
      }


      foreach (var projectEntry in projectEntries)
      {
        if (IsCancelled)
        {
          return Canceled();
        }

        // The target database file; its Directory is the project folder that the next steps clean
        // and fill.
        FileInfo file = new FileInfo(GetLibraryFilePath(projectEntry.ZipDBEntryPath));

        try
        {
          //Delete old Libraries
          foreach (var fileInfo in file.Directory.GetFiles())
          {
            // Deletes files whose names contain '_' unless they contain "_b_" in any case. For
            // example, "x_1.sqlite" is removed, while an earlier "abc_B_<timestamp>.sqlite" is
            // kept.
            if (fileInfo.Name.Contains('_') && !fileInfo.Name.ToLower().Contains("_b_".NlsNeutral()))
            {
              fileInfo.Delete();
            }
          }

          //Backup Database if Exists
          if (file.Exists)
          {
            // The existing database is renamed rather than deleted. The "_B_" in its name spares
            // it from the deletion step above on later restores, and the rename frees the path so
            // the extraction below can write the archived database.
            string fileName = $"{projectEntry.Id}_B_{DateTime.Now.ToString("yyyyMMddHHmmss".NlsNeutral())}.sqlite".NlsNeutral();
            fileName = Path.Combine(file.Directory.FullName, fileName);

            file.MoveTo(fileName);
          }
        }
        catch (Exception e)
        {
          Log.Warn(e, $"Failed to prepare project folder: {projectEntry.Name}");
          return Failed($"Failed to prepare project folder: {projectEntry.Name}".NlsNeutral());
        }

        foreach (var zipEntry in projectEntry.Entries)
        {
          currentEntryIndex += 1;

          try
          {
            var filePath = GetLibraryFilePath(zipEntry.FullName);

            FileInfo fileToExtractTo = new FileInfo(filePath);

            // Existing files are skipped, not overwritten; the database itself is written because
            // its old file was renamed away above.
            if (fileToExtractTo.Exists)
            {
              continue;
            }
            else if (!fileToExtractTo.Directory.Exists)
            {
              fileToExtractTo.Directory.Create();
            }

            zipEntry.ExtractToFile(filePath);
          }
          catch (Exception e)
          {
            Log.Warn(e, $"Failed to extract zip entry: {zipEntry.Name}");
            return Failed($"Failed to extract zip entry: {zipEntry.Name}".NlsNeutral());
          }

          SetProgress(currentEntryIndex, entryCount);
        }
      }

      return BackupRestoreOperationResult.Succeeded();
    }

    private string GetFilePath(ZipArchiveEntry zipEntry)
    {
      return GetTargetFilePath(zipEntry.FullName, TemporaryBasePath);
    }

    private string GetLibraryFilePath(string archivePath)
    {
      return GetTargetFilePath(archivePath, LibrariesBaseFolder);
    }

    /// <summary>
    /// Splits the entry path on '/', replaces a first segment equal to the archive's libraries
    /// folder name with LibrariesBaseFolderName, and joins the segments under basePath. For
    /// example, "Libraries/abc/abc.sqlite" with base B becomes
    /// B\&lt;LibrariesBaseFolderName&gt;\abc\abc.sqlite.
    /// </summary>
    private string GetTargetFilePath(string archiveEntryPath, string basePath)
    {
      string[] spl =
        archiveEntryPath.Split(new[] {'/'}, StringSplitOptions.RemoveEmptyEntries);

      if (spl[0].Equals(LibrariesBaseFolderNameOnArchive))
      {
        spl[0] = LibrariesBaseFolderName;
      }


      string targetPath = spl.Aggregate(basePath, (seed, comp) => Path.Combine(seed, comp));

      string fullBasePath = Path.GetFullPath(basePath);
      // Without a trailing separator, base "C:\Lib" would also prefix-match a target such as
      // "C:\Lib2\x".
      if (!fullBasePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
      {
        fullBasePath += Path.DirectorySeparatorChar;
      }

      string fullTargetPath = Path.GetFullPath(targetPath);
      // Resolving ".." segments with GetFullPath means an entry like "../x" fails this check and
      // throws; the extraction loops catch the exception and fail the restore.
      if (!fullTargetPath.StartsWith(fullBasePath, StringComparison.OrdinalIgnoreCase))
      {
        throw new IOException($"Archive entry path leads outside of the target folder: {archiveEntryPath}");
      }

      return targetPath;
    }

    /// <summary>
    /// Uses "AtlTmpLib" beside the libraries folder. If it exists, the name becomes a format string
    /// once and tries "AtlTmpLib(2)", "AtlTmpLib(3)" and so on until a free name is found.
    /// </summary>
    private BackupRestoreOperationResult CreateTemporaryFolder()
    {
      string basePath = Path.Combine(new DirectoryInfo(LibrariesBaseFolder).Parent.FullName,
        "AtlTmpLib".NlsNeutral());

      var basedir = new DirectoryInfo(basePath);
      bool first = true;

      int i = 2;
      while (basedir.Exists)
      {
        if (first)
        {
          basePath = basePath + "({0})".NlsNeutral();
          first = false;
        }

        basedir = new DirectoryInfo(string.Format(basePath, i));
        i++;
      }

      try
      {
        basedir.Create();
      }
      catch (Exception e)
      {
        Log.Warn(e, "Failed to create temporary directory");
        return BackupRestoreOperationResult.Failed("Failed to create temporary directory".NlsNeutral());
      }

      TemporaryBasePath = basedir.FullName;

      return BackupRestoreOperationResult.Succeeded();
    }

    /// <summary>
    /// The old libraries folder is renamed first because DirectoryInfo.MoveTo requires that the
    /// destination does not exist yet.
    /// </summary>
    private BackupRestoreOperationResult MoveTemporaryFolder()
    {
      BackupRestoreOperationResult result = null;

      result = BackupLibrariesBaseFolder();
      if (result.Status != BackupRestoreOperationStatus.Succeeded)
      {
        return result;
      }

      try
      {
        DirectoryInfo tmpDir = new DirectoryInfo(TemporaryBasePath);
        tmpDir.MoveTo(LibrariesBaseFolder);
      }
      catch (Exception e)
      {
        Log.Warn(e, "Failed to move temp folder to desired path");
        return BackupRestoreOperationResult.Failed("Failed to move temp folder to desired path".NlsNeutral());
      }

      // The temporary folder now lives at LibrariesBaseFolder, so nothing remains at the old path
      // for CleanUp to remove.
      TemporaryBasePath = null;
      return BackupRestoreOperationResult.Succeeded();
    }

    /// <summary>
    /// A missing libraries folder counts as success because there is nothing to keep. Otherwise the
    /// folder is renamed to "&lt;folder&gt;_BU", or "_BU(2)", "_BU(3)" and so on if earlier backups
    /// exist.
    /// </summary>
    private BackupRestoreOperationResult BackupLibrariesBaseFolder()
    {
      DirectoryInfo dir = new DirectoryInfo(LibrariesBaseFolder);

      if (!dir.Exists)
      {
        return BackupRestoreOperationResult.Succeeded();
      }

      string buPath = LibrariesBaseFolder + "_BU".NlsNeutral();
      var basedir = new DirectoryInfo(buPath);
      bool first = true;

      int i = 2;
      while (basedir.Exists)
      {
        if (first)
        {
          buPath = buPath + "({0})".NlsNeutral();
          first = false;
        }

        basedir = new DirectoryInfo(string.Format(buPath, i));
        i++;
      }

      try
      {
        dir.MoveTo(basedir.FullName);
      }
      catch (Exception e)
      {
        Log.Warn(e, "Failed to backup (old) base directory");
        return BackupRestoreOperationResult.Failed("Failed to backup (old) base directory".NlsNeutral());
      }

      LibrariesBaseBackupFolder = basedir.FullName;

      return BackupRestoreOperationResult.Succeeded();
    }


    /// <summary>
    /// Returns null when the root element is missing or is not "RestoreInfos" (ignoring case). Only
    /// "RestoreInfo" children whose id is non-empty and 32 characters long are kept, so a file with
    /// no valid entry gives an empty array, which RestoreUsing treats as invalid.
    /// </summary>
    private IReadOnlyCollection<RestoreProjectInfo> RetrieveRestoreProjectInfos(ZipArchiveEntry restoreInfoEntry)
    {
      List<RestoreProjectInfo> infos = new List<RestoreProjectInfo>();

      using (var stream = restoreInfoEntry.Open())
      using (RENVETIXXmlReader reader = new RENVETIXXmlReader(stream, false))
      {
        SSDXElement rootElement = reader.RootElement;
        if (rootElement == null || rootElement.Name.Equals("RestoreInfos".NlsNeutral(), StringComparison.OrdinalIgnoreCase) == false)
        {
          return null;
        }

        rootElement.WithAllChildElementsDo(delegate(SSDXElement entry)
        {
          if (entry.Name.Equals("RestoreInfo".NlsNeutral(), StringComparison.OrdinalIgnoreCase))
          {
            var name = entry.GetStringAttributeNamed("name".NlsNeutral());
            var id = entry.GetStringAttributeNamed("id".NlsNeutral());

            if (string.IsNullOrEmpty(id) == false && id.Length == "4ad25a514e874661b183dbc1fec28c60".Length)
            {
              infos.Add(new RestoreProjectInfo(name, id, LibrariesBaseFolderNameOnArchive));
            }
          }
        });
      }

      return infos.ToArray();
    }

    #endregion
  }
}
