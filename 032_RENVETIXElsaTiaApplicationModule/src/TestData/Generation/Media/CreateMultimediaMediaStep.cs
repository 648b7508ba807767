/*
 * Builds one MP4 test medium per call, with the subclass supplying the mean duration and the audio
 * and video streams. GenerateMedium draws a random length and asks the subclass for streams. It
 * then writes the presentation to a GUID-named file in the user temp folder. That file is returned
 * as a TempFileMediumProvider, which deletes it on Dispose.
 */
using MediaFoundation;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using Stream = RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation.Stream;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    abstract class CreateMultimediaMediaStep : CreateMediaStep
    {
        #region Methods
        protected abstract int GetMeanTime(DataParameters.DocumentParameters parameters);

        protected abstract Stream[] GetPresentationStreams(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration, string filename);

        protected override MediumProvider GenerateMedium(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration)
        {
            string filename = System.Guid.NewGuid().ToString() + ".mp4";
            string tempPath = System.IO.Path.Combine(RENVETIX.ElsaTia.Common.Content.FolderManager.Current.SpecialFolderUserTemp(), filename);

            int meanTime = GetMeanTime(pipelineInstance.Parameters.DataParameters.Documents);

            // Length in seconds is an exponential draw whose mean is the configured meanTime.
            var duration = SimpleRNG.GetExponential(meanTime);
            // The file name is handed on so the video generator can stamp it into each frame's
            // footer.
            var streams = GetPresentationStreams(pipelineInstance, result, executeData, iteration, filename);

            Multimedia.ExecuteMtaThreaded(() =>
            {
                // Media Foundation time is in 100-ns ticks, so a 12.5 s draw becomes 125,000,000
                // ticks.
                Mpeg4Presentation presentation = new Mpeg4Presentation(tempPath, new MediaFoundation.Time((long) (duration * 1e7)), streams);
                presentation.WriteFile();
            });

            return new TempFileMediumProvider(tempPath);
        }
        #endregion
    }
}
