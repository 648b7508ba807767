#nullable enable

namespace RENVETIX.ElsaTia.Model.BusinessModel.Folders;

using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Business action for renaming folders with validation.
/// </summary>
/// <remarks>
/// Inherits from <see cref="RenameEntityAction{T}"/> and uses
/// <see cref="FolderNamingRule"/> for naming rule implementation.
/// </remarks>
public class RenameFolderAction : RenameEntityAction<Folder>
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="RenameFolderAction"/> class.
    /// </summary>
    /// <param name="projectSession">Project session.</param>
    /// <param name="folder">The folder to rename.</param>
    public RenameFolderAction(ProjectSession projectSession, Folder folder)
        : base(projectSession, folder)
    {
        // No additional initialization needed
    }

    #endregion

    #region Abstract Methods

    /// <inheritdoc/>
    protected override EntityNamingRule CreateNamingRule()
    {
        // Provide custom siblings logic for folders
        return new FolderNamingRule(() => GetExistingSiblings());
    }

    /// <summary>
    /// Gets the existing folders in the same parent folder as the target folder.
    /// </summary>
    /// <remarks>
    /// This method excludes the target folder from the results to properly
    /// validate name uniqueness during rename operations.
    /// For root folders, we need to find siblings through the project structure.
    /// </remarks>
    private IEnumerable<Folder> GetExistingSiblings()
    {
        // Entity.Folder property navigates the structural hierarchy
        Folder? parent = Entity.Folder;

        // If parent is null, this is a root folder - query for siblings by content type
        if (parent == null)
        {
            // For root folders, get the appropriate root folder based on content type
            Folder? rootFolder = GetRootFolderForContentType();
            // A content type without a root folder has nothing to compare against, so the naming
            // rule sees no siblings and any name passes.
            if (rootFolder == null)
                return Enumerable.Empty<Folder>();
            
            // The folder being renamed is excluded by reference, so keeping its current name does
            // not count as a collision with itself.
            return rootFolder.Entries
                .OfType<Folder>()
                .Where(f => f != Entity);
        }

        // Return all folder siblings, excluding the folder being renamed
        return parent.Entries
            .OfType<Folder>()
            .Where(f => f != Entity);
    }

    /// <summary>
    /// Gets the appropriate root folder for the current folder's content type.
    /// </summary>
    private Folder? GetRootFolderForContentType()
    {
        // This mapping must stay in step with GetRootFolder in GetOrCreateFolderHelper; otherwise
        // folders created at root level would be checked against a different sibling set than the
        // one they live in.
        return Entity.ContentType switch
        {
            EntityType.Document => CurrentProject.DocumentFolder,
            EntityType.Memo => CurrentProject.MemoFolder,
            EntityType.Network => CurrentProject.NetworkFolder,
            EntityType.Tag => CurrentProject.TagFolder,
            _ => null
        };
    }

    #endregion
}
