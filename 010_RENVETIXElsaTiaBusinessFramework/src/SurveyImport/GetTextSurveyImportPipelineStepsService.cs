using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;
using RENVETIX.ElsaTia.Model.BusinessModel.SurveyImport;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.SurveyImport;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.SurveyImport
{
    /// <summary>
    /// Provides the PipelineSteps specific to importing a survey into ATLAS.ti for an AHTML file.
    /// </summary>
    public class GetTextSurveyImportPipelineStepsService : GetSurveyImportPipelineStepsService
    {
        protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
        {
            // Position 2000 sets where this step runs relative to the other survey import steps.
            // Changing it changes the order of execution.
            parameters.AddStep(2000, new CreateSurveyDocumentStep());
        }
    }
}
