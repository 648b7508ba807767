/*
 * Supplies the audio-specific settings and stream content to the multimedia media-creation base.
 * Its share of documents comes from TypeDistributionAudio, its reuse rate from
 * MediumReusePercentAudio and its mean length from AudioDocumentMeanLength. Existing library media
 * are matched on MediaContentType.Audio, and new providers are collected in result.AudioMedia.
 * CleanupMediaStep later disposes that list. Each generated medium gets one AAC audio stream
 * filled by a TestAudioGenerator.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    using System.Collections.Generic;

    using Common;
    using CoreFramework.WorkflowPipeline;
    using BusinessFramework.Multimedia.Generation;
    using Model.MediaModel;
    using static DataParameters;


    internal class CreateAudioMediaStep : CreateMultimediaMediaStep
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Creating Audio Media".NlsNeutral().UiString();

        #endregion

        #region Overrides of CreateMediaStep

        /// <summary>
        /// Weight of audio in the document type distribution; CreateMediaStep divides it by the sum
        /// of all six type weights to size this step.
        /// </summary>
        protected override int GetTypeDistribution(DocumentParameters documentParameters)
        {
            return documentParameters.TypeDistributionAudio;
        }

        /// <summary>
        /// Percentage of this step's iterations that reuse an existing audio medium instead of
        /// generating one.
        /// </summary>
        protected override int GetReusagePercent(DocumentParameters documentParameters)
        {
            return documentParameters.MediumReusePercentAudio;
        }

        protected override MediaContentType MediaContentType => MediaContentType.Audio;

        /// <summary>
        /// New and reused audio providers are appended here, so CleanupMediaStep's audio loop
        /// disposes them.
        /// </summary>
        protected override List<MediumProvider> GetNewMediaCollection(Result result)
        {
            return result.AudioMedia;
        }

        #endregion

        #region Overrides of CreateMultimediaMediaStep

        protected override int GetMeanTime(DocumentParameters parameters)
        {
            return parameters.AudioDocumentMeanLength;
        }

        /// <summary>
        /// Builds the streams for one generated audio medium. A new TestAudioGenerator is created
        /// per call, and its GenerateAudio method is passed as the sample callback.
        /// </summary>
        protected override Stream[] GetPresentationStreams(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration, string filename)
        {
            // Channel count is drawn by UniformInt(1, 2) and passed straight to the AAC stream.
            int channelCount = SimpleRNG.UniformInt(1, 2);

            var audioGenerator = new TestAudioGenerator();

            // A single AAC stream with fixed 48000 and Kbps128 settings; only the channel count
            // varies between media.
            return new Stream[]
            {
                new AacAudioStream(48000, channelCount, AacAudioStream.BitRate.Kbps128, new AudioSampleGenerator(audioGenerator.GenerateAudio)),
            };
        }

        #endregion
    }
}
