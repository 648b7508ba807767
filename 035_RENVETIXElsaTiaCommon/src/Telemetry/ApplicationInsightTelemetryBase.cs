using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.Extensibility.Implementation;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Telemetry;

/// <summary>
/// Base class for creating a telemetry provider using the Microsoft Application Insights API.
/// This class manages telemetry configuration and safe access to the underlying TelemetryClient.
/// </summary>
public partial class ApplicationInsightTelemetryBase
{
    /// <summary>
    /// Lazy-initialized TelemetryClient instance to avoid early initialization or configuration issues.
    /// </summary>
    private readonly Lazy<TelemetryClient> _TelemetryClient;
    
    /// <summary>
    /// Gets the TelemetryClient instance if configured; otherwise, null.
    /// </summary>
    private TelemetryClient TelemetryClient { get { return _TelemetryClient.Value; } }
    
    /// <summary>
    /// Queue holding actions to be executed asynchronously against the TelemetryClient.
    /// </summary>
    private readonly Queue<Action<TelemetryClient>> AsyncActions = new Queue<Action<TelemetryClient>>();

    /// <summary>
    /// Initializes a new instance of the <see cref="ApplicationInsightTelemetryBase"/> class.
    /// Sets up lazy initialization for the TelemetryClient and prepares the async action queue.
    /// </summary>
    public ApplicationInsightTelemetryBase()
    {
        // The factory runs on first access to TelemetryClient, so configuration is deferred until
        // the first action is executed rather than at construction.
        _TelemetryClient = new Lazy<TelemetryClient>(InitializeTelemetryClient);
    }

    /// <summary>
    /// Computes a unique user identifier by hashing the current system's user name with MD5.
    /// The result is base64-encoded to ensure privacy and uniqueness.
    /// </summary>
    /// <returns>Base64 string representing the hashed user ID.</returns>
    internal static string GetUserId()
    {
        // An unset user name hashes the empty byte array, so every such user shares one
        // identifier.
        byte[] userNameBytes = Encoding.UTF8.GetBytes(Environment.UserName ?? string.Empty);
        using (var md5 = MD5.Create())
        {
            // The result is always 24 characters: a 16-byte MD5 digest base64-encodes to 22
            // characters plus two padding characters.
            return Convert.ToBase64String(md5.ComputeHash(userNameBytes));
        }
    }

    /// <summary>
    /// Creates the client with the application's telemetry initializer (user, session, device and
    /// version on every item) and silences the library's own debug tracing.
    /// </summary>
    private TelemetryClient InitializeTelemetryClient()
    {
        var telemetryClient = new TelemetryClient(new TelemetryConfiguration
        {
            TelemetryInitializers =
            {
                new ApplicationInsightTelemetryInitializer()
            }
        });

        TelemetryDebugWriter.IsTracingDisabled = true;
        return telemetryClient;
    }

    /// <summary>
    /// Safely executes an action against the configured TelemetryClient.
    /// If telemetry is disabled or the client is unconfigured, the action is skipped silently.
    /// Exceptions thrown by the action are swallowed.
    /// </summary>
    /// <param name="action">Action to be executed against the TelemetryClient. Null actions are ignored.</param>
    /// <param name="ignoreParameters">If true, ignores the global send telemetry setting.</param>
    protected void AccessTelemetryClient(Action<TelemetryClient> action, bool ignoreParameters = false)
    {
        if (action == null) return;
        try
        {
            // The opt-out setting is read on every call, so turning telemetry off also drops
            // actions that are already queued when they run.
            if (!ignoreParameters && !GlobalParameters.Current.SendTelemetry)
            {
                return;
            }
            // Reading the property here forces the lazy initialization, and any exception it
            // throws is swallowed by the empty catch below.
            if (TelemetryClient == null)
            {
                return;
            }
            // The empty catch means a failing action never reaches the caller or stops the queue
            // worker.
            action(TelemetryClient);
        }
        catch
        {
        }
    }

    /// <summary>
    /// Queues an action to be executed asynchronously on the TelemetryClient.
    /// Ensures thread safety and sequence by using a queue with a single consumer.
    /// </summary>
    /// <param name="action">Action to execute asynchronously; null actions are ignored.</param>
    protected void AsyncAccessTelemetryClient(Action<TelemetryClient> action)
    {
        if (action == null) return;
        lock (AsyncActions)
        {
            AsyncActions.Enqueue(action);
            // Trigger async processing if queue was empty (to start processing)
            if (AsyncActions.Count == 1)
            {
                Task.Run(ExecuteSingleAsyncTask);
            }
        }
    }

    /// <summary>
    /// Executes one queued action against the TelemetryClient in a thread-safe manner.
    /// After execution, continues to process the next queued action if any exist.
    /// </summary>
    private void ExecuteSingleAsyncTask()
    {
        // This stays null if FlushAsyncQueue drained the queue first, and AccessTelemetryClient
        // ignores a null action.
        Action<TelemetryClient>? action = null;
        lock (AsyncActions)
        {
            if (AsyncActions.Count != 0)
            {
                action = AsyncActions.Dequeue();
            }
        }
        try
        {
            AccessTelemetryClient(action, ignoreParameters: false);
        }
        finally
        {
            // The next worker is posted under the lock, so an enqueue racing with the end of this
            // worker either sees a nonzero count or is picked up here.
            lock (AsyncActions)
            {
                if (AsyncActions.Count > 0)
                {
                    Task.Run(ExecuteSingleAsyncTask);
                }
            }
        }
    }

    /// <summary>
    /// Flushes the async action queue within a specified maximum milliseconds limit.
    /// This prevents a long blocking operation when shutting down.
    /// </summary>
    /// <param name="maxMilliseconds">
    /// Maximum time in milliseconds to spend flushing the queue.
    /// Default is <see cref="int.MaxValue"/> which effectively means wait till queue is empty.
    /// </param>
    protected void FlushAsyncQueue(int maxMilliseconds = int.MaxValue)
    {
        DateTime starttime = DateTime.Now;
        Action<TelemetryClient>? task = null;
        // This drains on the calling thread alongside any running worker, so actions may overlap
        // and lose strict ordering during a flush.
        while (true)
        {
            // The time limit is checked only between actions, so one slow action can overrun
            // maxMilliseconds.
            if (DateTime.Now.Subtract(starttime).TotalMilliseconds > maxMilliseconds)
            {
                break;
            }
            lock (AsyncActions)
            {
                if (AsyncActions.Count == 0)
                {
                    break;
                }
                task = AsyncActions.Dequeue();
            }
            AccessTelemetryClient(task, ignoreParameters: false);
        }
    }
}
