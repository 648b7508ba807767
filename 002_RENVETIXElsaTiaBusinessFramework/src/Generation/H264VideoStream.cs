/*
 * Describes an H.264 output video stream. It adds an average bitrate on top of the video settings
 * handled by VideoStream and writes it into the output media type after the base class has
 * configured it.
 */
using System;
using MediaFoundation;
using MediaFoundation.Alt;
using static MediaFoundation.MFMediaType;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation
{
    //================================================================================
    public class H264VideoStream : VideoStream
    {
        //............................................................................
        //. public

        public int AverageBitrate { get; }

        /// <summary>
        /// Fixes the encoded subtype to H.264, while dimensions and frame rate stay with the base
        /// class.
        /// </summary>
        public override SubType Subtype { get => SubType.Video.H264; }


        //............................................................................
        //. constructor

        public H264VideoStream(int width, int height, int framerateNumerator, int framerateDenumerator, int averageBitrate, VideoSampleGenerator generateSampleCallback)
            : base(width, height, framerateNumerator, framerateDenumerator, generateSampleCallback)
        {
            // Zero or negative bitrates are rejected; the base constructor has already run with
            // the other arguments by this point.
            if (averageBitrate <= 0) throw new ArgumentOutOfRangeException(nameof(averageBitrate));
            AverageBitrate = averageBitrate;
        }

        protected override void ConfigureOutputType(MediaType mediaType)
        {
            base.ConfigureOutputType(mediaType);
            // MF_MT_AVG_BITRATE is measured in bits per second, unlike the AAC stream's
            // byte-per-second value.
            mediaType.SetInt32(MFAttribute.MediaTypes.Video.MF_MT_AVG_BITRATE, AverageBitrate);
        }
    }
    //================================================================================
}
