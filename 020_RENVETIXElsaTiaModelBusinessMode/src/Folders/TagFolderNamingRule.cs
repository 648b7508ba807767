namespace RENVETIX.ElsaTia.Model.BusinessModel.Folders;

using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

/// <summary>
/// Naming rule for tags that validates tag name uniqueness within a specific folder scope.
/// </summary>
/// <remarks>
/// <para>
/// This rule is used when creating or renaming tags that are organized within user-created folders.
/// It validates that a tag name does not already exist in the target folder (scoped validation).
/// </para>
/// <para>
/// Key characteristics:
/// <list type="bullet">
/// <item><description>Validates name uniqueness only within the specified folder, not project-wide</description></item>
/// <item><description>Supports excluding the currently edited tag during rename operations</description></item>
/// </list>
/// </para>
/// </remarks>
public class TagFolderNamingRule : UniqueNamingRule
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TagFolderNamingRule"/> class
    /// with a function for getting collision candidates.
    /// </summary>
    /// <param name="getExistingTagsFunction">
    /// <para>
    /// A function that returns the tags to check for name collisions.
    /// </para>
    /// </param>
    private TagFolderNamingRule(Func<IEnumerable<Tag>> getExistingTagsFunction) 
        : base(getExistingTagsFunction, false)
    {
    }

    /// <summary>
    /// Creates a new instance of <see cref="TagFolderNamingRule"/> for folder-scoped validation.
    /// </summary>
    /// <param name="project">
    /// <para>
    /// Required. The current project used to look up the folder.
    /// </para>
    /// </param>
    /// <param name="folderId">
    /// <para>
    /// The ID of the target folder where tags will be organized.
    /// </para>
    /// </param>
    /// <param name="excludeTag">
    /// <para>
    /// Optional. The tag being renamed, which will be excluded from collision detection.
    /// </para>
    /// <para>
    /// When renaming a tag, the tag being renamed is itself in the folder's entries.
    /// Without exclusion, the rule would detect a collision with itself,
    /// preventing any rename operation (even renaming to the same name).
    /// </para>
    /// <para>
    /// Pass this parameter when renaming existing tags. For new tag creation or
    /// move operations, pass <see langword="null"/> (the default).
    /// </para>
    /// </param>
    /// <returns>
    /// A configured <see cref="TagFolderNamingRule"/> instance.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <para>
    /// Thrown when <paramref name="project"/> is <see langword="null"/>.
    /// </para>
    /// </exception>
    /// <remarks>
    /// <para>
    /// This is the recommended factory method when you have access to the project
    /// and need to look up the folder by its ID.
    /// </para>
    /// </remarks>
    public static TagFolderNamingRule WithFolderScope(
        Project project,
        Guid folderId,
        Tag excludeTag = null)
    {
        // Only the project is checked at creation time; the folder is looked up inside the lambda
        // on every evaluation, so a folder added or removed after the rule is built is still taken
        // into account.
        if (project == null)
            throw new ArgumentNullException(nameof(project));

        // An unknown folderId does not throw; the rule then sees an empty collision set and
        // accepts every name.
        return new TagFolderNamingRule(() => GetTagsInFolder(project, folderId, excludeTag));
    }

    /// <summary>
    /// Creates a new instance of <see cref="TagFolderNamingRule"/> using a folder instance directly.
    /// </summary>
    /// <param name="folder">
    /// <para>
    /// Required. The target folder instance where tags will be organized.
    /// </para>
    /// </param>
    /// <param name="excludeTag">
    /// <para>
    /// Optional. The tag being renamed, which will be excluded from collision detection.
    /// </para>
    /// </param>
    /// <returns>
    /// A configured <see cref="TagFolderNamingRule"/> instance.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <para>
    /// Thrown when <paramref name="folder"/> is <see langword="null"/>.
    /// </para>
    /// </exception>
    /// <exception cref="ArgumentException">
    /// <para>
    /// Thrown when <paramref name="folder"/> is not a Tag folder (ContentType must be EntityType.Tag).
    /// </para>
    /// </exception>
    public static TagFolderNamingRule WithFolderScope(
        Folder folder,
        Tag excludeTag = null)
    {
        // Unlike the project overload, this one checks the folder eagerly, because the lambda
        // captures it directly and a null folder would fail only later, during validation.
        if (folder == null)
            throw new ArgumentNullException(nameof(folder));

        // Only tag folders are accepted, because collision candidates are taken from the folder's
        // Tag entries; any other folder would always give an empty set.
        if (folder.ContentType != EntityType.Tag)
            throw new ArgumentException("Folder must have ContentType == Tag", nameof(folder));

        return new TagFolderNamingRule(() => GetTagsInFolder(folder, excludeTag));
    }

    #region Private Helper Methods

    /// <summary>
    /// Gets all tags in the specified folder, optionally excluding a specific tag.
    /// </summary>
    /// <param name="project">The current project.</param>
    /// <param name="folderId">The folder ID to query.</param>
    /// <param name="excludeTag">The tag to exclude from the results.</param>
    /// <returns>An enumerable of tags in the folder.</returns>
    private static IEnumerable<Tag> GetTagsInFolder(Project project, Guid folderId, Tag excludeTag)
    {
        // Look up the folder by searching the tag folder hierarchy
        Folder folder = GetFolderForId(project, folderId);
        // A folder that is missing, or not yet loaded, is treated as empty rather than as an
        // error.
        if (folder == null)
            return Enumerable.Empty<Tag>();

        // Only direct Tag entries of the folder are checked, not tags in its subfolders, so the
        // same name may appear again one level deeper.
        return GetTagsInFolder(folder, excludeTag);
    }

    /// <summary>
    /// Gets a folder by its ID from the project's tag folder structure.
    /// </summary>
    /// <param name="project">The current project.</param>
    /// <param name="id">The folder ID to find.</param>
    /// <returns>The folder if found; otherwise, <see langword="null"/>.</returns>
    private static Folder GetFolderForId(Project project, Guid id)
    {
        // A project with no TagFolder gives null, and so does an id outside the tag hierarchy;
        // folders of other content types are never searched.
        if (project == null)
            return null;

        // Check if folders are properly loaded
        if (project.TagFolder == null)
            return null;

        // Check if this is the root tag folder
        if (project.TagFolder.Id == id)
            return project.TagFolder;

        // Search in child folders
        return GetFolderForId(project.TagFolder, id);
    }

    /// <summary>
    /// Recursively searches for a folder by ID within a parent folder's hierarchy.
    /// </summary>
    /// <param name="parentFolder">The parent folder to search within.</param>
    /// <param name="id">The folder ID to find.</param>
    /// <returns>The folder if found; otherwise, <see langword="null"/>.</returns>
    private static Folder GetFolderForId(Folder parentFolder, Guid id)
    {
        // A null parent ends the recursion without a result, so callers need not check it first.
        if (parentFolder == null)
            return null;

        foreach (Entity entry in parentFolder.Entries)
        {
            // An entry that matches the id but is not a Folder, such as a tag, is skipped and the
            // search goes on.
            if (entry.Id == id && entry is Folder folder)
                return folder;

            // Recursively search subfolders
            if (entry is Folder childFolder)
            {
                // The search is depth-first and returns the first match, so subfolders of earlier
                // entries are searched before later siblings.
                Folder found = GetFolderForId(childFolder, id);
                if (found != null)
                    return found;
            }
        }

        // Null is returned only after every entry and nested subfolder has been visited.
        return null;
    }

    /// <summary>
    /// Gets all tags in the specified folder, optionally excluding a specific tag.
    /// </summary>
    /// <param name="folder">The folder to query.</param>
    /// <param name="excludeTag">The tag to exclude from the results.</param>
    /// <returns>An enumerable of tags in the folder.</returns>
    private static IEnumerable<Tag> GetTagsInFolder(Folder folder, Tag excludeTag)
    {
        // Get all tags in the folder
        IEnumerable<Tag> tags = folder.Entries.OfType<Tag>();

        // Exclude the specified tag if provided
        if (excludeTag != null)
            tags = tags.Where(t => t != excludeTag);

        // The query is lazy and is evaluated again on each enumeration, so it reflects the
        // folder's entries at the moment validation runs.
        return tags;
    }

    #endregion
}
