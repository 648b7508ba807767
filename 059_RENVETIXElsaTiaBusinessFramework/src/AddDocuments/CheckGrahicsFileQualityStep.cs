/*
 * Confirms, while documents are being added, that a requested file really is a graphics file.
 * ShouldProcess lets the step run only when the base conditions hold and GraphicsFile is among the
 * proposed media content types. Process then asks FileSignatureChecker about the file at
 * RequestedFilePath and records the outcome on the group item as its MediaContentType.
 */
using JetBrains.Annotations;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.PipelineSteps;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
public class CheckGrahicsFileQualityStep : CheckFileQualityStep
{
    #region Overriden Methods

    protected override bool ShouldProcess(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
        // The base conditions are checked first, so a group item that the base step would skip is
        // never examined here.
        if (base.ShouldProcess(pipelineInstance, groupItem) == false) return false;

        return groupItem.ProposedMediaContentTypes.Any(type => type == MediaContentType.GraphicsFile);
    }

    protected override void Process(PipelineInstance<AddDocumentsParameters> pipelineInstance, IdentifierGroupWorkItem groupItem)
    {
        var checker = new FileSignatureChecker();

        if (checker.IsGraphicsFile(groupItem.RequestedFilePath))
        {
            groupItem.MediaContentType = MediaContentType.GraphicsFile;
        }
        else
        {
            groupItem.MediaContentType = MediaContentType.None;
            // A failed check does two things: it clears the media type to None and adds a
            // localized error to the item.
            groupItem.AddError(UiStrings.CheckGrahicsFileQualityStep__This_file_does_not_contain_graphic_elements〳Period〵.UiString());
        }
    }

    #endregion
}
