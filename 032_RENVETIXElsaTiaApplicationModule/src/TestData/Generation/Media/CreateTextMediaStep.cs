/*
 * Generates rich text test documents and saves them straight into the project. GetExecuteData
 * attaches 24 image factories over embedded JPEG resources to the MediaInfo. Each GenerateMedium
 * call passes those factories to the text generator. It then persists the generated text through
 * the session and returns it as an ExistingMediumProvider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    class CreateTextMediaStep : CreateMediaStep
    {
        public override UiString ProgressStatusText => "Creating Text Media".NlsNeutral().UiString();


        #region Methods
        protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionText;
        protected override int GetReusagePercent(DataParameters.DocumentParameters documentParameters) => documentParameters.MediumReusePercentText;
        protected override MediaContentType MediaContentType => MediaContentType.Text;

        protected override List<MediumProvider> GetNewMediaCollection(Result result) => result.TextMedia;

        protected override MediaInfo GetExecuteData(PipelineInstance<PipelineParameters> pipelineInstance, Result result, int iterationCount)
        {
            // The base data is extended rather than replaced, so whatever CreateMediaStep puts
            // into MediaInfo is kept.
            MediaInfo executeData = base.GetExecuteData(pipelineInstance, result, iterationCount);
            Func<Stream>[] images = new Func<Stream>[24];
            // Resources are numbered 01 to 24, so i runs from 1 to 24 and each factory is stored
            // at i - 1.
            for(int i = 1; i <= 24; i++)
            {
                string tempPath = System.IO.Path.Combine(RENVETIX.ElsaTia.Common.Content.FolderManager.Current.SpecialFolderUserTemp(), System.Guid.NewGuid().ToString() + ".jpg");
                string resource = $"RENVETIX.ATLASti.ApplicationModules.Developer.TestData.Resources.Test_Img_{i:00}.JPG";

                // Each factory opens a fresh resource stream on every call instead of sharing one
                // open stream, so an image can be read any number of times. Because resource is
                // declared inside the loop, each lambda captures its own name.
                images[i - 1] = () => typeof(CreateGraphicMediaStep).Assembly.GetManifestResourceStream(resource);
            }
            executeData.TextImages = images;
            return executeData;
        }

        protected override MediumProvider GenerateMedium(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration)
        {
            DataParameters.DocumentParameters doc = pipelineInstance.Parameters.DataParameters.Documents;

            // Paragraph count is an exponential draw around the configured mean, passed through
            // AtLeast(1) and truncated to int, so a draw of 3.7 gives 3 paragraphs.
            int paragraphCount = (int)SimpleRNG.GetExponential(doc.TextDocumentMeanParagraphCount).AtLeast(1);
            // The generator receives the paragraph count, one uniform draw, twice a second uniform
            // draw and the shared image factories.
            var text = pipelineInstance.Parameters.GetTextGenerator(paragraphCount, SimpleRNG.GetUniform(), SimpleRNG.GetUniform() * 2, executeData.TextImages).GenerateText(true);
            // The text is saved through the session and work unit with document-usage migration,
            // so the medium already exists in the project and needs no temp file.
            var persistentText = text.Save(pipelineInstance.Parameters.Session, pipelineInstance.Parameters.WorkUnit,
                                           MigrateTextContentsParameters.ForDocumentUsage());

            return new ExistingMediumProvider(persistentText);
        }
        #endregion
    }
}
