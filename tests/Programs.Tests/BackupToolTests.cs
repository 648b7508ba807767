using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using RENVETIX.ElsaTia.Backup.BackupEngine;
using RENVETIX.ElsaTia.Backup.ViewModel;
using RENVETIX.ElsaTia.Common.BackupRestore;
using Xunit;

namespace Programs.Tests
{
    /// <summary>
    /// The backup tool (056): its engine backs up the data folder and restores it; its start
    /// chooses the state by the lock that the desktop program holds while it runs.
    /// </summary>
    public class BackupToolTests : IDisposable
    {
        private readonly string Root = Path.Combine(Path.GetTempPath(), "programs-backup-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
        }

        private static BackupRestoreOperationResult Run(BackupRestoreOperation operation)
        {
            operation.Start();
            var watch = Stopwatch.StartNew();
            BackupRestoreOperationResult result;
            while ((result = operation.GetResult()) == null && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(20);
            return result;
        }

        private static string[] Files(string folder) => Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
            .Select(f => Path.GetRelativePath(folder, f)).OrderBy(f => f, StringComparer.Ordinal).ToArray();

        [Fact]
        public void BackupOfTheDataFolderRestoresIntoAnEmptyFolder()
        {
            // The data folder is the one that the desktop program uses: below the user's
            // application data folder, which points into the test's folder here.
            Directory.CreateDirectory(Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            var dataFolder = BackupOperation.GetLibrariesBaseFolder(mustExist: false);
            Assert.StartsWith(Root, dataFolder);

            var libraries = Path.Combine(dataFolder, BackupRestoreOperation.DefaultLibrariesBaseFolderName);
            Directory.CreateDirectory(Path.Combine(libraries, "Local", "Contents"));
            Directory.CreateDirectory(Path.Combine(libraries, "4ad25a514e874661b183dbc1fec28c60"));
            File.WriteAllText(Path.Combine(dataFolder, "user.config"), "<configuration />");
            File.WriteAllText(Path.Combine(libraries, "Local", "library.sqlite"), "library");
            File.WriteAllBytes(Path.Combine(libraries, "Local", "Contents", "document.pdf"), new byte[] { 1, 2, 3, 0, 255 });
            File.WriteAllText(Path.Combine(libraries, "4ad25a514e874661b183dbc1fec28c60", "4ad25a514e874661b183dbc1fec28c60.sqlite"), "project");

            var archive = Path.Combine(Root, "library.atlbak26");
            var backup = Run(new BackupOperation(archive, includeRecoveryFiles: true));
            Assert.Equal(BackupRestoreOperationStatus.Succeeded, backup.Status);

            var target = Path.Combine(Root, "restored", "data");
            Directory.CreateDirectory(target);
            var restore = RestoreOperation.RestoreLibraryBackupTo(archive, target);
            Assert.Equal(BackupRestoreOperationStatus.Succeeded, restore.Status);

            Assert.Equal(Files(dataFolder), Files(target));
            foreach (var file in Files(dataFolder))
                Assert.Equal(File.ReadAllBytes(Path.Combine(dataFolder, file)), File.ReadAllBytes(Path.Combine(target, file)));
        }

        [Fact]
        public void RestoreInfoInTheArchiveRestoresTheNamedProjectInPlace()
        {
            Directory.CreateDirectory(Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            var dataFolder = BackupOperation.GetLibrariesBaseFolder(mustExist: false);
            Assert.StartsWith(Root, dataFolder);

            const string id = "4ad25a514e874661b183dbc1fec28c60";
            var project = Path.Combine(dataFolder, BackupRestoreOperation.DefaultLibrariesBaseFolderName, id);
            var database = Path.Combine(project, id + ".sqlite");
            var document = Path.Combine(project, "contents", "document.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(document));
            File.WriteAllText(database, "backed up");
            File.WriteAllText(document, "document");

            var archive = Path.Combine(Root, "library.atlbak26");
            Assert.Equal(BackupRestoreOperationStatus.Succeeded, Run(new BackupOperation(archive, includeRecoveryFiles: true)).Status);
            // The archive names the project that is to be restored.
            using (var zip = ZipFile.Open(archive, ZipArchiveMode.Update))
            using (var writer = new StreamWriter(zip.CreateEntry("$restore.xml").Open()))
                writer.Write($"<RestoreInfos><RestoreInfo name=\"Interviews\" id=\"{id}\" /></RestoreInfos>");

            File.WriteAllText(database, "changed since");
            File.Delete(document);

            var result = RestoreOperation.RestoreLibraryBackupTo(archive, dataFolder);

            Assert.Equal(BackupRestoreOperationStatus.Succeeded, result.Status);
            Assert.Equal("backed up", File.ReadAllText(database));
            Assert.Equal("document", File.ReadAllText(document));
            // The database that the restore replaced stays beside it.
            var replaced = Assert.Single(Directory.GetFiles(project, id + "_B_*.sqlite"));
            Assert.Equal("changed since", File.ReadAllText(replaced));
        }

        [Fact]
        public void ArchiveThatIsNotABackupIsRefused()
        {
            Directory.CreateDirectory(Root);
            var archive = Path.Combine(Root, "other.zip");
            using (var zip = ZipFile.Open(archive, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("readme.txt").Open()))
                writer.Write("not a backup");

            var target = Path.Combine(Root, "data");
            var result = RestoreOperation.RestoreLibraryBackupTo(archive, target);

            Assert.Equal(BackupRestoreOperationStatus.Failed, result.Status);
            Assert.Equal("Expected info entry is missing", result.FailureDescription);
            Assert.False(Directory.Exists(target));
        }

        [Fact]
        public void WhileTheDesktopProgramHoldsTheLockTheToolWaits()
        {
            // The desktop program holds this lock for its whole session.
            using (var desktopLock = AppLock.Acquire())
            {
                Assert.NotNull(desktopLock);
                // BackupModel then takes its AtlasRunning state (whose timer needs WPF's
                // dispatcher, so it isn't built here): the lock can't be had.
                Assert.False(AtlasLock.AcquireLock());
            }

            try
            {
                var model = new BackupModel();
                Assert.IsType<ChooseAction>(model.CurrentState);
                Assert.Null(AppLock.Acquire());
            }
            finally
            {
                AtlasLock.ReleaseLock();
            }
        }
    }
}
