/*
 * Packages a list of entities and a UI service into parameters and runs the deletion through the
 * session. The static Execute checks the list and builds the parameters. CheckParameters then
 * checks both the list and the UI service before an implementing subclass deletes. The result of
 * ExecuteService is not returned to the caller.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DeleteEntityService : ServiceBase<DeleteEntityService.Parameters>
{
    protected ProjectUiSession Session;

    public static void Execute(ProjectUiSession session, List<Entity> entities, IUiService uiService)
    {
        // Fails early on a null list. The UI service is checked later, in CheckParameters.
        entities.RequiresNotNull(nameof(entities));

        var parameters = new Parameters
        {
            Entities = entities,
            UiService = uiService
        };
        session.ExecuteService<DeleteEntityService, Parameters>(parameters);
    }

    public DeleteEntityService(ProjectUiSession session)
    {
        this.Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        parameters.Entities.RequiresNotNull(nameof(Parameters.Entities));
        parameters.UiService.RequiresNotNull(nameof(Parameters.UiService));
    }

    #region structs

    public struct Parameters
    {
        /// <summary>
        /// An empty list passes validation, because only null is rejected.
        /// </summary>
        public List<Entity> Entities;

        public IUiService UiService;
    }

    #endregion
}
