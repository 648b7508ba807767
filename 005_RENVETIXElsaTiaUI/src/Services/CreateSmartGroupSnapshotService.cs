/*
 * Describes a request to snapshot a group; the work is left to subclasses and reports a bool
 * result. Execute checks the group and the UI service, wraps them in Parameters and returns the
 * session's service result, from which the caller reads the bool. CheckParameters repeats the same
 * checks for Parameters that arrive by other routes.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;


// ReSharper disable once CheckNamespace

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class CreateSmartGroupSnapshotService : ServiceBase<CreateSmartGroupSnapshotService.Parameters, bool>
{
    public static ServiceResult<CreateSmartGroupSnapshotService, bool> Execute(
        ProjectUiSession session,
        Group group,
        IUiService uiService)
    {
        Contract.RequiresNotNull(group, nameof(group));
        Contract.RequiresNotNull(uiService, nameof(uiService));

        // The target-typed new calls the two-argument constructor.
        Parameters parameters = new(group, uiService);

        return session
            .ExecuteService<CreateSmartGroupSnapshotService, Parameters,bool>(parameters);
    }

    public ProjectUiSession Session { get; }
    public CreateSmartGroupSnapshotService(ProjectUiSession session) => Session = session;

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.Group, nameof(parameters.Group));
        Contract.RequiresNotNull(parameters.Service, nameof(parameters.Service));
    }

    /// <summary>
    /// The properties are settable, and a default instance has a null Group, which CheckParameters
    /// rejects.
    /// </summary>
    public struct Parameters
    {
        public Group Group { get; set; }

        public IUiService Service { get; set; }

        public Parameters(Group group, IUiService service)
        {
            Group = group;
            Service = service;
        }
    }
}
