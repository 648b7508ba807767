using System;
using RENVETIX.ElsaTia.Common;
using MediaFoundation;
using MediaFoundation.ReadWrite;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation
{
    /// <summary>
    /// Represents a stream in a media fundation presentation.
    /// </summary>
    public abstract class Stream
    {
        /// <summary>
        /// Gets the major type of this stream.
        /// </summary>
        public abstract MFMediaType.MajorType MajorType { get; }

        /// <summary>
        /// Gets the subtype of this stream.
        /// </summary>
        public abstract MFMediaType.SubType Subtype { get; }

        /// <summary>
        /// Gets the id of this stream.
        /// </summary>
        public int StreamId { get; private set; }

        /// <summary>
        /// Gets or sets an object that can be used to store additional information for this stream.
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// Configures this stream in the specified sink writer.
        /// </summary>
        /// <param name="sinkWriter">The sink writer in which this stream will be configured.</param>
        internal void ConfigureStream(SinkWriter sinkWriter)
        {
            // The output type must be added first because AddStream returns the id that
            // SetInputMediaType needs.
            Contract.RequiresNotNull(sinkWriter, "sinkWriter");

            // Configure the stream:
            using (MediaType mediaTypeOut = MediaType.Create())
            {
                // Subclasses extend this through ConfigureOutputType and ConfigureInputType;
                // overrides should call the base so major type and subtype stay set.
                this.ConfigureOutputType(mediaTypeOut);
                this.StreamId = sinkWriter.AddStream(mediaTypeOut);
            }

            // Configure the input buffers (samples):
            using (MediaType mediaTypeIn = MediaType.Create())
            {
                this.ConfigureInputType(mediaTypeIn);
                sinkWriter.SetInputMediaType(this.StreamId, mediaTypeIn);
            }
        }

        /// <summary>
        /// Gets the recommended size for buffers created for this stream.
        /// </summary>
        internal abstract int BufferSize { get; }

        /// <summary>
        /// Generates a sample of this stream.
        /// </summary>
        internal abstract Time GenerateSample(IntPtr data, Time time);

        /// <summary>
        /// Configures an mediatype object for the output of this stream.
        /// </summary>
        protected virtual void ConfigureOutputType(MediaType mediaType)
        {
            // The output uses the stream's Subtype, which the sink writer encodes to; the input
            // subtype is left to subclasses.
            mediaType.MajorType = this.MajorType;
            mediaType.Subtype = this.Subtype;
        }

        /// <summary>
        /// Configures an mediatype object for the buffer streams.
        /// </summary>
        protected virtual void ConfigureInputType(MediaType mediaType)
        {
            mediaType.MajorType = this.MajorType;
        }
    }
}
