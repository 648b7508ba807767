/*
 * Opens a project library by its id and turns it into a ProjectSession. It wraps a
 * LoadProjectLibraryAction built in the constructor, whose validation errors and warnings become
 * its own. It runs that action on the caller's work unit and then asks the application session to
 * create the project session, outside any transaction.
 */
using System;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class CreateProjectSession : ApplicationBusinessAction<ProjectSession, NoExecuteParameters>
    {       
        private readonly LoadProjectLibraryAction LoadProjectLibraryAction;

        public CreateProjectSession(Guid projectLibraryUuid, ApplicationSession session)
            : base(session) 
        {
            LoadProjectLibraryAction = new LoadProjectLibraryAction(projectLibraryUuid, session);
        }

        protected override void InternalCheckRules()
        {
            // The nested action's errors and warnings are appended after the base checks, so
            // problems with loading the library show up in this action's validation results.
            base.InternalCheckRules();
            ValidationErrors.AddRange(LoadProjectLibraryAction.GetValidationErrors());
            ValidationWarnings.AddRange(LoadProjectLibraryAction.GetValidationWarnings());
        }

        protected override ProjectSession InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            // The nested load runs on the same work unit this action was given.
            ProjectLibrary projectLibrary = LoadProjectLibraryAction.Execute(executeParameters.WorkUnit);
            return Session.CreateProjectSession(projectLibrary, true, false);
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Prohibits; }
        }
    }
}
