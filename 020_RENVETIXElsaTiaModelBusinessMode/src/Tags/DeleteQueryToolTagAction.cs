using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Closes the working code of a query tool made by <see cref="CreateQueryToolTagAction"/>;
    /// returns false if the code was no working code of the session.
    /// </summary>
    public class DeleteQueryToolTagAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        public Tag Tag { get; }

        public DeleteQueryToolTagAction(ProjectSession session, Tag tag) : base(session)
        {
            Contract.RequiresNotNull(tag, nameof(tag));
            Tag = tag;
        }

        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Neutral;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            return CreateQueryToolTagAction.RemoveQueryToolTag(Session, Tag);
        }
    }
}
