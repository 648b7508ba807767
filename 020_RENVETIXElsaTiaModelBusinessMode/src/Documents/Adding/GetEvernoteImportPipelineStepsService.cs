/*
 * Provider service that registers the Evernote import steps, each with an order number, into a
 * shared Parameters object. ExecuteEvernoteSteps creates that object, has the session run this
 * service type's providers on it and returns the collected steps. The numbers leave gaps between
 * steps. Group creation at 7200 follows model creation at 7100 because CreateDocumentGroupsStep
 * skips items that have no document.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.EvernoteExport.EvernoteModel;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding
    
{
    public class GetEvernoteImportPipelineStepsService : GetPipelineStepsService
    {
        protected override void InternalExecute(Parameters parameters)
        {
            // create a list of supporteed types. then do the rejection of unsupported files
            parameters.AddStep(1000, new GenerateSupportedFileTypesStep());
            // Evernote resolution sits after the supported file types are generated and before
            // unsupported files are rejected.
            parameters.AddStep(2200, new ResolveEvernoteStep());
            parameters.AddStep(3000, new RejectUnsupportedFilesStep());
            parameters.AddStep(3900, new ValidateAfterRejectStep());
            parameters.AddStep(4000, new GroupItemsStep());
            parameters.AddStep(4100, new CheckExistingStep());
            parameters.AddStep(6900, new RejectUnrecognizedFilesSteps());
            parameters.AddStep(7000, new SetDocumentNamesStep());
            parameters.AddStep(7100, new CreateModelStep());
            parameters.AddStep(7200, new CreateDocumentGroupsStep());
        }

       

        /// <summary>
        /// Executes the get steps services
        /// </summary>
        /// <param name="session">The session</param>
        /// <returns></returns>
        public static PipelineStep[] ExecuteEvernoteSteps(ProjectSession session)
        {
            // A null session fails here, before any service runs.
            session.RequiresNotNull("session");
            var parameters = new Parameters();
            session.ExecuteMultipleProviderService<GetEvernoteImportPipelineStepsService, Parameters>(parameters);
            return parameters.GetSteps();
        }
    }
}
