/*
 * Randomizes, in place, the order of each of the five generated media lists. Later steps reading
 * these lists therefore see media in random order instead of creation order. The step returns the
 * total number of media across all five lists.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    class ShuffleMediaStep : PipelineStep
    {
        public override UiString ProgressStatusText => "Shuffling Media".NlsNeutral().UiString();


        #region Methods
        protected override int ExecuteWorker(PipelineInstance<PipelineParameters> pipelineInstance, Result result)
        {
            ShuffleMedia(result.TextMedia);
            ShuffleMedia(result.PdfMedia);
            ShuffleMedia(result.GraphicMedia);
            ShuffleMedia(result.AudioMedia);
            ShuffleMedia(result.VideoMedia);
            return result.TextMedia.Count + result.PdfMedia.Count + result.GraphicMedia.Count + result.AudioMedia.Count + result.VideoMedia.Count;
        }
        /// <summary>
        /// Items move only within their own list; media of different types are never mixed.
        /// </summary>
        private void ShuffleMedia(List<MediumProvider> media) => SimpleRNG.UniformShuffle(media);
        #endregion
    }
}
