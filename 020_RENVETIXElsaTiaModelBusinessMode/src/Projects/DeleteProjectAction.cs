/*
 * Deletes a project by closing any open session for it, removing its entry from the local library
 * and then deleting its folder on disk. Callers either pass a ProjectInfo for a closed project or
 * the ProjectSession of an open one; the second form lets the action dispose that session itself
 * before deleting. The rule check blocks deleting a project known only by its info while some
 * session still has it open. Folder deletion retries a few times with growing pauses, since files
 * may still be locked just after the session closes.
 */
using System;
using System.IO;
using System.Threading;
using NLog;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    public class DeleteProjectAction : ProjectLibraryAction<bool>
    {
        /// <summary>
        /// Only records which project to delete; no session is disposed, so InternalCheckRules
        /// rejects the action if the project is still open.
        /// </summary>
        public DeleteProjectAction(ProjectInfo projectInfo, ApplicationSession appSession) : 
            base(appSession, new LocalLibraryNamingRule(null))
        {
            InfoOfProjectToBeDeleted = projectInfo;
        }

        /// <summary> Use this constructor if the project is already open and referenced by a ProjectSession </summary>
        public DeleteProjectAction(ProjectSession projectSession, ApplicationSession appSession) : 
            base(appSession, new LocalLibraryNamingRule(null))
        {
            // With a null session nothing is set, and InternalExecute then deletes nothing and
            // returns false.
            if (projectSession == null) return;
            ProjectSessionToBeDisposed = projectSession;
            // A session without a Project is still disposed, but with no ProjectInfo nothing is
            // deleted from the library or disk.
            if (projectSession.Project == null) return;
            InfoOfProjectToBeDeleted = appSession.LocalLibrary.GetProjectInfo(projectSession.CurrentLibrary.Uuid);
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

        private ProjectSession ProjectSessionToBeDisposed;

        private ProjectInfo InfoOfProjectToBeDeleted;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // Stays false when there is no ProjectInfo, even though the session may already have
            // been disposed.
            bool success = false;

            // close project
            ProjectSessionToBeDisposed?.Dispose();

            // delete the ProjectInfo
            if (InfoOfProjectToBeDeleted != null)
            {
                // The library entry is removed before the folder, so if folder deletion fails the
                // entry is already gone and only false is returned.
                Session.LocalLibrary.DeleteProject(InfoOfProjectToBeDeleted);
                
                // delete the directory
                success = DeleteProjectFolder(BaseDirectoryPath, Rule, InfoOfProjectToBeDeleted.LibraryUuid);
            }
            return success;
        }

        /// <summary>
        /// Entry point for deleting a project folder without running the action, using the
        /// session's base directory and a fresh naming rule.
        /// </summary>
        public static bool DeleteProjectFolder(ApplicationSession appSession, Guid projectLibraryId)
        {
            return DeleteProjectFolder(appSession.BaseDirectoryPath, new LocalLibraryNamingRule(null), projectLibraryId);
        }

        private static bool DeleteProjectFolder(string baseDirectoryPath, LibraryNamingRule localLibraryNamingRule, 
            Guid projectLibraryId)
        {
            bool success = false;

            // ensure name has been calculated
            localLibraryNamingRule.CreateName(projectLibraryId);

            int tries = 1;
            string fullPathToDelete = Path.Combine(baseDirectoryPath, localLibraryNamingRule.DirectoryName);
            // At most three attempts, with pauses of 100, 200 and 300 ms before them, so a locked
            // folder costs about 600 ms in total before giving up.
            while (tries < 4 && !success)
            {
                try
                {
                    Thread.Sleep(tries * 100);
                    Directory.Delete(fullPathToDelete, true);
                    success = true;
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    Log.Warn(e, $"Failed to delete project directory \"{fullPathToDelete}\"");
                    tries++;
                }
            }

            return success;
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            // Skipped when a session was supplied, because execution disposes that session before
            // deleting.
            if (ProjectSessionToBeDisposed == null && InfoOfProjectToBeDeleted != null && IsProjectOpen())
            {
                ValidationErrors.Add(new CannotDeleteOpenProjectError(InfoOfProjectToBeDeleted));
            }
        }

        private bool IsProjectOpen()
        {
            foreach (ProjectSession projectSession in Session.ProjectSessions)
            {
                // Any open session whose library id matches the project counts as open.
                if (projectSession.CurrentLibrary.Uuid == InfoOfProjectToBeDeleted.LibraryUuid)
                    return true;
            }
            return false;
        }

        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    }
}
