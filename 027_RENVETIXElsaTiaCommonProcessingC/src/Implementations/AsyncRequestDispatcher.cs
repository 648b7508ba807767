/*
 * Sends a protobuf request through a shared storage provider and polls storage until a matching
 * response reports completion. ExecuteAsync wraps the request and uses its processing identifier
 * to build "Requests/" and "Responses/" keys. Under full caching it first checks the local cache
 * service and then the stored response before deciding whether to write a request.
 * WaitForCompletionAsync then loads the response key repeatedly, sleeping between polls, and
 * forwards progress increases to an optional reporter. It caches and returns the finished
 * response, or throws on cancellation or timeout. Both methods read the global storage provider,
 * so one must be set before either runs.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using NLog;
using RENVETIX.ElsaTia.Common.Caching.Interfaces;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations.Internal;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations;

public sealed class AsyncRequestDispatcher : IAsyncRequestDispatcher, ISingletonService
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// The poll interval, 250 ms by default; each wait-loop pass that finds no new progress sleeps
    /// this long.
    /// </summary>
    private readonly int SleepIntervalMilliseconds;

    public AsyncRequestDispatcher(int sleepIntervalMilliseconds = 250)
    {
        this.SleepIntervalMilliseconds = sleepIntervalMilliseconds;
    }

    private static TimeSpan DefaultTimeout
    {
        get
        {
            // The S3 provider gives 5 minutes and any other provider 30 days; this is used only as
            // the stored request's lifetime under full caching.
            return StorageProvider is S3StorageProvider ? TimeSpan.FromMinutes(5.0) : TimeSpan.FromDays(30.0);
        }
    }

    private static IStorageProvider StorageProvider
    {
        get
        {
            // The global is read on every access, so a provider set after construction is still
            // picked up; with none set, every storage call throws.
            return IStorageProvider.Global ?? throw new InvalidOperationException("No storage provider set.");
        }
    }

    public async Task<Tuple<TResponse, DataSource>> ExecuteAsync<TRequest, TResponse>(TRequest request, MessageParser<TResponse> responseParser, CacheMode cacheMode, TimeSpan maxWaitTime, IProgress<IMultiLevelProgress>? progress = null, CancellationToken cancellationToken = default) where TRequest : IMessage where TResponse : IMessage<TResponse>, ICloudProgress
    {
        // Both keys share this identifier, which is how WaitForCompletionAsync finds the answer to
        // the request written below.
        var messageWrapper = new MessageWrapper(request, null);
        var processingIdentifier = messageWrapper.ProcessingIdentifier;
        var storageKey = "Responses/" + processingIdentifier;
        AsyncRequestDispatcher.Log.Info("Expecting response from {StorageKey}", [storageKey]);
        // This stays true unless a live, unfinished stored response shows the work is already
        // underway. Outside Full mode both caches are skipped and a request is always written.
        var needRequest = true;
        if (cacheMode == CacheMode.Full)
        {
            var cacheService = ICacheService.Global;
            string? cachedText = null;
            if (cacheService != null)
            {
                cachedText = await cacheService.GetStringAsync(storageKey, cancellationToken);
            }
            // A cache miss or an absent cache service leaves cachedText null and falls through to
            // the remote check.
            if (cachedText != null)
            {
                var cachedBytes = Convert.FromBase64String(cachedText);
                if (cachedBytes != null)
                {
                    var cachedResponse = responseParser.ParseFrom(cachedBytes);
                    // Only a complete response (100 or more) is served from the local cache; a
                    // partial one falls through to storage.
                    if (cachedResponse != null && cachedResponse.ProgressPercentageWhole >= 100f)
                    {
                        AsyncRequestDispatcher.Log.Info("Returning local cached response for {StorageKey}", [processingIdentifier]);
                        return new Tuple<TResponse, DataSource>(cachedResponse, DataSource.LocalCache);
                    }
                }
            }
            var remoteResponse = await StorageProvider.LoadAsync(storageKey, responseParser, cancellationToken);
            if (remoteResponse != null)
            {
                // A stored response whose status is exactly "Exception detected" is ignored, so
                // needRequest stays true and the request is written again.
                if (remoteResponse.Item1.StatusMessage != "Exception detected")
                {
                    if (remoteResponse.Item1.ProgressPercentageWhole >= 100f)
                    {
                        AsyncRequestDispatcher.Log.Info("Returning remote cached response for {StorageKey}", [processingIdentifier]);
                        return new Tuple<TResponse, DataSource>(remoteResponse.Item1, DataSource.RemoteCache);
                    }
                    // For an unfinished response, expiry means the request is resubmitted;
                    // otherwise the caller only waits on the existing work.
                    if (IStorageProvider.HasExpired<TResponse>(remoteResponse))
                    {
                        AsyncRequestDispatcher.Log.Info("Outdated response for {StorageKey} expired, retrying", [processingIdentifier]);
                    }
                    else
                    {
                        AsyncRequestDispatcher.Log.Info("Request already in progress for {StorageKey}", [processingIdentifier]);
                        needRequest = false;
                    }
                }
            }
        }
        // Checked before writing, so a cancelled call never saves a request.
        if (cancellationToken.IsCancellationRequested)
        {
            throw new OperationCanceledException();
        }
        if (needRequest)
        {
            var requestKey = "Requests/" + processingIdentifier;
            // Outside Full mode the request lives for only one minute.
            var defaultTimeout = ((cacheMode == CacheMode.Full) ? AsyncRequestDispatcher.DefaultTimeout : TimeSpan.FromMinutes(1.0));
            await StorageProvider.SaveAsync(requestKey, defaultTimeout, messageWrapper, null, cancellationToken);
            if (cancellationToken.IsCancellationRequested)
            {
                throw new OperationCanceledException();
            }
        }
        // Polling follows whether or not a request was written, with maxWaitTime as the limit.
        return await WaitForCompletionAsync(storageKey, responseParser, cacheMode, maxWaitTime, progress, cancellationToken);
    }

    private async Task<Tuple<TMessage, DataSource>> WaitForCompletionAsync<TMessage>(string storageKey, MessageParser<TMessage> parser, CacheMode cacheMode, TimeSpan timeOut, IProgress<IMultiLevelProgress>? progress, CancellationToken cancellationToken = default) where TMessage : IMessage<TMessage>, ICloudProgress
    {
        // The range 0 to 1 is split into 100 steps, one per whole percent of cloud progress.
        var progressReport = ((progress == null) ? null : new MultiLevelProgress(progress, new DoubleRange(0.0, 1.0), 100));
        // Starting at 0 means a response stuck at 0% counts as no change, so it is never reported.
        var lastProgress = 0f;
        // The deadline is checked only after each pass, so a slow load or delay can overrun it.
        var endTime = DateTime.UtcNow + timeOut;
        while (true)
        {
            var storedResponse = await StorageProvider.LoadAsync(storageKey, parser, cancellationToken);

            // A missing or expired response counts as not ready yet.
            if (storedResponse == null || IStorageProvider.HasExpired<TMessage>(storedResponse))
            {
                await Task.Delay(SleepIntervalMilliseconds, cancellationToken);
            }
            else
            {
                var response = storedResponse.Item1;
                // Equal or lower progress only sleeps; only a rise is reported and recorded.
                if (response.ProgressPercentageWhole <= lastProgress)
                {
                    await Task.Delay(SleepIntervalMilliseconds, cancellationToken);
                }
                else
                {
                    if (AsyncRequestDispatcher.Log.IsDebugEnabled)
                    {
                        AsyncRequestDispatcher.Log.Debug("Progress for {StorageKey}: {ProgressPercentageWhole}%", storageKey, response.ProgressPercentageWhole);
                    }
                    // At 100% no steps are reported, because the response is returned instead.
                    if (progressReport != null && response.ProgressPercentageWhole < 100f)
                    {
                        float progressGain = response.ProgressPercentageWhole - lastProgress;
                        // The loop runs one step fewer than the whole-percent gain: a rise from 10
                        // to 13 gives progressGain 3, then 2 and 1 pass the test and 0 stops it, so two
                        // steps are reported.
                        while ((progressGain -= 1f) > 0f)
                        {
                            progressReport.Step(response.StatusMessage);
                        }
                    }
                    if (response.ProgressPercentageWhole >= 100f)
                    {
                        if (cacheMode == CacheMode.Full)
                        {
                            var cacheService = ICacheService.Global;
                            if (cacheService != null)
                            {
                                AsyncRequestDispatcher.Log.Info("Caching response for {StorageKey}", [storageKey]);
                                // The entry lives as long as the wait timeout and is stored as
                                // base64, which matches the decode in ExecuteAsync.
                                await cacheService.SetStringAsync(storageKey, Convert.ToBase64String(response.ToByteArray()), timeOut, cancellationToken);
                            }
                        }
                        // The result is labelled CreatedNew whenever it is found by polling, even
                        // if this call wrote no request.
                        return new Tuple<TMessage, DataSource>(response, DataSource.CreatedNew);
                    }
                    lastProgress = response.ProgressPercentageWhole;
                    await Task.Delay(SleepIntervalMilliseconds, cancellationToken);
                }
            }
            // The loop ends on cancellation or once the deadline passes. A cancelled Task.Delay
            // may throw before this check is reached.
            if (!cancellationToken.IsCancellationRequested && DateTime.UtcNow < endTime)
            {
                continue;
            }
            break;
        }
        if (cancellationToken.IsCancellationRequested)
        {
            throw new OperationCanceledException();
        }
        // Reached only when the deadline passes without a complete response.
        throw new TimeoutException();
    }
}
