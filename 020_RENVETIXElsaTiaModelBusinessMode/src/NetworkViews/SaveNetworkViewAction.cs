/*
 * Saves a network view into the current project under a name checked case-sensitively against all
 * of the project's views. The rule is seeded with the view's current name. Name changes the
 * candidate name and reads back ConformingName. Validation reports the rule's naming results, and
 * execution adds the view and returns it.
 */
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class SaveNetworkViewAction : ProjectBusinessAction<NetworkView, NoExecuteParameters>
    {
        protected NetworkViewNamingRule Rule { get; set; }

        protected NetworkView NetworkView { get; set; }

        /// <summary>
        /// Leaves Rule and NetworkView unset, so a subclass using this constructor must assign both
        /// before validation or execution.
        /// </summary>
        protected SaveNetworkViewAction(ProjectSession session) : base(session)
        {
        }

        public SaveNetworkViewAction(NetworkView adhocNetworkView, ProjectSession session) : base(session)
        {
            NetworkView = adhocNetworkView;
            // The lambda reads CurrentProject.NetworkViews each time the rule checks, so views
            // added later are seen.
            Rule = new NetworkViewNamingRule(() => CurrentProject.NetworkViews)
            {
                Name = adhocNetworkView.Name
            };
        }

        protected override TransactionRequirementEnum TransactionRequirement =>
            TransactionRequirementEnum.Requires;

        public string Name
        {
            get
            {
                return Rule.ConformingName;
            }
            set
            {
                Rule.Name = value;
            }
        }

        /// <summary>
        /// The view is added as it is; the Name chosen through the property is not copied onto the
        /// view here.
        /// </summary>
        protected override NetworkView InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            CurrentProject.AddNetworkView(NetworkView);
            return NetworkView;
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            AddValidationResults(Rule.ValidateName());
        }
    }

}
