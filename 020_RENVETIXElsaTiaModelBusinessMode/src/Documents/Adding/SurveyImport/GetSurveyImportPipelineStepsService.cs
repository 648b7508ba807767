using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport
{
   

    // Summary:
    //     Defines the process steps for a survey import
    public class GetSurveyImportPipelineStepsService : GetPipelineStepsService
    {
        protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
        {
            // The step numbers fix the execution order, and the gaps leave room for other
            // providers to insert steps in between. Items are grouped by content and checked against
            // the media already in the library before they are converted and modelled.
            parameters.AddStep(4000, new GroupItemsStep());
            parameters.AddStep(4100, new PipelineSteps.CheckExistingStep());
            parameters.AddStep(6000, new ConvertToDataTableStep());
            parameters.AddStep(7000, new SetDocumentNamesStep());
            // The model and document names have to exist before the codes and quotations can be
            // attached to them.
            parameters.AddStep(7100, new CreateModelStep());
            parameters.AddStep(7200, new CreateSurveyCodesAndQuotationsStep());
        }

        /// <summary>
        /// Runs every provider of this service on one parameter set and returns the steps they
        /// collected.
        /// </summary>
        public static PipelineStep[] GetSurveyImportSteps(ProjectSession session)
        {
            Common.Contract.RequiresNotNull(session, nameof(session));
            GetPipelineStepsService.Parameters parameters = new GetPipelineStepsService.Parameters();
            session.ExecuteMultipleProviderService<GetSurveyImportPipelineStepsService, GetPipelineStepsService.Parameters>(parameters);
            return parameters.GetSteps();
        }
    }
}
