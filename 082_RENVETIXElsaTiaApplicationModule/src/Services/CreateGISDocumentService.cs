using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Services
{
    /// <summary>
    /// Creates a geo document, optionally inside a folder, through the session's service
    /// resolution.
    /// </summary>
    public class CreateGISDocumentService : ServiceBase<CreateGISDocumentService.Parameters, Document>
    {
        /// <summary>
        /// Processes the service call.
        /// </summary>
        /// <param name="session"> The session in which the service is executed. </param>
        /// <param name="uiService">The UI service is used to present dialogs to the user and to prevent blocking the UI thread with job
        /// synchronous work. </param>
        /// <returns> Returns a ServiceCallResult wrapping the service execution result. </returns>
        public static ServiceResult<CreateGISDocumentService, Document> Execute(ProjectUiSession session, IUiService uiService)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));
            var parameters = new Parameters(uiService);
            return session.ExecuteService<CreateGISDocumentService, Parameters, Document>(parameters);
        }

        /// <summary>
        /// Same as the overload above, but the new document is placed in the given folder.
        /// </summary>
        public static ServiceResult<CreateGISDocumentService, Document> Execute(ProjectUiSession session, IUiService uiService, Folder folder)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));
            var parameters = new Parameters(uiService, folder);
            return session.ExecuteService<CreateGISDocumentService, Parameters, Document>(parameters);
        }

        /// <summary>
        /// A null Folder is passed to the action unchanged.
        /// </summary>
        public struct Parameters
        {
            public IUiService Service { get; set; }
            public Folder Folder { get; set; }
            public Parameters(IUiService service, Folder folder = null)
            {
                Service = service;
                Folder = folder;
            }
        }

        public ProjectUiSession Session { get; }

        /// <summary>
        /// Initializes a new instance of the CreateGISDocumentService class. 
        /// </summary>
        /// <param name="session"> The session in which this service is executed. </param>
        public CreateGISDocumentService(ProjectUiSession session)
        {
            Session = session;
        }

        #region ServiceBase implementation

        /// <summary>
        /// Checks input parameters for validity.
        /// </summary>
        /// <param name="parameters">The input parameters for the service call.</param>
        protected override void CheckParameters(Parameters parameters)
        {
            Contract.RequiresNotNull(parameters, nameof(parameters));
            Contract.RequiresNotNull(parameters.Service, nameof(parameters.Service));
        }

        /// <summary>
        /// To be overridden by derived classes. Must do the actual work of the service.
        /// </summary>
        /// <param name="parameters">Input parameters for the service call.</param>
        protected override Document InternalExecute(Parameters parameters)
        {
            // Stays null unless the work function runs and action.Execute returns, so cancellation
            // or an error before that gives null.
            Document document = null;

            // The folder is set on the action before any work starts, so the work unit sees it.
            var action = new CreateNewGISDocumentAction(Session) {Folder = parameters.Folder};

            parameters.Service.ExecuteWork(
                true,
                UiStrings.Global__Create_Geo_Document.UiString(),
                UiStrings.Global__Create_Geo_Document.UiString(),
                UiStrings.Global__Creating_Geo_Document.UiString(),
                UiStrings.CreateGISDocumentService__Geo_Document_Created.UiString(),
                UiString.Null,
                UiStrings.Global__Error_Creating_Geo_Documents.UiString(),
                wu =>
                {
                    // The document is captured from inside the work function; this is the only
                    // place it is assigned.
                    document = action.Execute(wu);
                    return WorkUnit.WorkOutcome.Completed;
                });
            return document;
        }

        /// <summary>
        /// Calculates and returns the the merit of the service for the given request. If the merit is 0, the service will
        /// not be executed. Execution is performed for the first resolver service that has the highest
        /// merit. If no service is found to fulfil the request (all services report
        /// 0 merit), the first service that is found that does not implement IServiceOptions
        /// is used. If this fall back search also fails to find a resolver, execution fails. 
        /// </summary>
        /// <param name="parameters">The input parameters of the service request.</param>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            // Claims every request with full merit, whatever the parameters hold.
            return new ServiceMerit(ServiceMerit.MeritEnum.Full);
        }
        #endregion
    }
}
