/*
 * Asks the session to run the save-project service and returns a ServiceResult that carries a
 * bool. The base class only stores the session. It declares itself incapable when there is no
 * session or no open project, and normal otherwise.
 */
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.UI.Services
{
  public abstract class SaveProjectService : ServiceBase<SaveProjectService.Parameters, bool>
  {
    public static ServiceResult<SaveProjectService, bool> Execute(ProjectUiSession session, IUiService service)
    {
      var parameters = new Parameters(service);
      return session.ExecuteService<SaveProjectService, Parameters, bool>(parameters);
    }

    /// <summary>
    /// Because this is a struct, a default instance holds a null UIService, and CheckParameters
    /// does not reject it.
    /// </summary>
    public struct Parameters
    {
      public Parameters(IUiService service)
      {
        UIService = service;
      }

      public IUiService UIService { get; }
    }

    public ProjectUiSession Session { get; }

    public SaveProjectService(ProjectUiSession session)
    {
      Session = session;
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      // A null session and a null project both fall into this branch through the null-conditional.
      if (Session?.Project == null)
      {
        return ServiceMerit.Uncapable;
      }

      return ServiceMerit.Normal;
    }

    protected override void CheckParameters(Parameters parameters)
    {
      //No special constraints
    }
  }
}
