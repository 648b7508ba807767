/*
 * Adds the four multimedia steps with their AddStep numbers: quality check 5200, video conversion
 * 6200, audio conversion 6210 and presentation-info storage 7600. The storage step reads the info
 * the conversion steps leave behind.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;

internal class GetMultimediaPipelineStepsService : GetPipelineStepsService
{
	protected override void InternalExecute(Parameters parameters)
	{
		parameters.AddStep(5200, new CheckMultimediaFileQualityStep());
		parameters.AddStep(6200, new ConvertVideoFilesStep());
		parameters.AddStep(6210, new ConvertAudioFilesStep());
		parameters.AddStep(7600, new StorePresentationInfoStep());
	}
}
