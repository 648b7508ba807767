/*
 * Creates a regular network view with a name, a routing type and an optional folder, and adds it
 * to the project. The name goes through a naming rule scoped to the given folder or, when there is
 * none, to the project's network folder. Setting Name makes the name unique and clears validation,
 * and rule checking reports the rule's name validation. Execution builds the view from the rule's
 * conforming name, so the stored name can differ from the name passed in.
 */
using RENVETIX.ElsaTia.Common.NetworkEditor;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Internals;
using NetworkViewEntity = RENVETIX.ElsaTia.Model.CoreModel.NetworkView;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class CreateNetworkViewAction : ProjectBusinessAction<NetworkViewEntity, NoExecuteParameters>
    {
        /// <summary>
        /// Holds the requested name and produces the conforming, unique name used by the Name
        /// getter and by InternalExecute.
        /// </summary>
        private readonly NetworkViewNamingRule Rule;
        public string Name
        {
            get
            {
                return Rule.ConformingName;
            }
            set
            {
                Rule.Name = value;
                // Each assignment makes the name unique within the folder scope before validation
                // results are cleared.
                Rule.EnsureNameToBeUnique(true);
                ClearValidationResults();
            }
        }

        private RouteType Routing { get; set; }
        public Folder Folder { get; } = null;

        public CreateNetworkViewAction(string name, ProjectSession session, RouteType routing = RouteType.Linear, Folder folder = null) : base(session)
        {
            Folder = folder;

            var networkFolderId = folder?.Id ?? CurrentProject.NetworkFolderId;
            Rule = NetworkViewNamingRule.WithFolderScope(CurrentProject, networkFolderId);
            // Name is assigned only after Rule exists, because the Name setter writes into the
            // rule.
            Name = name;
            Routing = routing;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get
            {
                return TransactionRequirementEnum.Requires;
            }
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            AddValidationResults(Rule.ValidateName());
        }

        protected override NetworkViewEntity InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var view = new NetworkViewEntity(Rule.ConformingName, Owner, Author, Routing);

            // Without a folder, the view's Folder is left as the view's constructor set it.
            if (Folder != null)
            {
                view.Folder = Folder;
            }
            CurrentProject.AddNetworkView(view);

            SanityCheckDiagnostics.CheckNotDeleted(view);

            return view;
        }
    }
}
