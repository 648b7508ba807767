/*
 * Repairs the folder structure in a fixed order. First the project gets valid top-level root
 * folders for documents, tags, memos and network views. Then documents, memos and network views
 * with no folder are placed in their root folder, and each tag's parent and folder are set
 * according to its effective type. A missing or wrong root folder is looked up by a fixed id among
 * all repository folders, or created and added to the project. After a replacement the cached
 * reachable set is invalidated, so the enumerations that follow see the new graph.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    class RepairFolderRule : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            Project project = context.Session.Project;
            
            // always ensure and repair the Project root folders for folders first as they are more low
            // level compared to the items referencing the folders
            EnsureProjectRootFoldersExist(context);
            
            // ToArray takes a snapshot of the reachable documents before any folder is assigned,
            // so the loop runs over a fixed list.
            foreach (Document document in context.GetAllReachableItems<Document>().ToArray())
            {
                if (document.Folder == null)
                {
                    // This is the root folder ensured at the start of Repair.
                    document.Folder = project.DocumentFolder;
                }
            }

            foreach (Memo memo in context.GetAllReachableItems<Memo>().ToArray())
            {
                if (memo.Folder == null)
                {
                    memo.Folder = project.MemoFolder;
                }
            }

            foreach (NetworkView view in context.GetAllReachableItems<NetworkView>().ToArray())
            {
                if (view.Folder == null)
                {
                    view.Folder = project.NetworkFolder;
                }
            }

            // ensure consistencies of tags
            foreach (Tag tag in context.GetAllReachableItems<Tag>().ToArray())
            {
                RepairTag(tag, project);
            }
        }

        /// <summary>
        /// Concept, network and variable-value tags must sit at top level in a folder with no
        /// parent. Code-family and network-family tags belong under a parent instead of a folder.
        /// Other effective types are left unchanged.
        /// </summary>
        private void RepairTag(Tag tag, Project project)
        {
            Folder expectedFolder;
            switch (tag.EffectiveType)
            {

                case EffectiveType.Concept:
                case EffectiveType.Network:
                case EffectiveType.VariableValue:
                    expectedFolder = project.TagFolder;
                    if (tag.Parent != null)
                    {
                        // ChangeParent is used rather than assigning Parent directly.
                        tag.ChangeParent(null);
                    }
                    if (tag.Folder == null)
                    {
                        tag.Folder = expectedFolder;
                    }
                    break;

                case EffectiveType.CodeFamily:
                case EffectiveType.NetworkFamily:
                    if (tag.Parent == null)
                    {
                        // Example: a CodeFamily tag with no parent becomes a Concept with no
                        // parent and is placed in the project's tag root folder.
                        tag.ChangeEffectiveTypeAndParent(EffectiveType.Concept, null);
                        tag.Folder = project.TagFolder;
                    }
                    else if (tag.Folder != null)
                    {
                        // A family tag that has a parent keeps no folder of its own.
                        tag.Folder = null;
                    }
                    break;
            }
        }


        private void EnsureProjectRootFoldersExist(RepairModelContext context)
        {
            EnsureProjectRootFolderExists(context, EntityType.Document);
            EnsureProjectRootFolderExists(context, EntityType.Tag);
            EnsureProjectRootFolderExists(context, EntityType.Memo);
            EnsureProjectRootFolderExists(context, EntityType.NetworkView);
        }

        /// <summary>
        /// A project root folder counts as valid only when it exists and has the requested content
        /// type. A valid folder is moved to top level by clearing its parent folder. Otherwise the
        /// fixed-id folder is found or created and assigned.
        /// </summary>
        private void EnsureProjectRootFolderExists(RepairModelContext context, EntityType contentType)
        {
            Project project = context.Session.Project;
            
            Folder folder = GetProjectRootFolder(project, contentType);
            if (folder != null && folder.ContentType == contentType)
            {
                // main folder exists as root, ok
                if (folder.Folder != null)
                {
                    folder.Folder = null;
                }
                return;
            }

            Folder rootFolder = GetOrCreateRootFolder(context, contentType);
            SetProjectRootFolder(project, contentType, rootFolder);
            // The project graph changed, so the cached visit result would reflect the graph as it
            // was before the replacement.
            context.InvalidateReachableItems();
        }
        
        /// <summary>
        /// Returns null for content types that have no root folder property, which
        /// EnsureProjectRootFolderExists treats as missing.
        /// </summary>
        private static Folder GetProjectRootFolder(Project project, EntityType contentType)
        {
            switch (contentType)
            {
                case EntityType.Document: 
                    return project.DocumentFolder;
                case EntityType.Tag:
                    return project.TagFolder;
                case EntityType.Memo:
                    return project.MemoFolder;
                case EntityType.NetworkView:
                    return project.NetworkFolder;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Content types other than these four are ignored.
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

                case EntityType.NetworkView:
                    project.NetworkFolder = rootFolder;
                    break;
             
            }
        }

        // get or create, adding this folder to the project
        private Folder GetOrCreateRootFolder(RepairModelContext context, EntityType contentType)
        {
            // Each of the four content types has its own fixed root folder id, so repeated repairs
            // find the same folder instead of creating a duplicate.
            Guid rootFolderId = GetRootFolderId(contentType);
            
            // Searches all folders in the repository, not just reachable ones, so a detached
            // folder with the fixed id is reused.
            Folder result = context.GetAllItems<Folder>().FirstOrDefault(folder => folder.Id == rootFolderId);
            if (result != null)
            {
                return result;
            }

            result = CreateRootFolder(context, contentType, rootFolderId);

            // Only a newly created folder is added to the project; a found one is returned as it
            // is.
            context.Session.Project.AddFolder(result);

            return result;
        }

        private Folder CreateRootFolder(RepairModelContext context, EntityType contentType, Guid rootFolderId)
        {
            User user = context.Session.Project.Owner;
            // The new folder has the fixed id, a localized name, no parent folder and the project
            // owner as its user. Its creation is recorded with the default date-time.
            Folder result = new Folder(InstantiationReason.User, rootFolderId, GetRootFolderName(contentType), null, user)
            {
                ContentType = contentType
            };
            result.RecordCreation(user, BusinessDefaults.DefaultDateTime);
            return result;
        }

         private Guid GetRootFolderId(EntityType contentType)
        {
            switch (contentType)
            {
                case EntityType.Document:
                    return Folder.DocumentFolderId;
                case EntityType.Tag:
                    return Folder.TagFolderId;
                case EntityType.Memo:
                    return Folder.MemoFolderId;
                case EntityType.NetworkView:
                    return Folder.NetworkFolderId;
                default:
                    // Never reached from EnsureProjectRootFoldersExist, which passes only the four
                    // handled types.
                    return Guid.Empty;
            }
        }

        private string GetRootFolderName(EntityType contentType)
        {
            switch (contentType)
            {
                case EntityType.Document:
                    return UiStrings.Global__Documents;
                case EntityType.Tag:
                    return UiStrings.Global__Codes;
                case EntityType.Memo:
                    return UiStrings.Global__Memos;
                case EntityType.NetworkView:
                    return UiStrings.Global__Networks;
                default:
                    return string.Empty;
            }
        }
    }
}
