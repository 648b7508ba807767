using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;


// ReSharper disable once InconsistentNaming
namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
/// This is an internal sup-service of CreateNewRelationService because only some parameters are valid
/// when executing the creation of new codes and code categories.
/// </summary>
public abstract class CreateNewCategoryValueAndCodeService : ServiceBase<CreateNewCategoryValueAndCodeService.Parameters>
{
    /// <summary>
    /// Runs as a sub-step of relation creation, so only a code category target is accepted.
    /// </summary>
    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));

        // Arg. Only a few of these Args are actually actively used!
        Contract.RequiresNotNull(parameters.LinkAction, nameof(parameters.LinkAction));

        Contract.RequiresNotNull(parameters.CodeCategory, nameof(parameters.CodeCategory));

        Contract.RequiresNotNull(parameters.Session, nameof(parameters.Session));

        Contract.RequiresNotNull(parameters.UiService, nameof(parameters.UiService));

        // Throws unless the tag is a plain tag whose effective type is a category, so codes and
        // other types are rejected.
        if (parameters.CodeCategory.TagType != TagType.Tag || parameters.CodeCategory.EffectiveType != EffectiveType.Category) throw new System.ArgumentOutOfRangeException(nameof(Parameters.CodeCategory));
    }


    // ReSharper disable once InconsistentNaming
    public static ServiceResult<CreateNewCategoryValueAndCodeService> Execute(RENVETIX.ElsaTia.Model.Core.ProjectSession session, Parameters parameters)
    {
        // Only the session is checked here.
        Contract.RequiresNotNull(session, nameof(session));
           
        return session.ExecuteService<CreateNewCategoryValueAndCodeService, Parameters>(parameters);
    }

    /// <summary>
    /// Actions is not checked, and the service may run with it null.
    /// </summary>
    public struct Parameters
    {
        public ActionsCollection Actions;
        public ILinkAction LinkAction;
        public Tag CodeCategory;
        public IUiService UiService;
        public ProjectUiSession Session;
    }
}
