using System;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Migration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services;

/// <summary>
/// Brings a migrated project's root folders to their well-known ids.
/// Root folders with a deviating id are replaced with the well-known root folders, and their
/// entries are moved into them.
/// </summary>
internal class NormalizeRootFoldersMigrationPlanService : GenerateProjectMigrationPlanService
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Root folder content types whose root folders get normalized.
    /// </summary>
    private static readonly EntityType[] RootFolderContentTypes =
    [
        EntityType.Document,
        EntityType.Tag,
        EntityType.Memo,
        EntityType.Network,
    ];

    protected override void ExecuteOverride(ProjectMigrationPlan plan)
    {
        Project project = plan.Session?.Project;
        if (project == null)
        {
            return;
        }

        // Normalization is registered only when at least one content type deviates, so projects
        // that already use the well-known ids get no migration item.
        bool needsNormalization = RootFolderContentTypes.Any(contentType => NeedsNormalization(project, contentType));

        if (needsNormalization)
        {
            // 1590 orders this item among the other migration items; the lambda runs later, so it
            // captures the session and project and re-checks each type at execution time.
            plan.RegisterItem(1590,
                "Normalize root folders.".NlsNeutral().UiString(),
                _ => NormalizeRootFolders(plan.Session, project));
        }
    }

    /// <summary>
    /// Reports whether the root folder for the given content type is not the well-known one.
    /// </summary>
    private static bool NeedsNormalization(Project project, EntityType contentType)
    {
        Folder rootFolder = GetProjectRootFolder(project, contentType);
        // A missing root folder is not normalized; only an existing folder whose id differs from
        // the well-known id is.
        return rootFolder != null
            && rootFolder.Id != GetWellKnownRootFolderId(contentType);
    }

    /// <summary>
    /// Replaces the deviating root folders with the well-known root folders and moves all of
    /// their entries into them.
    /// </summary>
    private static void NormalizeRootFolders(ProjectSession session, Project project)
    {
        foreach (var contentType in RootFolderContentTypes)
        {
            // Each type is checked again here because an earlier type's normalization may have
            // changed folders since the plan was built.
            if (NeedsNormalization(project, contentType))
            {
                NormalizeRootFolder(session, project, contentType);
            }
        }
    }

    /// <summary>
    /// Normalizes the root folder of the given content type. The deviating root folder gets
    /// replaced with the well-known root folder, which is created if it does not exist yet.
    /// </summary>
    private static void NormalizeRootFolder(ProjectSession session, Project project, EntityType contentType)
    {
        Folder rootFolder = GetProjectRootFolder(project, contentType);
        Folder normalizedFolder = GetOrCreateNormalizedRootFolder(session, project, contentType, rootFolder);

        // When the well-known id belongs to a folder of another content type, the deviating root
        // folder stays in place with all its entries, and only a warning is logged.
        if (normalizedFolder == null)
        {
            Log.Warn($"Cannot normalize the {contentType} root folder {rootFolder.Id}: the well-known id is taken by a folder of a different content type.");
            return;
        }

        int movedEntriesCount = 0;
        // The entries are copied to an array first, because setting entry.Folder removes the entry
        // from rootFolder.Entries while the loop runs.
        foreach (Entity entry in rootFolder.Entries.ToArray())
        {
            entry.Folder = normalizedFolder;
            movedEntriesCount++;
        }

        // The project property is switched only after every entry has moved, so the project never
        // points at a root folder that still has only part of its entries.
        SetProjectRootFolder(project, contentType, normalizedFolder);

        // All entries have been moved out. The deviating folder is detached from its parent folder.
        rootFolder.Folder = null;

        // rootFolder still holds the old id here, so the log names both the replaced folder and
        // the new one.
        Log.Info($"Normalized {contentType} root folder {rootFolder.Id} to {normalizedFolder.Id}, moved {movedEntriesCount} entries.");
    }

    /// <summary>
    /// Reuses a folder with the well-known id from the library, detaching it from its parent folder,
    /// or returns null if that folder has a different content type. Creates the normalized root
    /// folder anew if no folder with the well-known id exists.
    /// </summary>
    private static Folder GetOrCreateNormalizedRootFolder(ProjectSession session, Project project, EntityType contentType, Folder deviatingRootFolder)
    {
        Guid wellKnownRootFolderId = GetWellKnownRootFolderId(contentType);

        // A folder with the well-known id but of a different content type cannot be reused.
        Folder wellKnownRootFolder = session.CurrentLibrary.Repository.GetCache<Folder>().GetItems()
            .FirstOrDefault(folder => folder.Id == wellKnownRootFolderId);
        // The lookup covers the whole library cache, not just this project, so a folder with this
        // id may already exist.
        if (wellKnownRootFolder != null)
        {
            if (wellKnownRootFolder.ContentType != contentType)
            {
                return null;
            }

            // A reused folder is detached from its parent so that it can act as a root.
            wellKnownRootFolder.Folder = null;
            return wellKnownRootFolder;
        }

        // The new folder keeps the deviating folder's name, and its owner falls back to the
        // project owner when the deviating folder has none.
        User owner = deviatingRootFolder.Owner ?? project.Owner;
        var normalizedRootFolder = new Folder(
            InstantiationReason.User,
            wellKnownRootFolderId,
            deviatingRootFolder.Name,
            null,
            owner);
        normalizedRootFolder.ContentType = contentType;
        // Creation is recorded with the default date, not the current time.
        normalizedRootFolder.RecordCreation(owner, BusinessDefaults.DefaultDateTime);
        project.AddFolder(normalizedRootFolder);
        return normalizedRootFolder;
    }

    /// <summary>
    /// Returns the well-known id of the root folder for the given content type.
    /// </summary>
    private static Guid GetWellKnownRootFolderId(EntityType contentType)
    {
        // Guid.Empty is returned for content types outside RootFolderContentTypes; this class only
        // calls it with the four listed types.
        return contentType switch
        {
            EntityType.Document => Folder.DocumentFolderId,
            EntityType.Tag => Folder.TagFolderId,
            EntityType.Memo => Folder.MemoFolderId,
            EntityType.Network => Folder.NetworkFolderId,
            _ => Guid.Empty,
        };
    }

    /// <summary>
    /// Returns the project root folder for the given content type.
    /// </summary>
    private static Folder GetProjectRootFolder(Project project, EntityType contentType)
    {
        return contentType switch
        {
            EntityType.Document => project.DocumentFolder,
            EntityType.Tag => project.TagFolder,
            EntityType.Memo => project.MemoFolder,
            EntityType.Network => project.NetworkFolder,
            _ => null,
        };
    }

    /// <summary>
    /// Assigns the root folder to the corresponding property for the given content type.
    /// </summary>
    private static void SetProjectRootFolder(Project project, EntityType contentType, Folder rootFolder)
    {
        switch (contentType)
        {
            case EntityType.Document:
                project.DocumentFolder = rootFolder;
                break;

            case EntityType.Tag:
                project.TagFolder = rootFolder;
                break;

            case EntityType.Memo:
                project.MemoFolder = rootFolder;
                break;

            case EntityType.Network:
                project.NetworkFolder = rootFolder;
                break;
        }
    }
}
