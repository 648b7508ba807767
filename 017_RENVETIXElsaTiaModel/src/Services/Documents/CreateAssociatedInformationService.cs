/*
 * Declares the abstract service for creating associated information for a medium within a work
 * unit. It has no typed result. The static Execute requires a session and passes the parameters to
 * that session's ExecuteService for this service type. CheckParameters rejects a null Medium or
 * WorkUnit, and AlwaysOverwriteExisting is carried through for implementations to read.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Model.Services.Documents
{
  public abstract class CreateAssociatedInformationService : ServiceBase<CreateAssociatedInformationService.Parameters, object>
  {
    public ProjectSession Session { get; }

    public CreateAssociatedInformationService(ProjectSession session)
    {
      // A null session fails here, so Session is set only with a real session.
      Contract.RequiresNotNull(session, nameof(session));

      Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters.Medium, nameof(parameters.Medium));
      Contract.RequiresNotNull(parameters.WorkUnit, nameof(parameters.WorkUnit));
    }

    public static ServiceResult<CreateAssociatedInformationService, object> Execute(ProjectSession session, Parameters parameters)
    {
      Contract.RequiresNotNull(session, nameof(session));

      return session.ExecuteService<CreateAssociatedInformationService, Parameters, object>(parameters);
    }

    public struct Parameters
    {
      public Medium Medium { get; set; }
      public WorkUnit WorkUnit { get; set; }
      public bool AlwaysOverwriteExisting { get; set; }
    }
  }
}
