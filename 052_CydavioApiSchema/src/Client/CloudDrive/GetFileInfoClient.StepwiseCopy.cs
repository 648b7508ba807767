/*
 * Runs one GetFileInfo request through CydavioApi and reports the outcome through optional
 * callbacks registered beforehand. The fluent setters only store a delegate or a cache mode and
 * return the same instance, so they must be called before ExecuteAsync, which reads those fields
 * when it builds the request. ExecuteAsync dispatches once. On a failed reply it calls only the
 * failure callback; otherwise it calls the usage-cost callback and then the success callback.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive
{
    /// <summary>
    /// A client for executing GetFileInfo requests.
    /// </summary>
    public sealed class GetFileInfoClient
    {
        /// <summary>
        /// Each callback field stays null until its setter runs, and ExecuteAsync skips any
        /// callback that is still null. Calling a setter a second time replaces the earlier
        /// delegate.
        /// </summary>
        private Func<GetFileInfoClientOutput, Task>? _onSuccessAsync;
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
        private Func<UsageCost, bool, Task>? _onUsageCostAsync;

        public CydavioApi CydavioApi { get; }
        public GetFileInfoClientInput Input { get; }

        public GetFileInfoClient(
            CydavioApi cydavioApi,
            GetFileInfoClientInput input)
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        public GetFileInfoClient OnSuccessAsync(Func<GetFileInfoClientOutput, Task> onSuccessAsync)
        {
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        public GetFileInfoClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
        {
            _onFailureAsync = onFailureAsync;
            return this;
        }

        public GetFileInfoClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
        {
            _cacheModeOverride = cacheMode;
            return this;
        }

        public GetFileInfoClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
        {
            _onUsageCostAsync = onUsageCostAsync;
            return this;
        }

        public async Task ExecuteAsync(CancellationToken cancellationToken = default)
        {
            var actionRequest = ActionRequestExtensions.CreateActionRequest();
            // Without a WithCacheMode call, the request falls back to SkipCache.
            actionRequest.CloudContext.CacheMode = _cacheModeOverride 
                ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            actionRequest.CloudContext.IgnoreProgress = true;
            actionRequest.Services = Input.ToServiceRequest();

            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest, 
                null, 
                null, 
                cancellationToken);

            // A null reply ends the call quietly, and no callback of any kind runs.
            if (actionReply is null)
            {
                return;
            }

            var failure = actionReply.Failure;
            if (failure is not null)
            {
                if (_onFailureAsync is not null)
                {
                    // These fallback values are used when the failure carries no exception, so the
                    // failure callback still receives a code and a message.
                    var errorCode = ErrorCode.Unknown;
                    var errorMessage = "No error context provided";

                    var exceptionInfo = failure.ExceptionInfo;
                    var exception = exceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        errorCode = (ErrorCode)exception.Code;
                        // A null or empty description keeps the fallback message rather than
                        // passing on an empty string.
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }

                    await _onFailureAsync(errorCode, errorMessage);
                }

                // Returning here stops the usage-cost and success callbacks from running for a
                // failed reply, even when no failure callback is set.
                return;
            }

            var success = actionReply.Success;
            if (success is not null && _onUsageCostAsync is not null)
            {
                // A missing usage cost is replaced by an empty UsageCost instance, so the callback
                // never receives null. The bool passed with it reports whether the reply was
                // served from cache.
                var usageCost = success.UsageCost ?? new UsageCost();
                await _onUsageCostAsync(usageCost, success.ServedFromCache);
            }

            var result = GetFileInfoClientOutput.FromServiceReply(actionReply);
            if (result.HasValue && _onSuccessAsync is not null)
            {
                await _onSuccessAsync(result.Value);
            }
        }
    }
}
