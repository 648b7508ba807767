/*
 * Scans documents, tags, memos, network views and folders for a folder id that does not resolve to
 * a valid folder. Each offender is registered in the single missing-folders registry with one
 * shared fix callback. The callback casts each registered object to Entity, clears its raw folder
 * id through the transaction, and assigns the folder supplied when the fix runs.
 */
#region Using Directives

using System;
using RENVETIX.ElsaTia.Model.CoreModel;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class EntityFolderRule : RepairDataInconsistencyRule
    {
        #region Members

        public override void Examine (RepairDataContext context)
        {
            foreach (Document document in context.GetItems<Document> ())
            {
                if (!context.IsValidObjectId<CoreModel.Folders.Folder> (document.FolderId))
                {
                    context.MissingFolders.RegisterMissingObject (document.FolderId, document, FixFolder);
                }
            }

            foreach (Tag tag in context.GetItems<Tag> ())
            {
                if (!context.IsValidObjectId<CoreModel.Folders.Folder> (tag.FolderId))
                {
                    context.MissingFolders.RegisterMissingObject (tag.FolderId, tag, FixFolder);
                }
            }

            foreach (Memo memo in context.GetItems<Memo> ())
            {
                if (!context.IsValidObjectId<CoreModel.Folders.Folder> (memo.FolderId))
                {
                    context.MissingFolders.RegisterMissingObject (memo.FolderId, memo, FixFolder);
                }
            }

            foreach (NetworkView networkView in context.GetItems<NetworkView> ())
            {
                if (!context.IsValidObjectId<CoreModel.Folders.Folder> (networkView.FolderId))
                {
                    context.MissingFolders.RegisterMissingObject (networkView.FolderId, networkView, FixFolder);
                }
            }

            // Folders are checked as well, so a folder whose own folder id is invalid is repaired
            // the same way as any other item.
            foreach (CoreModel.Folders.Folder folder in context.GetItems<CoreModel.Folders.Folder> ())
            {
                if (!context.IsValidObjectId<CoreModel.Folders.Folder> (folder.FolderId))
                {
                    context.MissingFolders.RegisterMissingObject (folder.FolderId, folder, FixFolder);
                }
            }
        }

        #endregion

        #region Helper Methods

        private void FixFolder (RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject obj, CoreModel.Folders.Folder resolvedFolder, RepairDataContext context)
        {
            // The cast needs every object registered with this callback to be an Entity; otherwise
            // it throws InvalidCastException.
            var entity = (Entity) obj;

            // The broken raw id is cleared before the resolved folder is assigned through the
            // Folder property.
            CoreModel.Entity.Properties.FolderIdProperty.SetValue (entity, context.Transaction, Guid.Empty);
            entity.Folder = resolvedFolder;            
        }

        #endregion
    }
}
