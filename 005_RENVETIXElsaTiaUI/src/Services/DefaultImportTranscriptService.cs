/*
 * Decides whether a transcript can be imported for a multimedia document, and runs that import
 * through the session's service mechanism. CanImportTranscript first applies checks that need no
 * service lookup: a medium exists, its type is multimedia, and its content exists. Only then does
 * it ask for the service's merit via QueryMerit. Execute hands the session a Parameters value that
 * wraps the document. The class is abstract, so the import work lives in a subclass.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using System;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultImportTranscriptService : ServiceBase<DefaultImportTranscriptService.Parameters>
{
    #region public methods

    public static ServiceMerit QueryMerit(
        ProjectUiSession session,
        Parameters parameters)
    {
        // The merit comes back through the out argument, and the service instance the call returns
        // is discarded here.
        session.GetService<DefaultImportTranscriptService, Parameters>(parameters, out var merit);
        return merit;
    }

    public static ServiceResult<DefaultImportTranscriptService> Execute(
        ProjectUiSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultImportTranscriptService, Parameters>(parameters);
    }

    #endregion

    #region properties

    public ProjectUiSession Session { get; }

    #endregion

    #region constructors

    protected DefaultImportTranscriptService(
        ProjectUiSession session)
    {
        this.Session = session;
    }

    #endregion

    #region methods

    protected override void CheckParameters(Parameters parameters)
    {
        // Parameters is a struct, so only the wrapped document can be null, for example in
        // default(Parameters).
        if(parameters.MultimediaDocument is null)
        {
            throw new ArgumentNullException(nameof(Parameters.MultimediaDocument));
        }
    }

    public static bool CanImportTranscript(
        ProjectUiSession session,
        Document document)
    {
        // The null-conditional covers both a null document and a document without a medium.
        if(document?.Medium is null)
        {
            return false;
        }

        if(!document.Medium.MediaType.IsKindOfMultiMedia())
        {
            return false;
        }

        if(!session.GetContentReadAccess(document.Medium).ContentExists())
        {
            return false;
        }

        // The merit is queried last, after every cheaper check has passed.
        var merit = QueryMerit(session, new Parameters(document));

        return merit.IsCapable;
    }

    #endregion

    #region structs

    public struct Parameters
    {
        public Document MultimediaDocument { get; }

        public Parameters(Document document)
        {
            this.MultimediaDocument = document;
        }
    }

    #endregion
}
