/*
 * Copies and merges the comments of entities. Copying migrates the comment's medium through
 * MigrateMediumAction in the helper's work unit, wraps the new medium in a fresh Comment with the
 * same author and owner, carries over its creation and last-modification entries, and sets it on
 * the target. The user callback handed to the migration returns the owner of the comment being
 * copied, which is held in a field assigned just before the call. Merging wraps each entity in a
 * CommentSource and delegates to MergeCommentHelper.
 */
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;

using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities
{
    public class ManageCodeHelper
    {
        private ProjectSession Session;
        private WorkUnit WorkUnit;
        private User CurrentUser;

        public ManageCodeHelper(ProjectSession session, WorkUnit workUnit) 
        {
            Session = session;
            WorkUnit = workUnit;
        }

        /// <summary>
        /// A target that already has comments keeps them; nothing is copied over.
        /// </summary>
        public void CopyComment(Entity source, Entity target)
        {
            if (target.HasComments)
            {
                return;
            }

            CopyComment(target, source.Comment);
        }

        public void CopyComment(Entity target, Comment comment)
        {
            if (comment == null)
            {
                return;
            }

            // Must be set before Execute, because GetUser, the callback passed to the migration,
            // reads this field.
            CurrentUser = comment.Owner;
            var sourceMediumAccessor = new MediaAccessor(Session, comment.Medium);
            var targetMediumAccessor = MigrateMediumAction.ForNonDocument(Session, sourceMediumAccessor, GetUser).Execute(WorkUnit);
            // If migration yields no accessor, the target is left unchanged.
            if (targetMediumAccessor != null)
            {
                var newComment = new Comment(targetMediumAccessor.Medium, comment.Author, comment.Owner);
                CopyChangeLog(comment, newComment);
                target.SetComment(newComment);
            }
        }

        public void MergeComments(Entity target, IEnumerable<Entity> sources, WorkUnit wu)
        {
            MergeCommentHelper.MergeComments(new CommentSource(target, Session), sources.Select(s => new CommentSource(s, Session)), wu);
        }

        public void MergeComments(Entity target, Entity source, WorkUnit wu)
        {
            MergeComments(target, new Entity[] { source }, wu);
        }

        /// <summary>
        /// Returns the owner of the comment currently being copied, whatever user is passed in.
        /// </summary>
        private User GetUser(User irnored)
        {
            return CurrentUser;
        }
        private void CopyChangeLog(Comment source, Comment target)
        {
            // Starts the new comment's log from empty so the entries written next reflect the
            // source comment.
            target.ChangeLog.FlushChangeLog();
            var c = source.ChangeLog.CreationEntry;
            if (c == null)
            {
                // Without a source creation entry, creation is attributed to the session's current
                // user, with no timestamp passed.
                target.RecordCreation(Session.CurrentUser);
            }
            else
            {
                target.RecordCreation(c.Author, c.Timestamp);
            }
            // A last modification entry is copied only when the target's log reports a
            // modification after the creation entry above has been recorded.
            if (target.ChangeLog.HasModification)
            {
                c = source.ChangeLog.LastModificationEntry;
                if (c != null)
                {
                    target.RecordModification(c.Author, c.Timestamp);
                }
            }
        }
    }
}
