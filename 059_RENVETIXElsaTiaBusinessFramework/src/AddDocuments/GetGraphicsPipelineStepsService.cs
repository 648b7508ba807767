/*
 * Gives the general document-adding pipeline the graphics file quality check at key 5100 and the
 * graphics conversion at key 6100, with new step instances on each call.
 */
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services;

namespace RENVETIX.ElsaTia.BusinessFramework.Graphics.AddDocuments;

[UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
internal class GetGraphicsPipelineStepsService : GetPipelineStepsService
{
    #region Overriden Methods

    protected override void InternalExecute(Parameters parameters)
    {
        parameters.AddStep(5100.0, new CheckGrahicsFileQualityStep());
        parameters.AddStep(6100.0, new ConvertGraphicFilesStep());
    }

    #endregion
}
