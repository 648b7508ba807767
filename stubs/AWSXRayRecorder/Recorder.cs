// Stand-in for the AWS X-Ray recorder, which no registry serves. Segments and the exceptions
// added to them are kept in memory (the last ones, for a reader such as a test); nothing leaves
// the process.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Amazon.XRay.Recorder.Core
{
    /// <summary>A finished segment: its name, times and the exceptions added to it.</summary>
    public sealed record Segment(string Name, DateTime StartTime, DateTime EndTime, IReadOnlyList<Exception> Exceptions);

    /// <summary>Records segments of the current thread of work.</summary>
    public class AWSXRayRecorderImpl
    {
        private const int Kept = 1000;
        private readonly AsyncLocal<(string Name, DateTime Start, List<Exception> Exceptions)?> Current = new();
        private readonly ConcurrentQueue<Segment> Finished = new();

        /// <summary>The segments ended so far (the last <see cref="Kept"/>).</summary>
        public IReadOnlyCollection<Segment> Segments => Finished.ToArray();

        /// <summary>Starts a segment of the given name.</summary>
        public void BeginSegment(string name) => Current.Value = (name, DateTime.UtcNow, new List<Exception>());

        /// <summary>Adds an exception to the current segment.</summary>
        public void AddException(Exception exception)
        {
            if (Current.Value is not { } segment)
            {
                throw new InvalidOperationException("No segment has begun.");
            }

            segment.Exceptions.Add(exception);
        }

        /// <summary>Ends the current segment and keeps it.</summary>
        public void EndSegment()
        {
            if (Current.Value is not { } segment)
            {
                return;
            }

            Current.Value = null;
            Finished.Enqueue(new Segment(segment.Name, segment.Start, DateTime.UtcNow, segment.Exceptions));
            while (Finished.Count > Kept && Finished.TryDequeue(out _))
            {
            }
        }
    }

    /// <summary>The process's recorder.</summary>
    public class AWSXRayRecorder : AWSXRayRecorderImpl
    {
        private static AWSXRayRecorder? instance;

        /// <summary>The recorder made by <see cref="InitializeInstance"/>, or a new one.</summary>
        public static AWSXRayRecorder Instance => instance ??= new AWSXRayRecorder();

        /// <summary>Makes the process's recorder.</summary>
        public static void InitializeInstance() => instance = new AWSXRayRecorder();
    }
}
