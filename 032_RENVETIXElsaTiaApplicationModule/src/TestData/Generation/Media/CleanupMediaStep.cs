/*
 * Releases every temporary medium that the media-creation steps gathered in the result's five
 * medium lists (text, PDF, graphic, audio and video). It reads no parameters, so it has to run
 * after those steps have filled the lists and after later steps have finished using the providers.
 */
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    using Common;
    using CoreFramework.WorkflowPipeline;
    using static DataParameters;

    internal class CleanupMediaStep : RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.PipelineStep
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Cleaning-up Temporary Media".NlsNeutral().UiString();

        #endregion

        #region Overrides of PipelineStep

        /// <summary>
        /// Disposes the providers list by list. The same provider object can sit in a list more
        /// than once, because CreateMediaStep re-adds an already generated provider when it has
        /// nothing else to reuse, so Dispose may be called on one object repeatedly.
        /// </summary>
        protected override int ExecuteWorker(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            foreach (MediumProvider medium in result.TextMedia)
            {
                medium.Dispose();
            }

            foreach (MediumProvider medium in result.PdfMedia)
            {
                medium.Dispose();
            }

            foreach (MediumProvider medium in result.GraphicMedia)
            {
                medium.Dispose();
            }

            foreach (MediumProvider medium in result.AudioMedia)
            {
                medium.Dispose();
            }

            foreach (MediumProvider medium in result.VideoMedia)
            {
                medium.Dispose();
            }

            // The reported count is the number of list entries, duplicates included, not the
            // number of distinct providers.
            return result.TextMedia.Count + result.PdfMedia.Count + result.GraphicMedia.Count + result.AudioMedia.Count + result.VideoMedia.Count;
        }

        #endregion
    }
}
