/*
 * Looks up a document analysis provider for a document. The static helper checks its arguments,
 * packs the session and document into Parameters, asks the session for a
 * DocumentAnalysisProviderService and executes it with the same parameters. If the lookup yields
 * no service, the result is null.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis.Services
{
  public abstract class DocumentAnalysisProviderService : ServiceBase<DocumentAnalysisProviderService.Parameters, IDocumentAnalysisProvider>
  {
    /// <inheritdoc />
    protected override void CheckParameters(Parameters parameters)
    {
      Contract.RequiresNotNull(parameters.Document, nameof(parameters.Document));
      Contract.RequiresNotNull(parameters.Session, nameof(parameters.Session));
    }



    public static IDocumentAnalysisProvider GetDocumentAnalysisProvider(ProjectSession session, Model.CoreModel.Document document)
    {
      Contract.RequiresNotNull(document, nameof(document));
      Contract.RequiresNotNull(session, nameof(session));
      var parameters = new Parameters { Session = session, Document = document };
      // The session is cast to Session, so a ProjectSession of any other type throws
      // InvalidCastException.
      return ((Session)session).GetService<DocumentAnalysisProviderService, Parameters>(parameters)?.Execute(parameters);
    }



    public struct Parameters
    {
      public ProjectSession Session { get; set; }
      public Model.CoreModel.Document Document { get; set; }
    }
  }
}
