/*
 * Supplies the video variant of MP4 generation. Length comes from the configured mean video
 * length. GetPresentationStreams builds an H.264 stream at a randomly chosen resolution, with
 * frames drawn by a TestVideoGenerator. In most videos it adds an AAC track fed by a
 * TestAudioGenerator. The base class writes these streams into the MP4 file.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.WorkflowPipeline;
using RENVETIX.ElsaTia.Model.MediaModel;
using Bitmap = System.Drawing.Bitmap;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation;
using Image = System.Drawing.Image;
using Stream = RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation.Stream;


namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    class CreateVideoMediaStep : CreateMultimediaMediaStep
    {
        public override UiString ProgressStatusText => "Creating Video Media".NlsNeutral().UiString();


        #region Methods
        protected override int GetTypeDistribution(DataParameters.DocumentParameters documentParameters) => documentParameters.TypeDistributionVideo;
        protected override int GetReusagePercent(DataParameters.DocumentParameters documentParameters) => documentParameters.MediumReusePercentVideo;

        protected override MediaContentType MediaContentType => MediaContentType.Video;
        protected override List<MediumProvider> GetNewMediaCollection(Result result) => result.VideoMedia;
        protected override int GetMeanTime(DataParameters.DocumentParameters parameters) => parameters.VideoDocumentMeanLength;
        protected override Stream[] GetPresentationStreams(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration, String filename)
        {
            // The header shows the creation time and the footer the MP4 file name, so every frame
            // identifies when and as which file it was made.
            var videoGenerator = new TestVideoGenerator();
            videoGenerator.Header = DateTime.Now.ToString();
            videoGenerator.Footer = filename;
            // The background is decoded from an embedded JPEG, and the generator scales it to each
            // frame.
            videoGenerator.BackgroundImage = Image.FromStream(typeof(CreateVideoMediaStep).Assembly.GetManifestResourceStream(@"RENVETIX.ATLASti.ApplicationModules.Developer.TestData.Resources.Video_Background.jpg")) as Bitmap;

            // One draw picks the resolution: below 0.4 gives 640x480, 0.4 up to 0.8 gives
            // 1280x720, and the rest give 1920x1080, roughly 40/40/20 percent. All three use a
            // 25/1 frame rate, and the bit rate grows with frame size.
            var uniform = SimpleRNG.GetUniform();
            VideoStream ourVideoStream;
            if (uniform < .4)
                ourVideoStream = new H264VideoStream(640, 480, 25, 1, 1000000, videoGenerator.GenerateImage);//640x480 25fps 1Mbps
            else if (uniform < .8)
                ourVideoStream = new H264VideoStream(1280, 720, 25, 1, 3000000, videoGenerator.GenerateImage);//1280x720 25fps 3Mbps
            else
                ourVideoStream = new H264VideoStream(1920, 1080, 25, 1, 6000000, videoGenerator.GenerateImage);//1920x1080 25fps 6Mbps

            // A second, independent draw adds audio to about 80 percent of videos.
            if (SimpleRNG.GetUniform() < .8)
            {
                // The channel count is drawn as 1 or 2, which selects mono or stereo in
                // TestAudioGenerator; GenerateAudio throws for any other count.
                var channels = SimpleRNG.UniformInt(1, 2);
                // A new generator per video keeps its tone positions from carrying over between
                // files.
                TestAudioGenerator audioTrack = new TestAudioGenerator();
                return new Stream[] {ourVideoStream, new AacAudioStream(48000, channels, AacAudioStream.BitRate.Kbps128, audioTrack.GenerateAudio)};//48khz mono/stereo 128kbps
            }
            else
                return new Stream[] {ourVideoStream};
        }
        #endregion
    }
}
