/*
 * Adds the graphics steps to the pipeline of this GetEndnoteImportPipelineStepsService subclass:
 * the file quality check under key 5100 and the conversion under 6100, with new step instances on
 * each call.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
public class GetGraphicsEndnotePipelineStepsService : GetEndnoteImportPipelineStepsService
{
    #region Overriden Methods

    protected override void InternalExecute(GetPipelineStepsService.Parameters parameters)
    {
        parameters.AddStep(5100.0, new CheckGrahicsFileQualityStep());
        parameters.AddStep(6100.0, new ConvertGraphicFilesStep());
    }

    #endregion
}
