/*
 * Persists the presentation info cached by the conversion steps onto each document item's target
 * medium. For an item that has not failed and whose group is audio or video, it reads the info
 * from the group's custom properties. Unless the medium already holds presentation info, it then
 * runs a SavePresentationInfoAction against the pipeline's work unit.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;

public class StorePresentationInfoStep : CoreFramework.WorkflowPipeline.PipelineProcessStep<AddDocumentsParameters, SingleDocumentWorkItem>
{
    protected override void Execute(PipelineInstance<AddDocumentsParameters> pipelineInstance, SingleDocumentWorkItem item)
    {
        if (item.Status == Status.Error)
            return;

        // The cached info is stored on the identifier group two levels up, not on the document
        // item itself.
        IdentifierGroupWorkItem groupWorkItem = item.ContainingGoup.ContainingGroup;

        // if the media type is not audio or video, ignore function
        if (groupWorkItem.MediaContentType != MediaContentType.Audio && groupWorkItem.MediaContentType != MediaContentType.Video)
            return;

        var presentationInfo = (PresentationInfo)groupWorkItem.CustomProperties.GetValueOrDefault(ConvertMultimediaFileStep.PresentationInfoKey);

        // A medium that already has presentation info is left as is and not overwritten.
        if (PresentationInfoServices.ContainsPresentationInfo(item.TargetMedium))
            return;

        // Create a signal to save the presentation info for that medium.
        new SavePresentationInfoAction(pipelineInstance.Parameters.Session, item.TargetMedium, presentationInfo).Execute(pipelineInstance.Parameters.WorkUnit);
    }
}
