using NLog;

using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Entities;

/// <summary>
/// Resolves entities that have to keep a canonical id: folders, codes and code groups.
///
/// Each resolving method looks for the entity under its canonical id first. When it is not there, a deleted
/// entity of the same kind that still holds the id is brought back. Folders and codes may otherwise adopt an
/// existing entity of the same name. Only then is a new entity created, keeping the canonical id unless it is
/// held by an entity that cannot be reused.
/// </summary>
internal static class FixedIdEntityHelper
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Resolves the folder with the given canonical id, creating it under <paramref name="parent"/> with that
    /// id when the project has none.
    /// </summary>
    internal static Folder GetOrCreateFolder(ProjectSession session, Guid canonicalId, string name,
                                             EntityType contentType, Folder parent, User currentUser)
    {
      // Without a parent there is nowhere to put a restored or new folder, so nothing is resolved
      // and null is returned.
      if (parent == null)
      {
        Log.Error("Fixed id entity: the folder with the canonical id {0} has no parent folder to live in.",
                  canonicalId);
        return null;
      }

      // The search is limited to the root folder matching the content type, so a folder of another
      // content type holding the id is not found here.
      var root = RootFolderFor(session.Project, contentType);
      if (root == null)
      {
        Log.Error("Fixed id entity: the project has no root folder for {0}, so the folder with the canonical id {1} cannot be resolved.",
                  contentType, canonicalId);
        return null;
      }

      // A folder already in the tree under the canonical id wins over every other way of resolving
      // it.
      var folder = FindFolderInSubtree(root, canonicalId);
      if (folder != null)
        return folder;

      // A deleted entity can still hold the id in the repository cache even though it is no longer
      // in any folder tree.
      var occupant = FindEntityHoldingId(session, canonicalId);

      // a deleted folder of the same content type that still holds the id is put back
      if (occupant is Folder deleted && deleted.Folder == null && deleted.ContentType == contentType)
      {
        Log.Warn("Fixed id entity: the folder with the canonical id {0} was deleted. It is put back into '{1}' rather than created a second time.",
                 canonicalId, parent.Name);
        deleted.Folder = parent;
        return deleted;
      }

      // Only direct children of the parent are matched by name, case-insensitively, and only with
      // the same content type; on a tie the first entry wins.
      var byName = parent.Entries.OfType<Folder>()
                         .FirstOrDefault(folder => String.Equals(folder.Name, name,
                                                                 StringComparison.OrdinalIgnoreCase) &&
                                           folder.ContentType == contentType);
      if (byName != null)
      {
        Log.Warn("Fixed id entity: adopting the existing folder '{0}' with id {1} rather than creating a second folder with the canonical id {2}.",
                 byName.Name, byName.Id, canonicalId);
        return byName;
      }

      // When the id is held by something that cannot be reused, the new folder gets a fresh id, so
      // later lookups by the canonical id will not find it.
      var created =
        new Folder(InstantiationReason.Create,
                   IdForNewEntity(canonicalId, occupant), name, currentUser, currentUser) { ContentType = contentType };
      created.Folder = parent;
      session.Project.AddFolder(created);
      return created;
    }

    private static Folder RootFolderFor(Project project, EntityType contentType)
    {
      switch (contentType)
      {
        case EntityType.Document: return project.DocumentFolder;
        case EntityType.Memo: return project.MemoFolder;
        case EntityType.NetworkView: return project.NetworkFolder;
        case EntityType.Tag: return project.TagFolder;
        default: return null;
      }
    }

    /// <summary>
    /// Depth-first walk below the root; the root itself is never matched. The visited set stops a
    /// folder reachable twice, or a cycle, from being walked again.
    /// </summary>
    private static Folder FindFolderInSubtree(Folder root, Guid folderId)
    {
      var remaining = new Stack<Folder>();
      var visited = new HashSet<Guid>();

      remaining.Push(root);

      while (remaining.Count > 0)
      {
        var folder = remaining.Pop();
        if (!visited.Add(folder.Id))
          continue;

        foreach (var entry in folder.Entries.OfType<Folder>())
        {
          if (entry.Id == folderId)
            return entry;
          remaining.Push(entry);
        }
      }

      return null;
    }

    /// <summary>
    /// Resolves the code with the given canonical id, creating one in <paramref name="folder"/> with that id
    /// when the project has none.
    /// </summary>
    internal static Tag GetOrCreateCode(ProjectSession session, Guid canonicalId, string name,
                                        EffectiveType effectiveType, Folder folder, User currentUser)
    {
      if (folder == null)
      {
        Log.Error("Fixed id entity: the code with the canonical id {0} has no folder to live in.", canonicalId);
        return null;
      }

      var project = session.Project;

      // A code already under the canonical id is used only when it is a normal code of the
      // requested effective type; otherwise null is returned with no fallback.
      var byId = project.Tags.FirstOrDefault(tag => tag.Id == canonicalId);
      if (byId != null)
      {
        if (IsUsableCode(byId, effectiveType))
          return byId;

        Log.Error("Fixed id entity: the code with the canonical id {0} is a {1} {2} and cannot be used as a {3}.",
                  canonicalId, byId.TagType, byId.EffectiveType, effectiveType);
        return null;
      }

      var occupant = FindEntityHoldingId(session, canonicalId);

      // a deleted normal code that still holds the id is put back
      if (occupant is Tag deleted && deleted.Project == null && deleted.TagType == TagType.Normal &&
          !deleted.IsSmart)
      {
        Log.Warn("Fixed id entity: the code with the canonical id {0} was deleted. It is put back into '{1}' rather than created a second time.",
                 canonicalId, folder.Name);
        return BringBackCode(project, deleted, effectiveType, folder, currentUser);
      }

      // The name match is case-insensitive and limited to the target folder; a match of the wrong
      // kind stops the resolution instead of creating a duplicate.
      var byName = project.Tags.FirstOrDefault(tag => tag.FolderId == folder.Id &&
                                                      String.Equals(tag.Name, name,
                                                                    StringComparison.OrdinalIgnoreCase));
      if (byName != null)
      {
        if (IsUsableCode(byName, effectiveType))
        {
          Log.Warn("Fixed id entity: adopting the existing code '{0}' with id {1} rather than creating a second code with the canonical id {2}.",
                   byName.Name, byName.Id, canonicalId);
          return byName;
        }

        Log.Error("Fixed id entity: the code '{0}' in '{1}' is a {2} {3}, so it cannot be used as a {4}. Rename it to let the import create its own code.",
                  byName.Name, folder.Name, byName.TagType, byName.EffectiveType, effectiveType);
        return null;
      }

      // The new code is always a normal code.
      var created = Tag.CreateTag(project, name, currentUser, currentUser, TagType.Normal, null, effectiveType,
                                  null, IdForNewEntity(canonicalId, occupant));
      created.Folder = folder;
      return created;
    }

    /// <summary>
    /// Puts a deleted code back into the project and into <paramref name="folder"/>, giving it an owner when it
    /// has none and the requested effective type.
    /// </summary>
    private static Tag BringBackCode(Project project, Tag code, EffectiveType effectiveType, Folder folder,
                                     User currentUser)
    {
      // The code is added back to the project before its folder, owner and effective type are set.
      project.AddTag(code);
      code.Folder = folder;

      if (code.Owner == null)
        code.Owner = currentUser;
      // The effective type is changed only when it differs, so an unchanged code is not touched.
      if (code.EffectiveType != effectiveType)
        code.ChangeEffectiveType(effectiveType);

      return code;
    }

    private static bool IsUsableCode(Tag tag, EffectiveType effectiveType)
    {
      return tag.TagType == TagType.Normal && tag.EffectiveType == effectiveType;
    }

    /// <summary>
    /// Resolves the code group with the given canonical id. A deleted group still holding the id is put back
    /// into the project without its former members; a new group is only created when the id is free.
    /// </summary>
    internal static TagGroup GetOrCreateCodeGroup(ProjectSession session, Guid canonicalId, string name,
                                                  User currentUser)
    {
      var project = session.Project;

      // Unlike folders and codes, groups are never adopted by name.
      var byId = project.TagGroups.FirstOrDefault(group => group.Id == canonicalId);
      if (byId != null)
      {
        // A smart group cannot take codes of its own, so it is refused.
        if (byId.IsSmart)
        {
          Log.Error("Fixed id entity: the code group with the canonical id {0} is a smart group and cannot take codes of its own.",
                    canonicalId);
          return null;
        }
        return byId;
      }

      var occupant = FindEntityHoldingId(session, canonicalId);

      // a deleted, non-smart code group that still holds the id is put back
      if (occupant is TagGroup deleted && deleted.Project == null && !deleted.IsSmart)
      {
        Log.Warn("Fixed id entity: the code group with the canonical id {0} was deleted. It is put back into the project, without its former members, rather than created a second time.",
                 canonicalId);
        project.AddTagGroup(deleted);
        if (deleted.Owner == null)
          deleted.Owner = currentUser;
        return deleted;
      }

      // Any other holder of the id blocks creation: groups must keep the canonical id, so no fresh
      // id is used.
      if (occupant != null)
      {
        Log.Error("Fixed id entity: the canonical id {0} is held by '{1}', which cannot serve as a code group. No group is created, because a group with any other id would not be found by what looks for it.",
                  canonicalId, occupant.Name);
        return null;
      }

      // Recreate takes the id explicitly, then the creation is recorded before the group joins the
      // project.
      var created = TagGroup.Recreate(canonicalId, name, currentUser);
      created.RecordCreation(currentUser);
      project.AddTagGroup(created);
      return created;
    }

    /// <summary>
    /// Finds the entity holding a canonical id in the session repository's entity cache, whatever its kind.
    /// </summary>
    private static Entity FindEntityHoldingId(ProjectSession session, Guid canonicalId)
    {
      // Returns null when the cache is not available; the false arguments are passed as given.
      return session.CurrentLibrary.Repository.GetCache<Entity>(false)?.GetItem(canonicalId, false);
    }

    /// <summary>
    /// Keeps the canonical id for a new entity, or gives it an id of its own when the id is already held.
    /// </summary>
    private static Guid IdForNewEntity(Guid canonicalId, Entity occupant)
    {
      // A free id is kept, so the new entity can be found again under it.
      if (occupant == null)
        return canonicalId;

      Log.Warn("Fixed id entity: the canonical id {0} is held by '{1}', which cannot be reused. What is needed is created with an id of its own.",
               canonicalId, occupant.Name);
      return Guid.NewGuid();
    }
}
