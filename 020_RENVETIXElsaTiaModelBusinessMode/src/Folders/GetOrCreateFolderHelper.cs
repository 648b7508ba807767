namespace RENVETIX.ElsaTia.Model.BusinessModel.Folders;

using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

/// <summary>
/// Internal helper class for GetOrCreateFolder logic.
/// </summary>
internal static class GetOrCreateFolderHelper
{
    /// <summary>
    /// Gets an existing folder by name, or creates a new one if it doesn't exist.
    /// Performs case-insensitive, exact name matching in the specified parent folder.
    /// </summary>
    /// <param name="session">Project session</param>
    /// <param name="folderName">Folder name</param>
    /// <param name="contentType">Expected content type</param>
    /// <param name="parentFolder">Parent folder (null for root-level folder)</param>
    /// <param name="author">Author for new folder (defaults to current user)</param>
    /// <param name="owner">Owner for new folder (defaults to current user)</param>
    /// <returns>Existing or newly created folder</returns>
    internal static Folder GetOrCreateFolder(ProjectSession session, string folderName,
                                              EntityType contentType, Folder parentFolder,
                                              User author = null, User owner = null)
    {
        // When parentFolder is null, use the existing root folder, not null
        Folder effectiveParent = parentFolder ?? GetRootFolder(session.Project, contentType);

        // Try to find existing folder
        Folder existing = effectiveParent?.Entries
            .OfType<Folder>()
            .FirstOrDefault(f =>
                string.Equals(f.Name, folderName, StringComparison.OrdinalIgnoreCase));

        // Matching is ordinal and case-insensitive, so asking for "Interviews" returns an existing
        // "interviews" folder with its stored spelling, and no second folder is created. If the
        // content type has no root and no parent was given, effectiveParent is null, the lookup is
        // skipped and a folder is created with a null parent.
        if (existing != null)
            return existing; // Existing folders remain untouched (no migration)

        // Create new folder using existing CreateFolder method in Folder class
        // Note: CreateFolder signature is (project, name, contentType, author, owner, parentFolder)
        return Folder.CreateFolder(
            session.Project,
            folderName,
            contentType,
            author: author ?? session.CurrentUser,
            owner: owner ?? session.CurrentUser,
            parentFolder: effectiveParent);
    }

    /// <summary>
    /// Only Document, Memo, Network and Tag have a root folder here; every other content type maps
    /// to null.
    /// </summary>
    private static Folder GetRootFolder(Project project, EntityType contentType)
    {
        return contentType switch
        {
            EntityType.Document => project.DocumentFolder,
            EntityType.Memo => project.MemoFolder,
            EntityType.Network => project.NetworkFolder,
            EntityType.Tag => project.TagFolder,
            _ => null
        };
    }
}
