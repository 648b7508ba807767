using JetBrains.Annotations;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
public class ConvertGraphicFilesStep : ConvertFilesStep
{
    #region Overriden Methods

    /// <summary>
    /// Graphic files are used unchanged: the requested file itself becomes the contents file.
    /// </summary>
    protected override void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
        // no conversion required for graphic files at the moment, so use the contents file as is (or as we receive it)
        groupItem.ContentsFilePath = groupItem.RequestedFilePath;
        // The accessor is created only after ContentsFilePath is set, since it is built from the
        // item.
        CreateSourceMediaAccessor(pipelineInstance, groupItem);
    }

    protected override MediaContentType MediaContentType => MediaContentType.GraphicsFile;

    #endregion
}
