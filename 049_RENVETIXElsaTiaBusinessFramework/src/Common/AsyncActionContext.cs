/*
 * Tracks one asynchronous action: its identifier, a CoreEvent whose ActionReply carries that
 * identifier, the current status, any exception from the action and a cancellation source. Status
 * changes drive reporting. Moving to Finished, or to Failed after Exception is set, updates the
 * reply and calls Report. Report queues a snapshot for the global event publisher through a
 * debounced executor. AsyncActionProgress also writes progress into the same reply and calls
 * Report.
 */
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Interfaces;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public class AsyncActionContext
{
    public const string MetadataStatusKey = "renvetix-action-status";
    public const string MetadataProgressPercentKey = "renvetix-action-progress-percent";
    public const string MetadataEtaSecondsKey = "renvetix-action-eta-seconds";
    public const string MetadataOwnerKey = "renvetix-action-owner";

    private readonly bool attachLogToResponse;

    private readonly string? ownerId;

    private readonly CancellationTokenSource cancellationTokenSource;

    private readonly DebouncedExecutor debouncedExecutor;

    public string Identifier { get; }

    public CoreEvent CoreEvent { get; private set; }

    public bool IsCloudNative { get; set; }

    /// <summary>
    /// A null progressReportInterval falls back to ProgressReportInterval, 30, which is passed
    /// straight to DebouncedExecutor.
    /// </summary>
    public AsyncActionContext(string actionIdentifier, bool attachLogToResponse, string? ownerId, int? progressReportInterval = null)
    {
        Identifier = actionIdentifier;

        this.attachLogToResponse = attachLogToResponse;
        this.ownerId = ownerId;

        CoreEvent = new CoreEvent { ActionReply = new ActionReply { ActionIdentifier = Identifier } };

        debouncedExecutor = new DebouncedExecutor(progressReportInterval ?? ProgressReportInterval);
        cancellationTokenSource = new CancellationTokenSource();
    }

    private const int ProgressReportInterval = 30;

    /// <summary>
    ///     Not null if the main thread has produced an exception.
    /// </summary>
    public Exception? Exception { get; set; }

    public CancellationToken CancellationToken => cancellationTokenSource.Token;
    
    private Status currentStatus;

    public Status CurrentStatus
    {
        get => currentStatus;
        set
        {
            // Setting the same status again does nothing, so a reply is marked complete or failed
            // and reported once per change.
            if (value == currentStatus)
            {
                return;
            }

            currentStatus = value;

            switch (value)
            {
                case Status.Finished:
                    CoreEvent.ActionReply.MarkAsComplete();
                    Report();
                    break;
                // Failed is only reported when Exception was assigned first, as
                // ExecuteActionRequestAsync does; Failed without an exception leaves the reply
                // unchanged and sends nothing.
                case Status.Failed when Exception is not null:
                    CoreEvent.ActionReply.MarkAsFailed(Exception);
                    Report();
                    break;
                case Status.Failed:
                case Status.Invalid:
                case Status.Cancelled:
                case Status.Running:
                case Status.Created:
                    break;
                default:
                    // Values cast outside the defined Status members throw.
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    public void Report()
    {
        // The clone fixes the event as it is now, so later changes to CoreEvent do not alter what
        // the queued publish sends.
        CoreEvent eventToReport = CoreEvent.Clone();
        string identifier = Identifier;
        bool attachLog = attachLogToResponse;
        string? owner = ownerId;
        Status status = currentStatus;

        debouncedExecutor.Schedule(async () =>
        {
            // Without a global publisher the scheduled work does nothing.
            if (IEventPublisher.Global != null)
            {
                bool published = await IEventPublisher.Global.PublishAsync(eventToReport, CancellationToken);
                if (published)
                {
                    return;
                }
            }

            await Task.CompletedTask;
        });
    }

    public void Cancel()
    {
        // The token is cancelled before the status changes; the Cancelled case neither changes the
        // reply nor reports.
        cancellationTokenSource.Cancel();
        CurrentStatus = Status.Cancelled;
    }

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    public enum Status
    {
        Created,
        Running,
        Finished,
        Cancelled,
        Failed,
        Invalid
    }
}
