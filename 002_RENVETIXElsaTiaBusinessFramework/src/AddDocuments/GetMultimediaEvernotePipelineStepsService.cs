/*
 * Adds four multimedia steps to this import pipeline: a quality check at 5200, video conversion at
 * 6200, audio conversion at 6210 and presentation-info storage at 7600. The storage step reads the
 * info that the conversion steps cache, so its number comes after theirs.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;

internal class GetMultimediaEvernotePipelineStepsService : GetEvernoteImportPipelineStepsService
{
    protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
    {
        parameters.AddStep(5200, new CheckMultimediaFileQualityStep());
        parameters.AddStep(6200, new ConvertVideoFilesStep());
        parameters.AddStep(6210, new ConvertAudioFilesStep());
        parameters.AddStep(7600, new StorePresentationInfoStep());
    }
}
