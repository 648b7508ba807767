/*
 * Adds four multimedia steps, each with a number passed to AddStep: a file quality check at 5200,
 * video conversion at 6200, audio conversion at 6210 and presentation-info storage at 7600.
 * Storage has the highest number, after both conversion steps that cache the info it reads.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments
{
    internal class GetMultimediaEndnotePipelineStepsService : GetEndnoteImportPipelineStepsService
    {
	    protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
        {
            parameters.AddStep(5200, new CheckMultimediaFileQualityStep());
			parameters.AddStep(6200, new ConvertVideoFilesStep());
			parameters.AddStep(6210, new ConvertAudioFilesStep());
			parameters.AddStep(7600, new StorePresentationInfoStep());
        }
    }
}
