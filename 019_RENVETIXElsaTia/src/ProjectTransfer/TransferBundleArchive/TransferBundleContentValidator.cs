using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing;
using RENVETIX.ElsaTia.TransferBundle;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
    /// <summary>
    /// Gathers the bundle's media content issues once and offers ways to resolve them: accepting
    /// them, searching folders, or searching another content provider.
    /// </summary>
    public class TransferBundleContentValidator
    {
        #region Public members

        #region Public properties

        public TransferBundleProjectProcessor BundleProjectProcessor { get; }

        public TransferBundleProject TransferBundleProject => BundleProjectProcessor.TransferBundleProject;        

        public TransferBundleContentValidatonIssue[] ContentValidatonIssues { get; private set; }

        #endregion Public properties

        #region Constructor

        public TransferBundleContentValidator(TransferBundleProject transferBundleProject)
        {
            Contract.RequiresNotNull(transferBundleProject, nameof(transferBundleProject));
            BundleProjectProcessor = TransferBundleProjectProcessor.ForPreProcessing(transferBundleProject);
        }

        #endregion
        #region Methods

        public IEnumerable<TransferBundleContentValidatonIssue> GetValidationIssues()
        {
            // The issues are computed on the first request and cached. Later calls return the same
            // issue objects, so their solved and accepted flags persist.
            if (ContentValidatonIssues == null)
                ContentValidatonIssues = BundleProjectProcessor.GetMediaContentValidatonIssues().ToArray();

            return ContentValidatonIssues;
        }

        public bool IsAllContentValid()
        {
            // For an empty set of issues, both IsAllContentValid and IsAllContentAccepted return
            // true.
            return GetValidationIssues().All(issue => issue.IsSolved);
        }

        public bool IsAllContentAccepted()
        {
            return GetValidationIssues().All(issue => issue.IsAccepted);
        }

        public void AcceptLinkableDocumentsWithMissingContent()
        {
            // Only absent-content issues are accepted. Issues of other kinds keep their state.
            var transferBundleContentValidatonIssues = from issue in GetValidationIssues().OfType<TransferBundleContentContentAbsentIssue>()
                                                       where !issue.IsAccepted
                                                       select issue;

            foreach (var contentResolvingIssue in transferBundleContentValidatonIssues)
                contentResolvingIssue.Accept();
        }

        /// <summary>
        /// This method tries to scan through available content in the specified folder and the TransferBundleContentValidatonIssues 
        /// Content access is established if the digest value of the content matches a digest value of a validation issue.
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="preferContentToBeAssignedLinkedOnMigration"> If this value is true, the newly established content access is preferred to be assigned linked if this content gets migrated.</param>
        /// <param name="recursive"></param>
        /// <param name="pendingValidatonIssues"></param>
        /// <returns>A collection of all TransferBundleContentValidatonIssues that have been solved.</returns>
        public IEnumerable<TransferBundleContentValidatonIssue> FindContentInFolder(string folderPath, bool preferContentToBeAssignedLinkedOnMigration = true, bool recursive = false, List<TransferBundleContentValidatonIssue> pendingValidatonIssues = null)
        {
            // Stores solved issues and their assigned read content accessors to be returned
            var solvedIssues = new List<TransferBundleContentValidatonIssue>();

            // Retrieve the unsolved issues if they were not collected already
            if (pendingValidatonIssues == null)
                pendingValidatonIssues = new List<TransferBundleContentValidatonIssue>(GetValidationIssues().Where(vi => !vi.IsSolved));

            // If nothing to solve
            if (!pendingValidatonIssues.Any() || string.IsNullOrEmpty(folderPath))
                return solvedIssues;

            // When a shared list is passed in during recursion, solved issues are removed from it.
            // Callers therefore see the list shrink.
            var directory = new DirectoryInfo(folderPath);

            if (!directory.Exists)
                return solvedIssues;

            // CollectFiles already walks every subdirectory, so this call covers the whole tree
            // even when recursive is false.
            var files = CollectFiles(directory);

            foreach (var file in files)
            {
                ContentIdentifier fileContentIdentifier;

                try
                {
                    // Unreadable files are skipped. Only IOException is caught, and other
                    // exceptions propagate.
                    fileContentIdentifier = new ContentIdentifier(file);
                }
                catch (IOException)
                {
                    continue;
                }

                // Several issues can share one content identifier, and a single matching file
                // solves all of them at once.
                var contentAbsentIssues = pendingValidatonIssues
                    .OfType<TransferBundleContentContentAbsentIssue>()
                    .Where(vi => vi.ContentIdentifier == fileContentIdentifier)
                    .ToArray();

                if (contentAbsentIssues.Any())
                {
                    // One read accessor is shared by every issue solved from this file.
                    var replacementContentReadAccessor = FileSystemLibrary.ReadContentAccess(file);

                    // Solve every issue with the current content
                    foreach (var issue in contentAbsentIssues)
                        issue.AcceptReplacementContent(replacementContentReadAccessor, preferContentToBeAssignedLinkedOnMigration);

                    // Remove those issues, they're solved now.
                    pendingValidatonIssues.RemoveRange(contentAbsentIssues);
                    solvedIssues.AddRange(contentAbsentIssues);

                    // If all issues are solved, return
                    if (!pendingValidatonIssues.Any())
                        return solvedIssues;
                }
            }

            // With recursive set, subfolders are searched again here, even though CollectFiles has
            // already scanned them.
            if (!recursive)
                return solvedIssues;

            try
            {
                foreach (var subdirectory in directory.EnumerateDirectories())
                {
                    solvedIssues.AddRange(FindContentInFolder(subdirectory.FullName, preferContentToBeAssignedLinkedOnMigration, recursive, pendingValidatonIssues));

                    // If all issues are solved, return
                    if (!pendingValidatonIssues.Any())
                        return solvedIssues;
                }
            }
#pragma warning disable ERP022 // Unobserved or ignored exceptions
            catch (SecurityException)
            {
                // Continue search in next directory
            }
            catch (UnauthorizedAccessException)
            {
                // Continue search in next directory
            }
#pragma warning restore ERP022 // Unobserved or ignored exceptions

            return solvedIssues;
        }

        /// <summary>
        /// Collect all files below the specified directory.
        /// </summary>
        /// <param name="rootDirectoryInfo"></param>
        private IEnumerable<FileInfo> CollectFiles(DirectoryInfo rootDirectoryInfo)
        {
            // This is a breadth-first walk using a queue instead of recursion. Folders that cannot
            // be read or listed are skipped, so the result can be partial.
            var files = new List<FileInfo>();

            if (!rootDirectoryInfo.Exists)
                return files;

            var directoriesToScanForContent = new Queue<DirectoryInfo>();

            // Prepare the set of directories to scan for content. By default the 
            // directory specified by the given path should be the only directory on the scan list.
            directoriesToScanForContent.Enqueue(rootDirectoryInfo);

            while (directoriesToScanForContent.Count != 0)
            {
                // Retrieve and remove the first item from the queue.
                var currentDirectory = directoriesToScanForContent.Dequeue();

                try
                {
                    // Collect every file that is to be found in the current directory.
                    var directoryFiles = currentDirectory.GetFiles();
                    files.AddRange(directoryFiles);
                }
#pragma warning disable ERP022 // Unobserved or ignored exceptions
                catch (SecurityException)
                {
                    // Continue search in next directory
                }
                catch (UnauthorizedAccessException)
                {
                    // Continue search in next directory
                }
#pragma warning restore ERP022 // Unobserved or ignored exceptions

                // Add subdirectories to continue scanning. Note: Potential traversal issues are ignored here.
                try
                {
                    foreach (var subdirectory in currentDirectory.GetDirectories())
                        directoriesToScanForContent.Enqueue(subdirectory);
                }
#pragma warning disable ERP022 // Unobserved or ignored exceptions
                catch (DirectoryNotFoundException)
                {
                    // Continue search in next directory
                }
                catch (SecurityException)
                {
                    // Continue search in next directory
                }
                catch (UnauthorizedAccessException)
                {
                    // Continue search in next directory
                }
#pragma warning restore ERP022 // Unobserved or ignored exceptions
            }

            return files;
        }

        /// <summary>
        /// Applies the content that is available in the read content provider to those validation issues, that can be solved by it.
        /// </summary>
        /// <param name="readContentProvider"></param>
        public void FindContentOnProvider(IReadContentProvider readContentProvider)
        {
            // This returns early when nothing is unsolved, which avoids querying the provider.
            if (IsAllContentValid())
                return;

            var contentAbsentIssues = GetValidationIssues().OfType<TransferBundleContentContentAbsentIssue>().Where(vi => !vi.IsSolved).ToArray();

            // For each issue
            foreach (var contentResolvingIssue in contentAbsentIssues)
            {
                // There may by multiple read accessors for the specified identifier available in the provider. 
                // Choose the first with valid content.
                var replacementContentReadAccessor = readContentProvider.FindAllContents(contentResolvingIssue.ContentIdentifier)
                    .Where(ra => ra.ValidateContent().ContentIsValid)
                    .FirstOrDefault();

                // An issue with no valid candidate stays unsolved. Such an issue is not accepted
                // either.
                if (replacementContentReadAccessor != null)
                    contentResolvingIssue.AcceptReplacementContent(replacementContentReadAccessor);
            }
        }

        #endregion methods
        #endregion Public members
    }
}
