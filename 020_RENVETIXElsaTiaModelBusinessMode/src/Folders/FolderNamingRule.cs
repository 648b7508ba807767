/*
 * Keeps folder names unique, case-sensitively, among the sibling folders that a supplied delegate
 * returns, and leaves the checking itself to UniqueNamingRule. WithFolderScope builds that
 * delegate from a project and a folder id: each time the delegate runs, it searches the project's
 * four root folder trees for that id and returns the found folder's direct child folders.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Folders
{
    /// <summary>
    /// Business rules to ensure Folder (name) integrity.
    /// </summary>
    public class FolderNamingRule : UniqueNamingRule
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FolderNamingRule"/> class with a function for sibling retrieval.
        /// </summary>
        public FolderNamingRule(Func<IEnumerable<Folder>> getExistingSiblingsFunction)
            : base(getExistingSiblingsFunction, isCaseSensitive: true)
        {
        }

        #endregion Constructors

        #region Factory Methods

        public static FolderNamingRule WithFolderScope(Project project, Guid folderId)
        {
            // The lambda captures project and folderId, so the lookup runs each time the delegate
            // is invoked, not when the rule is built.
            return new FolderNamingRule(() => GetChildFolders(project, folderId));
        }

        private static List<Folder> GetChildFolders(Project project, Guid folderId)
        {
            var foldersFound = new List<Folder>();
            var folder = DetermineFolderForID(project, folderId);

            // An unknown id yields an empty list, so no sibling can clash with the name.
            if (folder != null)
                foldersFound.AddRange(folder.Entries.OfType<Folder>());
            return foldersFound;
        }

        private static Folder DetermineFolderForID(Project project, Guid folderId)
        {
            // Trees are searched in the order document, tag, memo, network, and the first match
            // wins.
            var folder = DetermineFolderForID(project.DocumentFolder, folderId);
            if (folder != null)
                return folder;

            folder = DetermineFolderForID(project.TagFolder, folderId);
            if (folder != null)
                return folder;

            folder = DetermineFolderForID(project.MemoFolder, folderId);
            if (folder != null)
                return folder;

            folder = DetermineFolderForID(project.NetworkFolder, folderId);
            if (folder != null)
                return folder;

            return null;
        }

        private static Folder DetermineFolderForID(Folder folder, Guid folderId)
        {
            // This is a pre-order depth-first search. The folder passed in must not be null,
            // because its Id is read before any check.
            if (folder.Id == folderId)
                return folder;

            foreach (var sub in folder.Entries.OfType<Folder>())
            {
                var found = DetermineFolderForID(sub, folderId);

                if (found != null)
                    return found;
            }

            return null;
        }

        #endregion Factory Methods
    }
}
