using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;



namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
///     Sub-Service to open the dialog for creating multiple codes in one line.
///     Returns the names of all new created codes.
/// </summary>
public abstract class CreateFreeCodesService : ServiceBase<CreateFreeCodesService.Parameters, string[]>
{
    /// <summary>
    ///     Get array of actual new code names.
    /// </summary>
    /// <param name="uiService"></param>
    /// <param name="target">If target is not null, assign to it after codes are created.</param>
    /// <returns></returns>
    public static ServiceResult<CreateFreeCodesService, string[]> Execute(ProjectUiSession session, IUiService uiService, object target)
    {
        // Target may be null, and in that case the created codes are not assigned anywhere.
        Contract.RequiresNotNull(uiService, nameof(uiService));
        var parameters = new Parameters(uiService, target);
        // The result holds the names of the newly created codes only.
        return session.ExecuteService<CreateFreeCodesService, Parameters, string[]>(parameters);
    }

    public ProjectUiSession Session { get; }
    public CreateFreeCodesService(ProjectUiSession session) => Session = session;
    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.Service, nameof(parameters.Service));
    }

    /// <summary>
    /// A struct, so a default instance has a null Service and fails CheckParameters.
    /// </summary>
    public struct Parameters
    {
        public IUiService Service { get; set; }

        public object Target { get; set; }

        public Parameters(IUiService service, object target)
        {
            Service = service;
            Target = target;
        }
    }
}
