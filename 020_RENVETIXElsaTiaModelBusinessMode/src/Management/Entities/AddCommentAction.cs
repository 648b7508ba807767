using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities
{
    /// <summary>
    /// Gives an entity a comment: the text is saved as a new medium and a comment on that medium is
    /// set on the entity. Returns the new comment, or null when the text could not be saved.
    /// </summary>
    public class AddCommentAction : ProjectBusinessAction<Comment, NoExecuteParameters>
    {
        public AddCommentAction(ProjectSession session, Entity entity, ITextContents textContents)
            : base(session)
        {
            Contract.RequiresNotNull(entity, nameof(entity));
            Contract.RequiresNotNull(textContents, nameof(textContents));
            Entity = entity;
            TextContents = textContents;
        }

        /// <summary>
        /// The entity that gets the comment.
        /// </summary>
        public Entity Entity { get; }

        /// <summary>
        /// The text of the comment.
        /// </summary>
        public ITextContents TextContents { get; }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override Comment InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var medium = TextContents.Save(Session, executeParameters.WorkUnit, MigrateTextContentsParameters.ForNonDocumentUsage());
            // A failed save leaves the entity as it was.
            if (medium == null)
                return null;

            var comment = new Comment(medium, Owner, Author);
            // The entity is marked as modified by the author, and bound views see the new comment.
            Entity.SetComment(comment, Author, true);
            return comment;
        }
    }
}
