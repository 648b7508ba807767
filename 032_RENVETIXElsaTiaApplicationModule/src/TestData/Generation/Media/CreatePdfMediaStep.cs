/*
 * Produces PDF test media by copying an embedded PDF resource into a new temp file. The overrides
 * feed the shared CreateMediaStep logic with the PDF type share, the PDF reuse percentage, the Pdf
 * content type and result.PdfMedia as the list for new media.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.MediaModel;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    class CreatePdfMediaStep : CreateMediaStep
    {
        public override UiString ProgressStatusText => "Creating PDF Media".NlsNeutral().UiString();


        #region Methods
        protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionPDF;
        protected override int GetReusagePercent(DataParameters.DocumentParameters documentParameters) => documentParameters.MediumReusePercentPDF;
        protected override MediaContentType MediaContentType => MediaContentType.Pdf;

        protected override List<MediumProvider> GetNewMediaCollection(Result result) => result.PdfMedia;

        protected override MediumProvider GenerateMedium(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration)
        {
            // The id selects the numbered resource with two-digit formatting, so id 1 names
            // Test_Pdf_01.pdf.
            var id = SimpleRNG.UniformInt(1, 1);
            var resourceName = $"RENVETIX.ATLASti.ApplicationModules.Developer.TestData.Resources.Test_Pdf_{id:00}.pdf";
            
            // A GUID file name keeps each generated copy distinct in the shared temp folder.
            string filename = System.Guid.NewGuid().ToString() + ".pdf";
            string tempPath = System.IO.Path.Combine(RENVETIX.ElsaTia.Common.Content.FolderManager.Current.SpecialFolderUserTemp(), filename);

            // The resource is read whole into memory using its Length and written out; the using
            // block closes the resource stream before the provider takes over the file.
            using(var stream = typeof(CreateGraphicMediaStep).Assembly.GetManifestResourceStream(resourceName))
                System.IO.File.WriteAllBytes(tempPath, stream.ReadBytes((int)stream.Length));

            // Ownership of the temp file passes to the provider, which deletes it when disposed.
            return new TempFileMediumProvider(tempPath);
        }
        #endregion
    }
}
