/*
 * Registers each change-log entry whose author id does not resolve to a valid user in the
 * missing-authors registry, together with a fix callback. When the callback is given a replacement
 * user, it clears the stored author id through the transaction and then attaches that user.
 */
#region Using Directives

using RENVETIX.ElsaTia.Model.CoreModel;
using System;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal class ChangeLogEntryAuthorRule : RepairDataInconsistencyRule
    {
        #region Members

        public override void Examine (RepairDataContext context)
        {
            foreach (ChangeLogEntry entry in context.GetItems<ChangeLogEntry> ())
            {
                if (!context.IsValidObjectId<CoreModel.User> (entry.AuthorId))
                {
                    context.MissingAuthors.RegisterMissingObject (entry.AuthorId, entry, FixAuthor);
                }
            }
        }

        private void FixAuthor (RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject obj, CoreModel.User user, RepairDataContext context)
        {
            var entry = (CoreModel.ChangeLogEntry) obj;

            // The broken author id is reset to empty first, so SetAuthor starts from an empty id
            // rather than the unresolved one.
            CoreModel.ChangeLogEntry.Properties.AuthorIdProperty.SetValue (entry, context.Transaction, Guid.Empty);
            entry.SetAuthor (user);
        }

        #endregion
    }
}
