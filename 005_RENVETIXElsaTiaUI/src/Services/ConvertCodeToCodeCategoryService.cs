using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;



namespace RENVETIX.ElsaTia.UI.Services;

/// <summary>
///   The Service will convert a simple code into a category.
/// </summary>
public abstract class ConvertCodeToCodeCategoryService : ServiceBase<ConvertCodeToCodeCategoryService.Parameters, bool>
{
    public static ServiceResult<ConvertCodeToCodeCategoryService, bool> Execute(ProjectUiSession session, Tag sourceCode, IUiService uiService = null)
    {
        // The source code is checked here and again in Parameters and CheckParameters.
        Contract.RequiresNotNull(sourceCode, nameof(sourceCode));
        // Without a UI service, the one of the session's main window is used.
        var parameters = new Parameters(sourceCode, uiService ?? session.MainWindow.UiService);
        // Result is true or false according to the service that runs.
        return session.ExecuteService<ConvertCodeToCodeCategoryService, Parameters, bool>(parameters);

    }

    public ProjectUiSession Session { get; }
    public ConvertCodeToCodeCategoryService(ProjectUiSession session) => Session = session;

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.SourceCode, nameof(parameters.SourceCode));

    }

    public class Parameters
    {
        public Tag SourceCode { get; }
        public IUiService Service { get; }

        /// <summary>
        /// Both arguments must be non-null; Execute hands over the main window's UI service when
        /// it is given none.
        /// </summary>
        public Parameters(Tag source, IUiService service)
        {
            Contract.RequiresNotNull(source, nameof(source));
            Contract.RequiresNotNull(service, nameof(service));
            SourceCode = source;
            Service = service;
        }
    }
}
