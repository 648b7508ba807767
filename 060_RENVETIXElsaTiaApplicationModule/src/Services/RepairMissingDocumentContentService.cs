/*
 * Restores a document's missing content by finding a file whose size and hash match the content
 * identifier stored on the document's medium, then running a repair action that points the medium
 * at that file. The path comes from the parameters or, when empty, from a file or folder dialog,
 * and a path the user picks is remembered as the last used folder for linked documents. A file
 * path is checked directly, while a folder is searched depth-first, files before subfolders,
 * stopping at the first match. Filesystem errors are logged and end as NoFileFound. Every outcome
 * is returned as a RepairResult.
 */
using NLog;
using RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.FileSystemDialogs;
using RENVETIX.ElsaTia.UI.Services;
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.NoContent.Services
{
    public partial class RepairMissingDocumentContentService : ServiceBase<RepairMissingDocumentContentService.Parameters, RepairResult>
    {
        public ProjectUiSession Session { get; }
        private readonly Logger Log = LogManager.GetCurrentClassLogger();

        public RepairMissingDocumentContentService(ProjectUiSession session)
        {           
            Contract.RequiresNotNull(session, nameof(session));
            Session = session;
        }

        /// <summary>
        /// Rejects null parameters or a null Document before execution.
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Document, nameof(Document));
        }

        protected override RepairResult InternalExecute(Parameters parameters)
        {
            var alternativeFileSystemLocation = parameters.AlternativeFileSystemLocation;
            // Read up front because it both seeds the dialogs and is compared later to decide
            // whether to save the user's new choice.
            var lastUsedFolder = LastUsedFolderUtility.GetLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS);
            var userChanged = false;
            
            // Dialogs appear only when no path was given. With a given path, userChanged stays
            // false, so the last used folder is left untouched.
            if (string.IsNullOrEmpty(alternativeFileSystemLocation))
            { 
                if (parameters.AskForFile)
                {
                    //Ask the user
                    var uiService = Session.MainWindow?.UiService;
                    
                    if (uiService != null)
                    {
                        // For example, document number 12 named "Plan" suggests "D12 Plan".
                        var suggestedFileName = parameters.Document == null ? null : $"D{parameters.Document.Number} {parameters.Document.Name}";

                        alternativeFileSystemLocation = FileDialogHelper.BrowseMissingMediaFile(uiService, lastUsedFolder, suggestedFileName);
                        // Set even when the dialog is cancelled. That is harmless, because an
                        // empty result returns Canceled before userChanged is read.
                        userChanged = true;
                    }
                }
                else
                {
                    //Ask the user
                    var directorySelectionParameter = new ChooseDirectoryParameter
                    { 
                        DialogTitle = UiStrings.RepairMissingDocumentContentService__Browse_Document_Content.UiString(),
                        DefaultDirectory = lastUsedFolder,
                    };
                    alternativeFileSystemLocation = Session.MainWindow?.UiService?.AskForDirectoryName(directorySelectionParameter);
                    userChanged = true;
                }
            }

            // Reached when the user cancels, when no UI service is available, or when an empty
            // path was passed with no dialog shown.
            if (string.IsNullOrEmpty(alternativeFileSystemLocation))
            {
                return new RepairResult(RepairResult.RepairStatus.Canceled);
            }

            if (userChanged)
            {
                // A picked file stores its containing folder, and a picked folder stores itself.
                // For example, picking a.pdf inside folder Docs saves Docs.
                var newDirectory = File.Exists(alternativeFileSystemLocation) ? Path.GetDirectoryName(alternativeFileSystemLocation) : alternativeFileSystemLocation;
                // The case-insensitive comparison avoids re-saving the same folder when only the
                // letter case differs.
                if (!lastUsedFolder.Equals(newDirectory, StringComparison.InvariantCultureIgnoreCase))
                { 
                    LastUsedFolderUtility.SaveLastUsedFolderByDomain(Session.ApplicationSession, LastUsedFolderUtility.DOMAIN_LINKEDDOCUMENTS, newDirectory);
                }
            }

            var document = parameters.Document;

            // The identifier is absent when the document, its medium or the content handle is
            // null, or when the handle yields none. Without it there is no size or hash to match
            // against.
            var contentIdentifier = document?.Medium?.CurrentContentHandle?.GetContentIdentifier();
            if (!contentIdentifier.HasValue)
            {
                return new RepairResult(RepairResult.RepairStatus.MediumHasNoContentIdentifier);
            }
     
            //First try to handle input with filesystem
            try
            {
                // The path is tried as a file first. A folder path makes FileInfo.Exists false and
                // falls through to the directory attempt, and invalid paths throw, get logged, and
                // also fall through.
                var fileInfo = new FileInfo(alternativeFileSystemLocation);
                if (fileInfo.Exists)
                {
                    // An existing file decides the result on its own, even when it does not match.
                    // The directory attempt is then skipped.
                    return TryToRepairWithFile(document, contentIdentifier.Value, fileInfo);
                }
            }
            catch (Exception exc1)
            {
                Log.Warn(exc1, "Failed to use filesystem location for file");
            }

            try
            {
                var directoryInfo = new DirectoryInfo(alternativeFileSystemLocation);
                if (directoryInfo.Exists)
                {
                    return TryToRepairWithDirectory(document, contentIdentifier.Value, directoryInfo);
                }
            }
            catch (Exception exc2)
            {
                Log.Warn(exc2, "Failed to use filesystem location for directory");
            }

            return new RepairResult(RepairResult.RepairStatus.NoFileFound);
        }

        /// <summary>
        /// Compares the size first so that files of a different length are rejected without
        /// building a hash-based identifier. Only when size and hash both match is the repair
        /// action validated and run.
        /// </summary>
        private RepairResult TryToRepairWithFile(Document document, ContentIdentifier contentIdentifier, FileInfo file)
        { 
            if (file.Length != contentIdentifier.Size)
            {
                return new RepairResult(RepairResult.RepairStatus.NoFileFound);
            }
            ////We can check if this file is a possible new location for the current one.
            var updatedContentIdentifier = new ContentIdentifier(file);
            // SequenceEqual compares the two hashes element by element.
            if (!contentIdentifier.Hash.SequenceEqual(updatedContentIdentifier.Hash))
            {
                return new RepairResult(RepairResult.RepairStatus.NoFileFound);
            }

            var action = new RepairLinkedDocumentSourceAction(Session, document.Medium, file.FullName);

            var validationErrors = action.GetValidationErrors();
            // Only the first validation error is reported, and the action is not executed.
            if (validationErrors.Any()) 
            {
                return RepairResult.ForValidationError(validationErrors.First());
            }

            bool successful = false;
            // The flag set inside the work delegate decides the result that is read after
            // ExecuteWork returns, and the work outcome mirrors it.
            Session.MainWindow.UiService.ExecuteWork(false, UiStrings.Global__Repair_Linked_Document_Source.UiString(), (wu) =>
            {
                successful = action.Execute(wu);
                 
                if (!successful)
                {
                    return Model.Core.WorkUnit.WorkOutcome.Failed;
                }

                return Model.Core.WorkUnit.WorkOutcome.SuccessfullyDone;
            });

            if (!successful)
            {
                // A failed action is reported like a mismatch, so a directory search moves on to
                // further files.
                return new RepairResult(RepairResult.RepairStatus.NoFileFound);
            }

            return new RepairResult(RepairResult.RepairStatus.Done);
        }


        /// <summary>
        /// Every result other than Done, including a validation error, lets the search continue,
        /// and in that case the earlier reason is dropped for NoFileFound. Exceptions from
        /// enumerating the folders reach the catch in InternalExecute.
        /// </summary>
        private RepairResult TryToRepairWithDirectory(Document document, ContentIdentifier contentIdentifier, DirectoryInfo directory)
        { 
            foreach (var file in directory.EnumerateFiles())
            {
                var repairResult = TryToRepairWithFile(document, contentIdentifier, file);
                if (repairResult.HasBeenRepaired)
                    return repairResult;
            }

            foreach (var subDirectory in directory.EnumerateDirectories()) 
            {
                var repairResult = TryToRepairWithDirectory(document, contentIdentifier, subDirectory);
                if (repairResult.HasBeenRepaired)
                    return repairResult;
            }

            return new RepairResult(RepairResult.RepairStatus.NoFileFound);
        }

        /// <summary>
        /// Mirrors the open service: repair is offered only when the document has a medium that the
        /// open service does not report as available.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (parameters.Document.Medium == null)
            {
                return ServiceMerit.Uncapable;
            }
            
            if (OpenDocumentService.DocumentIsAvailable(Session, parameters.Document))
            {
                return ServiceMerit.Uncapable;
            }
            
            return ServiceMerit.Normal;
        }


    }
}
