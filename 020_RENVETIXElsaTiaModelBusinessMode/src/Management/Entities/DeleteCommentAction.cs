using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities
{
    /// <summary>
    /// Removes the comment of an entity. Returns whether the entity had one.
    /// </summary>
    public class DeleteCommentAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        public DeleteCommentAction(ProjectSession session, Entity entity)
            : base(session)
        {
            Contract.RequiresNotNull(entity, nameof(entity));
            Entity = entity;
        }

        public Entity Entity { get; }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var hadComment = Entity.HasComments;
            // The entity is marked as modified by the author, and bound views see the removal.
            Entity.DeleteComment(Author, true);
            return hadComment;
        }
    }
}
