using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
    /// <summary>
    /// Creates a smart code: a code of the project that holds a query term over quotations. The
    /// name must be unique among the project's codes.
    /// </summary>
    public class CreateSmartTagAction : ProjectBusinessAction<Tag, NoExecuteParameters>
    {
        /// <summary>
        /// Naming rule for the new code.
        /// </summary>
        protected readonly TagNamingRule Rule;

        /// <summary>
        /// Creates the action for the query <paramref name="term"/>.
        /// </summary>
        public CreateSmartTagAction(ProjectSession session, TermComponent<Quotation> term) : base(session)
        {
            Term = term;
            Rule = new TagNamingRule(() => CurrentProject.Tags.Where(tag => tag.EffectiveType != EffectiveType.Folder));
        }

        /// <summary>
        /// The query of the new code.
        /// </summary>
        public TermComponent<Quotation> Term { get; }

        /// <summary>
        /// Name of the new code.
        /// </summary>
        public string Name
        {
            get { return Rule.Name; }
            set
            {
                Rule.Name = value;
                ClearValidationResults();
            }
        }

        /// <summary>
        /// Creating a code needs an enclosing transaction.
        /// </summary>
        protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

        /// <summary>
        /// Checks that the name is set and conflict free.
        /// </summary>
        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            AddValidationResults(Rule.ValidateName());
        }

        /// <summary>
        /// Adds the code to the project, with the current user as author and owner, and gives it the query.
        /// </summary>
        protected override Tag InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var tag = Tag.CreateTag(CurrentProject, Rule.ConformingName, CurrentUser, CurrentUser);
            tag.SetTerm(Term);
            return tag;
        }
    }
}
