using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using MediaFoundation;
using MediaFoundation.ReadWrite;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation
{
    /// <summary>
    /// Represents a media fundation presentation that can contain multiple streams.
    /// </summary>
    public abstract class Presentation
    {
        /// <summary>
        /// Gets the container type of this presentation.
        /// </summary>
        public abstract Guid ContainerType { get; }

        /// <summary>
        /// Gets the url where this presentation will be written to.
        /// </summary>
        public string Url { get; }

        /// <summary>
        /// Gets an array of streams that belong to this presentation.
        /// </summary>
        public Stream[] Streams { get; }

        /// <summary>
        /// Gets the duration of this presentation.
        /// </summary>
        public Time Duration { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Presentation"/> class.
        /// </summary>
        /// <param name="url">The url where this presentation will be written to.</param>
        /// <param name="duration">The duration of this presentation.</param>
        /// <param name="streams">The streams that belong to this presentation.</param>
        public Presentation(string url, Time duration, params Stream[] streams)
            : this(url, duration, (IEnumerable<Stream>)streams)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Presentation"/> class.
        /// </summary>
        /// <param name="url">The url where this presentation will be written to.</param>
        /// <param name="duration">The duration of this presentation.</param>
        /// <param name="streams">The streams that belong to this presentation.</param>
        public Presentation(string url, Time duration, IEnumerable<Generation.Stream> streams)
        {
            // The streams are enumerated by each contract check and again by ToArray, so a
            // one-shot enumerable would not survive; the array copy fixes the set of streams for
            // every later write.
            Contract.RequiresNotNull(url, "url");
            Contract.CollectionMayNotContainNulls(streams, "streams");
            Contract.CollectionMustContainValues(streams, "streams");

            this.Url = url;
            this.Streams = streams.ToArray();
            this.Duration = duration;
        }

        /// <summary>
        /// Writes the streams of this presentation to this presentation's url.
        /// </summary>
        public void WriteFile()
        {
            // Prepare attributes for the writer:
            using (Attributes attributes = Attributes.Create(count: 2))
            {
                // The following attribute will signal that we want to create a presentation container.
                // It seems that setting the right container type for a sink writer doesn't set the right
                // streaming container type, which is a problem with .MP4 (but not .WMV).
                attributes.SetGuid(MediaFoundation.MFAttribute.SinkWriter.MF_TRANSCODE_CONTAINERTYPE, this.ContainerType);

                // The following attribute possibility enables the sink writer to use hardware transformations:
                attributes.SetBoolean(MediaFoundation.MFAttribute.SinkWriter.MF_READWRITE_ENABLE_HARDWARE_TRANSFORMS, true);

                // Create the sink writer using the attributes:
                using (SinkWriter sink = SinkWriter.CreateFromURL(this.Url, attributes))
                {
                    // Configure all streams:
                    Stream[] relevantStreams = new Stream[this.Streams.Length];
                    // Each slot holds the time at which that stream next needs a sample; a null in
                    // relevantStreams marks a stream that has finished.
                    Time[] nextTimes = new Time[this.Streams.Length];
                    for (int i = 0; i < this.Streams.Length; i++)
                    {
                        this.Streams[i].ConfigureStream(sink);
                        relevantStreams[i] = this.Streams[i];
                        nextTimes[i] = Time.Zero;
                    }

                    // Start the presentation:
                    sink.BeginWriting();
                    Time nextSoonestTime = Time.Zero;
                    bool stillRelevantStreams;
                    do
                    {
                        // The check runs before any sample is written in this pass, so the last
                        // samples written may start at or before Duration and run past it.
                        if (nextSoonestTime > this.Duration)
                        {
                            break;
                        }
                        stillRelevantStreams = false;
                        // Every stream whose next time has been reached writes at nextSoonestTime
                        // rather than its own next time, keeping the streams in step with each
                        // other.
                        for (int i = 0; i < relevantStreams.Length; i++)
                        {
                            Stream stream = relevantStreams[i];
                            if (stream != null)
                            {
                                stillRelevantStreams = true;
                                Time nextTime = nextTimes[i];
                                if (nextTime <= nextSoonestTime)
                                {
                                    Time sampleDuration = WriteSample(sink, stream, nextSoonestTime);
                                    // A zero or negative duration is the stream's signal that it
                                    // has no more data; it drops out and is skipped from then on.
                                    if (sampleDuration <= Time.Zero)
                                    {
                                        relevantStreams[i] = null;
                                    }
                                    else
                                    {
                                        // Time advances by the returned duration, so a 30 fps
                                        // stream moves 333333 ticks per sample and lags 1 tick per
                                        // second behind the exact rate.
                                        nextTimes[i] = nextTime + sampleDuration;
                                    }
                                }
                            }
                        }
                        // Starting from the largest value means that, once every stream is null,
                        // nextSoonestTime exceeds Duration and the loop also ends because
                        // stillRelevantStreams stays false on the next pass.
                        nextSoonestTime = new Time(long.MaxValue);
                        for (int i = 0; i < relevantStreams.Length; i++)
                        {
                            if (relevantStreams[i] != null)
                            {
                                Time nextTime = nextTimes[i];
                                if (nextTime < nextSoonestTime)
                                {
                                    nextSoonestTime = nextTime;
                                }
                            }
                        }
                    }
                    while (stillRelevantStreams);

                    // End writing the file:
                    sink.Finalize();
                }
            }
        }

        /// <summary>
        /// Generates a time contiguous sample, i.e. a block of data, and writes this sample to the stream.
        /// </summary>
        private Time WriteSample(SinkWriter sink, Stream stream, Time time)
        {
            // Create a memory buffer
            int bufferSize = stream.BufferSize;
            // A buffer is allocated per sample, sized by the stream; the generator must not write
            // past BufferSize bytes.
            using (MediaBuffer buffer = MediaBuffer.CreateMemoryBuffer(bufferSize))
            {
                // Lock it:
                IntPtr data = buffer.Lock();
                // Unlock runs in finally so the buffer is released even when the generator throws;
                // the exception then still propagates and nothing is written.
                Time sampleDuration;
                try
                {
                    sampleDuration = stream.GenerateSample(data, time);
                }
                finally
                {
                    buffer.Unlock();
                }
                // The whole buffer is always marked as valid data, whatever the generator actually
                // filled.
                buffer.CurrentLength = bufferSize;

                // A zero or negative duration signals the end of the stream; no sample is written.
                if (sampleDuration <= Time.Zero)
                {
                    return sampleDuration;
                }

                using (MediaFoundation.Sample sample = MediaFoundation.Sample.Create())
                {
                    sample.AddBuffer(buffer);
                    // Only a sample with a positive duration reaches the sink writer.
                    sample.SampleTime = time;
                    sample.SampleDuration = sampleDuration;
                    sink.WriteSample(stream.StreamId, sample);
                }
                return sampleDuration;
            }
        }
    }
}
