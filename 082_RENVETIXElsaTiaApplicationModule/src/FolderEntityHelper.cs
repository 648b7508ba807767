using System;
using System.Collections.Generic;
using System.Linq;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.ApplicationModules.Common;

public static class FolderEntityHelper
{
    public static List<T> ResolveEntities<T>(IEnumerable<Entity> entities) where T: Entity
    {
        Dictionary<Guid, T> result = new();

        // One set for all inputs, so a folder passed directly and also nested is walked once.
        HashSet<Guid> visitedFolders = new();

        foreach (var e in entities)
        {
            if (e is Folder f)
                CollectFromFolder(f, result, visitedFolders);

            else if (e is T t)
                result.TryAdd(t.Id, t);
        }

        // The returned list holds unique Ids; an empty input gives an empty list.
        return result.Values.ToList();
    }

    public static List<T> CollectEntities<T>(Folder folder)  where T: Entity
    {
        Dictionary<Guid, T> result = new();

        HashSet<Guid> visitedFolders = new();

        CollectFromFolder(folder, result, visitedFolders);

        return result.Values.ToList();
    }

    /// <summary>
    /// Collects entities of type T from multiple folders and their nested subfolders.
    /// Results are deduplicated by entity Id.
    /// </summary>
    /// <typeparam name="T">The entity type to collect (must inherit from Entity)</typeparam>
    /// <param name="folders">The folders to collect entities from</param>
    /// <returns>List of unique entities found in all folders and subfolders</returns>
    public static List<T> CollectEntities<T>(IEnumerable<Folder> folders) where T: Entity
    {
        Dictionary<Guid, T> result = new();

        HashSet<Guid> visitedFolders = new();

        foreach (var folder in folders)
            CollectFromFolder(folder, result, visitedFolders);

        return result.Values.ToList();
    }

    /// <summary>
    /// Checks if a folder or any of its nested subfolders contains any of the specified entities.
    /// </summary>
    /// <typeparam name="T">The type of entities to search for (must inherit from Entity)</typeparam>
    /// <param name="folder">The folder to search in</param>
    /// <param name="entities">The collection of entities to search for</param>
    /// <returns>True if the folder or any subfolder contains at least one of the specified entities; otherwise, false</returns>
    public static bool ContainsEntity<T>(Folder folder, HashSet<T> entities) where T : Entity
        => ContainsEntity(folder, entities, new());

    /// <summary>
    /// Checks if a folder or any of its nested subfolders contains any of the specified entities.
    /// </summary>
    /// <typeparam name="T">The type of entities to search for (must inherit from Entity)</typeparam>
    /// <param name="folder">The folder to search in</param>
    /// <param name="entities">The collection of entities to search for</param>
    /// <param name="visitedFolders">Set of already visited folder IDs to prevent circular references</param>
    /// <returns>True if the folder or any subfolder contains at least one of the specified entities; otherwise, false</returns>
    private static bool ContainsEntity<T>(Folder folder, HashSet<T> entities, HashSet<Guid> visitedFolders) where T : Entity
    {
        // Add returns false when this folder Id was already seen, so a folder reachable twice, or
        // a folder that contains itself further down, is searched once and the recursion ends.
        // Such a repeat visit reports false, which is correct because the first visit already
        // covers its entries.
        if (!visitedFolders.Add(folder.Id))
            return false;

        foreach (var entity in folder.Entries)
        {
            // Membership uses the set's own comparer, so what counts as a match depends on how T
            // defines equality.
            if (entity is T te && entities.Contains(te))
                return true;

            if (entity is Folder f && ContainsEntity(f, entities, visitedFolders))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Helper method: Recursively collects entities, keyed by their unique ids.
    /// </summary>
    private static void CollectFromFolder<T>(Folder folder, Dictionary<Guid, T> result, HashSet<Guid> visitedFolders) where T:Entity
    {
        // The visited set is shared across every root and branch of one call, so a folder nested
        // under two parents is walked once and a cycle of folders terminates.
        if (!visitedFolders.Add(folder.Id))
            return;

        foreach (var entity in folder.Entries)
        {
            // The folder check comes before the T check, so if T is Folder, folders are walked
            // into and never added themselves.
            if (entity is Folder f)
                CollectFromFolder(f, result, visitedFolders);

            else if (entity is T t)
                result.TryAdd(t.Id, t);
        }
    }
}
