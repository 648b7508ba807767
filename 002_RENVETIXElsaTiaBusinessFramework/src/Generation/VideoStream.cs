using System;
using MediaFoundation;
using MediaFoundation.ReadWrite;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation
{
    /// <summary>
    /// Represents a video stream.
    /// </summary>
    public abstract class VideoStream : Stream
    {
        /// <summary>
        /// Gets the width of the video buffers.
        /// </summary>
        public int Width { get; }

        /// <summary>
        /// Gets the height of the video buffers.
        /// </summary>
        public int Height { get; }

        /// <summary>
        /// Gets the numerator of the stream frame rate.
        /// </summary>
        public int FramerateNumerator { get; }

        /// <summary>
        /// Gets the denominator of the stream frame rate.
        /// </summary>
        public int FramerateDenominator { get; }

        /// <summary>
        /// Gets the major type of the stream.
        /// </summary>
        public override MFMediaType.MajorType MajorType => MFMediaType.MajorType.Video;

        /// <summary>
        /// Gets the duration represented by a video sample according the the frame rate.
        /// </summary>
        public Time SampleDuration { get; }

        /// <summary>
        /// Called once per sample; returning false ends the stream.
        /// </summary>
        private readonly VideoSampleGenerator GenerateSampleCallback;

        /// <summary>
        /// Gets the number of bytes used by the buffers.
        /// </summary>
        internal override int BufferSize => this.Width * this.Height * 4;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoStream"/> class.
        /// </summary>
        /// <param name="width">The width of the video buffers.</param>
        /// <param name="height">The height of the video buffers.</param>
        /// <param name="framerateNumerator">The numerator of the stream frame rate.</param>
        /// <param name="framerateDenumerator">The denominator of the stream frame rate.</param>
        /// <param name="generateSampleCallback">A delegate that writes the video data into a buffer.</param>
        public VideoStream(int width, int height, int framerateNumerator, int framerateDenumerator, VideoSampleGenerator generateSampleCallback)
        {
            // All four values must be positive: a zero denominator would divide by zero below and
            // sizes feed BufferSize.
            if (width <= 0)
            {
                throw new ArgumentOutOfRangeException("width");
            }
            if (height <= 0)
            {
                throw new ArgumentOutOfRangeException("height");
            }
            if (framerateNumerator <= 0)
            {
                throw new ArgumentOutOfRangeException("framerateNumerator");
            }
            if (framerateDenumerator <= 0)
            {
                throw new ArgumentOutOfRangeException("framerateDenumerator");
            }
            Contract.RequiresNotNull(generateSampleCallback, "generateSampleCallback");

            this.Width = width;
            this.Height = height;
            this.FramerateNumerator = framerateNumerator;
            this.FramerateDenominator = framerateDenumerator;
            // Time is counted in 100-ns ticks, 10,000,000 per second; for 30000/1001 fps this
            // gives 10000000*1001/30000 = 333666 ticks, truncated.
            this.SampleDuration = new Time((10000000L * this.FramerateDenominator) / this.FramerateNumerator);
            this.GenerateSampleCallback = generateSampleCallback;
        }

        /// <summary>
        /// Configures an mediatype object for the output of this stream.
        /// </summary>
        protected override void ConfigureOutputType(MediaType mediaType)
        {
            base.ConfigureOutputType(mediaType);

            // Set other configuration options:
            mediaType.SetInt32(MFAttribute.MediaTypes.Video.MF_MT_INTERLACE_MODE, VideoInterlaceMode.Progressive);
            // Frame size, rate and square pixels match the input type, so the sink writer only
            // converts pixel format.
            mediaType.SetUpperLowerInt32(MFAttribute.MediaTypes.Video.MF_MT_FRAME_SIZE, new Int32Int32(this.Width, this.Height));
            mediaType.SetUpperLowerInt32(MFAttribute.MediaTypes.Video.MF_MT_FRAME_RATE, new Int32Int32(this.FramerateNumerator, this.FramerateDenominator));
            mediaType.SetUpperLowerInt32(MFAttribute.MediaTypes.Video.MF_MT_PIXEL_ASPECT_RATIO, new Int32Int32(1, 1));
        }

        /// <summary>
        /// Configures an mediatype object for the buffer streams.
        /// </summary>
        protected override void ConfigureInputType(MediaType mediaType)
        {
            base.ConfigureInputType(mediaType);

            // Set other configuration options:
            mediaType.Subtype = MFMediaType.SubType.Video.RGB32;
            mediaType.SetInt32(MFAttribute.MediaTypes.Video.MF_MT_INTERLACE_MODE, VideoInterlaceMode.Progressive);
            mediaType.SetUpperLowerInt32(MFAttribute.MediaTypes.Video.MF_MT_FRAME_SIZE, new Int32Int32(this.Width, this.Height));
            mediaType.SetUpperLowerInt32(MFAttribute.MediaTypes.Video.MF_MT_FRAME_RATE, new Int32Int32(this.FramerateNumerator, this.FramerateDenominator));
            mediaType.SetUpperLowerInt32(MFAttribute.MediaTypes.Video.MF_MT_PIXEL_ASPECT_RATIO, new Int32Int32(1, 1));
        }

        /// <summary>
        /// Generates a video sample, i.e. a block of data, and writes this sample to the stream.
        /// </summary>
        internal override Time GenerateSample(IntPtr data, Time time)
        {
            if (this.GenerateSampleCallback(this, data, this.BufferSize, time))
            {
                return this.SampleDuration;
            }
            else
            {
                return Time.Zero;
            }
        }
    }
}
