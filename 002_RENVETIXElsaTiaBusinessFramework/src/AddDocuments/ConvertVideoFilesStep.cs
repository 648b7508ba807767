/*
 * Video variant of the shared conversion step. It accepts whatever the base step accepts except
 * audio groups, and it passes the requested file path through unchanged as the media file.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;

public class ConvertVideoFilesStep : ConvertMultimediaFileStep
{
    protected override MediaContentType MediaContentType => MediaContentType.Video;

    /// <summary>
    /// A rejection by the base check wins first, and audio groups are left for the audio step.
    /// </summary>
    protected override bool ShouldProcess(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
        if (!base.ShouldProcess(pipelineInstance, groupItem))
            return false;

        // If it's Audio, we don't need to convert it
        if (groupItem.MediaContentType == MediaContentType.Audio)
            return false;

        return true;
    }

    /// <summary>
    /// If RequestedFilePath is null, the base Process marks the group as Error and stops.
    /// </summary>
    protected override string GetMultimediaFile(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
        return groupItem.RequestedFilePath;
    }
}
