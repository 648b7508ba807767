/*
 * Opens the source behind a quotation location in a document viewer and moves the viewer to that
 * location. Execute goes through the session. The merit check claims the request only when the
 * source is one of the project's documents or memos; otherwise the service is incapable. Execution
 * opens the viewer, or reuses an open one, through OpenDocumentService, activating it when asked.
 * It then shows the location as a text match, an address location or both, depending on which
 * interfaces the viewer implements, and returns the viewer host.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Services
{
  public class ShowLocationActionService : ServiceBase<ShowLocationActionService.Parameters, DocumentViewerHost>
  {
    #region Fields, Properties
    private ProjectUiSession Session;
    #endregion

    #region ctor
    public ShowLocationActionService(ProjectUiSession session)
    {
      Session = session;
    }
    #endregion

    #region Overrides
    /// <summary>
    /// Only the location is required; the source is tested in the merit check instead.
    /// </summary>
    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters, nameof(parameters));
      Contract.RequiresNotNull(parameters.Location, nameof(parameters.Location));
    }

    #region API methods
    public static ServiceResult<ShowLocationActionService, DocumentViewerHost> Execute(ProjectSession session, Parameters parameters)
    {
      Contract.RequiresNotNull(session, nameof(session));

      return session.ExecuteService<ShowLocationActionService, Parameters, DocumentViewerHost>(parameters);
    }
    #endregion

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
      // Comparing with == true makes a null session, project or document collection count as not
      // found instead of throwing.
      var isDocument = Session?.Project?.Documents?.Contains(parameters.Source) == true;
      if (isDocument)
      {
        return new ServiceMerit(ServiceMerit.MeritEnum.Optimum); //MUST NOT BE DOWNGRADED!
      }

      var isMemo = Session?.Project?.Memos?.Contains(parameters.Source) == true;
      if (isMemo)
      {
        return new ServiceMerit(ServiceMerit.MeritEnum.Optimum); //MUST NOT BE DOWNGRADED!
      }


      return new ServiceMerit(ServiceMerit.MeritEnum.Uncapable);
    }

    protected override DocumentViewerHost InternalExecute(Parameters parameters)
    {
      // Without Activate, a viewer that is already open is returned but not brought forward.
      var mode = OpenDocumentService.OpenMode.OpenNewOrReturnExisting;
      if (parameters.Activate)
      {
        mode = OpenDocumentService.OpenMode.OpenNewOrReturnExistingAndActivate;
      }
      var service = OpenDocumentService.Execute(Session, new OpenDocumentService.Parameters
      {
        Source = parameters.Source,
        UiService = parameters.UiService,
        OpenMode = mode
      });

      // The two checks are independent: a viewer with both interfaces gets both calls, and one
      // with neither is returned without moving.
      if (service.Result.DocumentViewer is ITextMatchViewer viewer)
      {
        viewer.ShowTextMatch(parameters.Location);
      }

      if (service.Result.DocumentViewer is IGisMatchViewer viewerV2)
      {
        viewerV2.ShowAddressLocation(parameters.Location);
      }

      return service.Result;
    }
    #endregion

    #region Parameters
    /// <summary>
    /// Source decides the merit, Location is where the viewer moves, and Activate picks the open
    /// mode.
    /// </summary>
    public struct Parameters
    {
      public Model.QuotationLocation.ILocation Location;
      public Source Source;
      public IBasicUiService UiService;
      public bool WasMouseInitiated;
      public bool Activate;
    }
    #endregion
  }
}
