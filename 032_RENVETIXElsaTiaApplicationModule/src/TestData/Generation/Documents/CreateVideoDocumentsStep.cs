/*
 * Adds video documents, counted by the video share of the distribution, through the shared
 * document-adding logic.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal class CreateVideoDocumentsStep : CreateDocumentUsingStandardLogicStep
{
    public override UiString ProgressStatusText => "Creating Video Documents".NlsNeutral().UiString();

    protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionVideo;

    /// <summary>
    /// Iteration n reads the nth video medium, so VideoMedia must hold at least this step's count.
    /// </summary>
    protected override MediumProvider GetMedium(Result result, int iteration) => result.VideoMedia[iteration];
}
