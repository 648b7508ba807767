using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.Text;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Generation.Media
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;

    using Common;
    using RENVETIX.ElsaTia.Common.Content;
    using CoreFramework.WorkflowPipeline;
    using Model.MediaModel;
    using static DataParameters;

    internal class CreateGraphicMediaStep : CreateMediaStep
    {
        #region Overrides of Step

        public override UiString ProgressStatusText =>
            "Creating Graphic Media".NlsNeutral().UiString();

        #endregion

        #region Overrides of CreateMediaStep

        protected override int GetTypeDistribution(DocumentParameters documentParameters)
        {
            return documentParameters.TypeDistributionGraphic;
        }

        protected override int GetReusagePercent(DocumentParameters documentParameters)
        {
            return documentParameters.MediumReusePercentGraphic;
        }

        protected override MediaContentType MediaContentType => MediaContentType.Graphic;

        protected override List<MediumProvider> GetNewMediaCollection(Result result)
        {
            return result.GraphicMedia;
        }

        protected override MediumProvider GenerateMedium(PipelineInstance<PipelineParameters> pipelineInstance, Result result, MediaInfo executeData, int iteration)
        {
            // Width and height are drawn from exponential distributions with means 8/7 and 6/7 of
            // GraphicDocumentMeanSize, so the two means average to the configured size in a 4:3
            // ratio. For example, a mean size of 700 gives means of 800 wide and 600 high.
            int width = (int)SimpleRNG.GetExponential(pipelineInstance.Parameters.DataParameters.Documents.GraphicDocumentMeanSize * 1.142857143);
            int height = (int)SimpleRNG.GetExponential(pipelineInstance.Parameters.DataParameters.Documents.GraphicDocumentMeanSize * 0.857142857);

            // Truncates each side down to a multiple of 16 with a floor of 16: 37 becomes 32, and
            // 10 becomes 0 and then 16. This keeps the bitmap size valid even when the exponential
            // draw is tiny.
            width = (width / 16 * 16).AtLeast(16);
            height = (height / 16 * 16).AtLeast(16);

            using (var canvas = new Bitmap(width, height, PixelFormat.Format32bppPArgb))
            {
                using (Graphics gr = Graphics.FromImage(canvas))
                {
                    gr.Clear(Color.Gray);

                    // Pastes a random number of embedded test photos, as drawn by UniformInt(1,
                    // 10), onto a gray background.
                    int imageCount = SimpleRNG.UniformInt(1, 10);

                    for (int i = 0; i < imageCount; i++)
                    {
                        int index = SimpleRNG.UniformInt(1, 24);

                        // The index is formatted with two digits, so 3 becomes Test_Img_03.JPG.
                        // The name must match an embedded resource of this assembly.
                        string resourceName = $"RENVETIX.ElsaTia.ApplicationModules.Developer.TestData.Resources.Test_Img_{index:00}.JPG";

                        using (Stream streamData = typeof (CreateGraphicMediaStep).Assembly.GetManifestResourceStream(resourceName))
                        using (Bitmap testImg = Image.FromStream(streamData) as Bitmap)
                        {
                            // Centers the photo on a random canvas point. Parts that fall outside
                            // the canvas are clipped by the draw call.
                            int left = SimpleRNG.UniformInt(0, width) - testImg.Width/2;
                            int top = SimpleRNG.UniformInt(0, height) - testImg.Height/2;

                            gr.DrawImageUnscaled(testImg, left, top);
                        }
                    }
                }

                // The JPEG is written under a fresh GUID name in the user temp folder, so
                // concurrent or repeated runs get distinct files.
                string tempFileName = Guid.NewGuid() + ".jpg";
                string tempFilePath = Path.Combine(FolderManager.Current.SpecialFolderUserTemp(), tempFileName);

                canvas.Save(tempFilePath, ImageFormat.Jpeg);

                // The canvas is saved before the using block disposes it. The returned provider
                // holds only the file path.
                return new TempFileMediumProvider(tempFilePath);
            }
        }

        #endregion
    }
}
