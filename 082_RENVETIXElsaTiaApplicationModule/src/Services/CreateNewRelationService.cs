/*
 * Defines a service for creating a new relation that runs through a project session's service
 * machinery. Callers fill the Parameters struct and call the static Execute, which hands it to
 * ExecuteService on the given session. The overrides supply the parameter checks and a fixed merit
 * to ServiceBase.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Text;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using Fluent;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    public class CreateNewRelationService : ServiceBase<CreateNewRelationService.Parameters>
    {
        /// <summary>
        /// A value type, so each caller's fields travel as one bundle into the session and the
        /// overrides.
        /// </summary>
        public struct Parameters
        {
            public LinkAction LinkAction;
            public List<LinkAction> Actions;
            public RelationCategory Category;
            public IUiService UiService;
            public ProjectUiSession Session;
        }

        /// <summary>
        /// Rejects the call when LinkAction, Category, Session or UiService is null; the Actions
        /// list is not checked and may be left unset.
        /// </summary>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, "parameters");
            Contract.RequiresNotNull(parameters.LinkAction, "parameters.LinkAction");
            Contract.RequiresNotNull(parameters.Category, "parameters.Category");
            Contract.RequiresNotNull(parameters.Session, "parameters.Session");
            Contract.RequiresNotNull(parameters.UiService, "parameters.UiService");

        }

        /// <summary>
        /// Returns the same application-level merit whatever the parameters hold.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.AppMerit);
        }

        protected override void InternalExecute(Parameters parameters)
        {

        }

        /// <summary>
        /// The session is checked here because it is not among the Parameters fields; the session
        /// then returns a ServiceResult typed to this service.
        /// </summary>
        public static ServiceResult<CreateNewRelationService> Execute(ProjectSession session, Parameters parameters)
        {
            Contract.RequiresNotNull(session, "session");

            return session.ExecuteService<CreateNewRelationService, Parameters>(parameters);
        }


    }
}
