/*
 * Adds PDF documents, counted by the PDF share of the distribution, through the shared
 * document-adding logic.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Documents;

internal class CreatePdfDocumentsStep : CreateDocumentUsingStandardLogicStep
{
    public override UiString ProgressStatusText => "Creating PDF Documents".NlsNeutral().UiString();

    protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionPDF;

    /// <summary>
    /// Iteration n reads the nth PDF medium, so PdfMedia must hold at least this step's count.
    /// </summary>
    protected override MediumProvider GetMedium(Result result, int iteration) => result.PdfMedia[iteration];
}
