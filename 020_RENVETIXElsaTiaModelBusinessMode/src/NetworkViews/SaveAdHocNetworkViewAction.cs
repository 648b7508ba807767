/*
 * Turns an ad hoc network view into a project view. It gives the view the rule's conforming name,
 * detaches it from its ad hoc project, places it in the project's network folder if it has no
 * folder, and assigns the current project.
 */
using RENVETIX.ElsaTia.Model.Core;
using static RENVETIX.ElsaTia.Model.Core.WorkUnit;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

namespace RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews
{
    public class SaveAdHocNetworkViewAction : SaveNetworkViewAction
    {
        public SaveAdHocNetworkViewAction(NetworkView adhocNetworkView, ProjectSession session) : base(adhocNetworkView, session)
        {
        }

        protected override TransactionRequirementEnum TransactionRequirement =>
            TransactionRequirementEnum.Requires;

        /// <summary>
        /// This replaces the base execution, so AddNetworkView is not called; the view joins the
        /// project by having Project set.
        /// </summary>
        protected override NetworkView InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            NetworkView.Name = this.Rule.ConformingName;
            NetworkView.AdHocProject = null;
            if (NetworkView.Folder == null)
            {
                var folder = CurrentProject.NetworkFolder;
                if (folder != null)
                    NetworkView.Folder = folder;
            }
            NetworkView.Project = CurrentProject;
            return NetworkView;
        }

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();
            AddValidationResults(Rule.ValidateName());
            // A view that already has a Project counts as regular and cannot be saved through this
            // action.
            if (NetworkView.Project != null)
                AddValidationResults(new CannotSaveRegularNetworkViewError());
        }
    }
}
