using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;


// ReSharper disable once CheckNamespace
// ReSharper disable once InconsistentNaming
// core transmorgify service


namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// This service is the main service to handle dropping a relation between two elements, that did not yet
/// exist. It will create the new relation and ask the right questions before doing so. When completed it
/// will pass the control to the CreateLinkBinderService.
/// </summary>
// ReSharper disable once InconsistentNaming
public abstract class CreateNewRelationService : ServiceBase<CreateNewRelationService.Parameters>
{
    /// <summary>
    /// Actions may be null, while link action, category, session and UI service must be set.
    /// </summary>
    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));

        // Arg. Only a few of these Args are actually actively used!
        Contract.RequiresNotNull(parameters.LinkAction, nameof(parameters.LinkAction));

        Contract.RequiresNotNull(parameters.Category, nameof(parameters.Category));

        Contract.RequiresNotNull(parameters.Session, nameof(parameters.Session));

        Contract.RequiresNotNull(parameters.UiService, nameof(parameters.UiService));
    }

    // ReSharper disable once InconsistentNaming

    public static ServiceResult<CreateNewRelationService> Execute(RENVETIX.ElsaTia.Model.Core.ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
          
        return session.ExecuteService<CreateNewRelationService, Parameters>(parameters);
    }

    /// <summary>
    /// A struct, so a default instance fails the checks on its null fields.
    /// </summary>
    public struct Parameters
    {
        public ActionsCollection Actions;
        public ILinkAction LinkAction;
        /// <summary>
        /// The relation category for the new link.
        /// </summary>
        public RelationCategory Category;
        public IUiService UiService;
        /// <summary>
        /// Separate from the session passed to Execute, and both must be non-null.
        /// </summary>
        public ProjectUiSession Session;
    }
}
