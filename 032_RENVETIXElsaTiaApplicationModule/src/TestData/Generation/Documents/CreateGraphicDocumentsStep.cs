/*
 * Adds graphic documents, counted by the graphic share of the distribution, through the shared
 * document-adding logic.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal class CreateGraphicDocumentsStep : CreateDocumentUsingStandardLogicStep
{
    public override UiString ProgressStatusText => "Creating Graphic Documents".NlsNeutral().UiString();

    protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionGraphic;

    /// <summary>
    /// Iteration n reads the nth graphic medium, so GraphicMedia must hold at least this step's
    /// count.
    /// </summary>
    protected override MediumProvider GetMedium(Result result, int iteration) => result.GraphicMedia[iteration];
}
