/*
 * Shared base for the audio and video conversion steps that add documents. For an accepted group
 * item, Process asks the subclass for the media file path. If there is none, it fails the item.
 * Otherwise it records the path as the contents file, creates a source media accessor and builds a
 * presentation info from it. The presentation info is cached in the group's custom properties
 * under PresentationInfoKey, and StorePresentationInfoStep reads it from there later.
 */
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.AddDocuments;

public abstract class ConvertMultimediaFileStep : Model.BusinessModel.Documents.Adding.PipelineSteps.ConvertFilesStep
{
    /// <summary>
    /// A fresh object used as the dictionary key. Under default equality it matches only this exact
    /// reference.
    /// </summary>
    public static readonly object PresentationInfoKey = new();

    protected abstract string GetMultimediaFile(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem);

    protected override void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
        string multimediaFile = GetMultimediaFile(pipelineInstance, groupItem);
        // A null path ends processing with the group in Error and no contents file, so no accessor
        // or presentation info is created.
        if (multimediaFile == null)
        {
            groupItem.Status = Status.Error;
            groupItem.ContentsFilePath = null;
            return;
        }

        groupItem.ContentsFilePath = multimediaFile;

        // Create source media accessor.
        CreateSourceMediaAccessor(pipelineInstance, groupItem);

        // Runs after CreateSourceMediaAccessor, because the content handle here is built from
        // groupItem.SourceMediaAccessor.
        CreatePresentationInfo(pipelineInstance, groupItem);
    }

    private void CreatePresentationInfo(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
        MultimediaContentHandle content = new MediumBasedMultimediaContentHandle(groupItem.SourceMediaAccessor);
        CreatePresentationInfo(pipelineInstance, groupItem, content);
    }

    internal static PresentationInfo CreatePresentationInfo(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem, MultimediaContentHandle content)
    {
        // A cached info is returned as is. This also keeps the Add below from meeting a key that
        // is already present, so each group gets at most one info.
        groupItem.CustomProperties.TryGetValue(PresentationInfoKey, out object presentationInfoObject);
        PresentationInfo presentationInfo = presentationInfoObject as PresentationInfo;
        if (presentationInfo != null)
            return presentationInfo;

        // Create the presentation info
        presentationInfo = PresentationInfo.FromMultimediaContent(content, false);

        // Save the presentation info in the custom properties, so that it can be used later, either to store data or to populate the UI.
        groupItem.CustomProperties.Add(PresentationInfoKey, presentationInfo);

        return presentationInfo;
    }
}
