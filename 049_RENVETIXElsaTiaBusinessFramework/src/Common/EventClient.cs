/*
 * Sends CoreEvent protobuf messages to a server over a named pipe. The constructor waits up to 300
 * seconds for the pipe file to appear. It then starts one background task that connects and drains
 * a shared concurrent queue, and subscribes NotifyCoreEventAsync to any global subscriber.
 * NotifyCoreEventAsync stamps each event with an increasing id and enqueues it. The background
 * loop writes each event as a uint length prefix plus payload, then blocks on a one-byte
 * acknowledgement. Setting Shutdown ends the loop, which closes the pipe and clears
 * BackgroundTask; Prepare polls for that.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using NLog;
using RENVETIX.ElsaTia.Common.Interfaces;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public class EventClient
{
    private const float ServerStartupMaxTimeSeconds = 300;

    private const int ProtobufDebugDataMaximumLength = 256;

    /// <summary>
    /// Shared between any number of NotifyCoreEventAsync callers and the single background
    /// consumer.
    /// </summary>
    private readonly ConcurrentQueue<CoreEvent> EventQueue = new();

    /// <summary>
    /// Non-null while the sender loop runs; the loop itself sets it back to null after closing the
    /// pipe.
    /// </summary>
    private System.Threading.Tasks.Task BackgroundTask;

    private int EventIdCounter;

    public bool Shutdown { get; set; }

    /// <summary>
    /// False when the pipe file never appeared; in that case no background task runs and no
    /// subscription is made.
    /// </summary>
    public bool Started { get; }

    /// <summary>
    /// Polls every 10 ms until the previous sender loop has finished, so Shutdown must already be
    /// true if one is running. It then clears Shutdown so a new loop does not exit at once.
    /// </summary>
    public void Prepare()
    {
        while (BackgroundTask != null)
            Thread.Sleep(10);

        Shutdown = false;
    }

    public EventClient(string eventPipeName)
    {
        Prepare();

        if (!CheckPipe(eventPipeName)) return;
        Started = true;

        SendEventsOnBackground(eventPipeName);
        IEventSubscriber.Global?.Subscribe<CoreEvent>(NotifyCoreEventAsync);
    }

    /// <summary>
    /// Interlocked.Increment gives distinct ids even for concurrent callers, starting at 1. The
    /// returned task completes once the event is queued, not when it is sent.
    /// </summary>
    public async Task NotifyCoreEventAsync(CoreEvent anEvent)
    {
        anEvent.EventId = Interlocked.Increment(ref EventIdCounter);
        if (Log.IsTraceEnabled) Log.Trace("Enqueueing event {Id}", anEvent.EventId);
        await Task.Run(() =>
        {
            EventQueue.Enqueue(anEvent);
        });
    }

    private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();

    private bool CheckPipe(string eventPipeName)
    {
        // A name starting with "/" is used as the path itself. Any other name maps to the socket
        // file that .NET creates for named pipes on Unix; for example "events" with temp path
        // /tmp/ becomes /tmp/CoreFxPipe_events.
        var pipeFile = eventPipeName.StartsWith("/")
            ? eventPipeName
            : Path.Combine(Path.GetTempPath(), "CoreFxPipe_" + eventPipeName);

        if (Log.IsTraceEnabled) Log.Trace("Waiting for pipe file {PipeFile} ...", pipeFile);

        var stopWaitingOn = DateTime.Now.AddSeconds(ServerStartupMaxTimeSeconds);

        while (!File.Exists(pipeFile) && DateTime.Now < stopWaitingOn)
            Thread.Sleep(10);

        var ok = File.Exists(pipeFile);

        if (!ok)
            Log.Fatal("Could not find {PipeFile}", pipeFile);
        else if (Log.IsTraceEnabled) Log.Trace("Pipe file {PipeFile} found.", pipeFile);

        return ok;
    }

    private void SendEventsOnBackground(string eventPipeName)
    {
        BackgroundTask = Task.Run(() =>
        {
            Log.Info("📡EventClient initializing with pipe {EventPipeName}", eventPipeName);
            var pipeClient = new NamedPipeClientStream(eventPipeName);
            // Connect has no timeout and blocks until the server accepts.
            pipeClient.Connect();

            if (Log.IsTraceEnabled) Log.Trace("📡EventQueue consumer thread has been started...");

            var reader = new BinaryReader(pipeClient);
            var writer = new BinaryWriter(pipeClient);

            var eventCounter = 0;

            while (!Shutdown)
            {
                while (!Shutdown && EventQueue.IsEmpty)
                    Thread.Sleep(10);

                EventQueue.TryDequeue(out var dequeued);

                // Null when nothing could be dequeued; the loop just goes back to waiting.
                if (dequeued is null)
                    continue;

                eventCounter++;
                // For example, the 3rd event sent, with id 7, gives "#3/event[#7])".
                var eventPrefix = $"#{eventCounter}/event[#{dequeued.EventId}])";
                if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Took event", eventPrefix);

                byte[] data = null;

                try
                {
                    if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Serializing event", eventPrefix);

                    // The capacity is preset to the computed size, so ToArray returns exactly the
                    // serialized bytes.
                    using var ms = new MemoryStream(dequeued.CalculateSize());
                    dequeued.WriteTo(ms);
                    data = ms.ToArray();
                }
                catch (Exception e)
                {
                    // Data stays null, so the event is dropped and the loop moves on.
                    Log.Fatal(e, "Could not serialize event");
                }

                if (data is not null)
                {
                    if (Log.IsTraceEnabled)
                        Log.Trace("{LogPrefix} Event has {EventDataLength} bytes", eventPrefix, data.Length);

                    // don't log large event info
                    if (data.Length < ProtobufDebugDataMaximumLength)
                        if (Log.IsTraceEnabled) Log.Trace(dequeued);

                    // don't write data to server if we're shutting down
                    if (Shutdown) continue;

                    try
                    {
                        // BinaryWriter writes the length as 4 little-endian bytes. A 120-byte
                        // event therefore sends 124 bytes, then ReadBoolean waits for the server's
                        // single reply byte.
                        writer.Write((uint)data.Length);
                        if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Wrote prefix", eventPrefix);
                        writer.Write(data);
                        if (Log.IsTraceEnabled) Log.Trace("{LogPrefix} Wrote event", eventPrefix);
                        var readBoolean = reader.ReadBoolean();
                        if (Log.IsTraceEnabled)
                            Log.Trace("📡Server has acknowledged: {AckData}", readBoolean);
                    }
                    catch (Exception e)
                    {
                        Log.Fatal(e, "Could not write event");
                    }
                }
            }

            // Clearing BackgroundTask after closing is what lets a waiting Prepare return.
            pipeClient.Close();
            Log.Info("📡EventClient closed.");
            BackgroundTask = null;
        });
    }
}
