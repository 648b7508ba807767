/*
 * Adds audio documents, sized by the audio share of the document distribution, through the shared
 * document-adding logic of its base step.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal class CreateAudioDocumentsStep : CreateDocumentUsingStandardLogicStep
{
    public override UiString ProgressStatusText => "Creating Audio Documents".NlsNeutral().UiString();

    protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionAudio;

    /// <summary>
    /// Iteration n uses the nth audio medium, so AudioMedia needs at least as many entries as this
    /// step's count.
    /// </summary>
    protected override MediumProvider GetMedium(Result result, int iteration) => result.AudioMedia[iteration];
}
