/*
 * Adds text documents, counted by the text share of the distribution, through the shared
 * document-adding logic.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal class CreateTextDocumentsStep : CreateDocumentUsingStandardLogicStep
{
    public override UiString ProgressStatusText => "Creating Text Documents".NlsNeutral().UiString();

    protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionText;

    /// <summary>
    /// Iteration n reads the nth text medium, so TextMedia must hold at least this step's count.
    /// </summary>
    protected override MediumProvider GetMedium(Result result, int iteration) => result.TextMedia[iteration];
}
