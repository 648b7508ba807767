using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities
{
    /// <summary>
    /// Replaces the text of an existing comment: the text is saved as a new medium that the comment
    /// then refers to. Returns false when the text could not be saved.
    /// </summary>
    public class ModifyCommentAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        /// <summary>
        /// Modifies the comment of <paramref name="entity"/>.
        /// </summary>
        public ModifyCommentAction(ProjectSession session, Entity entity, ITextContents textContents)
            : base(session)
        {
            Contract.RequiresNotNull(entity, nameof(entity));
            Contract.RequiresNotNull(textContents, nameof(textContents));
            Entity = entity;
            TextContents = textContents;
        }

        /// <summary>
        /// Modifies <paramref name="comment"/> itself.
        /// </summary>
        public ModifyCommentAction(ProjectSession session, Comment comment, ITextContents textContents)
            : base(session)
        {
            Contract.RequiresNotNull(comment, nameof(comment));
            Contract.RequiresNotNull(textContents, nameof(textContents));
            GivenComment = comment;
            TextContents = textContents;
        }

        /// <summary>
        /// The commented entity; null when the action was made for a comment.
        /// </summary>
        public Entity Entity { get; }

        private readonly Comment GivenComment;

        /// <summary>
        /// The comment that is modified, read from the entity when the action was made for one.
        /// </summary>
        public Comment Comment => GivenComment ?? Entity.Comment;

        public ITextContents TextContents { get; }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var medium = TextContents.Save(Session, executeParameters.WorkUnit, MigrateTextContentsParameters.ForNonDocumentUsage());
            if (medium == null)
                return false;

            var comment = Comment;
            if (comment == null)
            {
                // The entity lost its comment since the action was made: the text becomes a new
                // comment, as adding one would do.
                Entity.SetComment(new Comment(medium, Owner, Author), Author, true);
                return true;
            }

            comment.Medium = medium;
            comment.RecordModification(Author);
            Entity?.RecordModification(Author);
            return true;
        }
    }
}
