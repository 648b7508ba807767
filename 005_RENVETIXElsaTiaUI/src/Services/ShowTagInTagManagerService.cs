/*
 * Defines the parameters and session entry point for showing tags in a tag manager. Execute hands
 * a tag list and a set of tag names to the session, and this class bids minimum merit for any
 * parameters.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Services
{
  public class ShowTagInTagManagerService : ServiceBase<ShowTagInTagManagerService.Parameters>
  {
    public ProjectUiSession Session { get; }

    #region ctor
    /// <summary>
    /// Rejects a null session at construction, so Session is non-null afterwards.
    /// </summary>
    public ShowTagInTagManagerService(ProjectUiSession session)
    {
      Contract.RequiresNotNull(session, nameof(session));
      Session = session;
    }
    #endregion

    // Check input parameters
    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters, nameof(parameters));
    }

    // Determines Criteria
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      return new ServiceMerit(ServiceMerit.MeritEnum.Minimum);
    }

    protected override void InternalExecute(Parameters parameters)
    {

    }

    public static ServiceResult<ShowTagInTagManagerService> Execute(ProjectUiSession session, Parameters parameters)
    {
      return session.ExecuteService<ShowTagInTagManagerService, Parameters>(parameters);
    }

    /// <summary>
    /// The tag list and the name set are separate fields; in a default struct both are null.
    /// </summary>
    public struct Parameters
    {
      public List<Model.CoreModel.Tag> Tags;
      public HashSet<string> TagNames;
    }
  }
}
