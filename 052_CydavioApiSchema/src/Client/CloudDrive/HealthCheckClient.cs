/*
 * Wraps the cloud drive HealthCheck action. HealthCheckClientInput turns a single Extensive flag
 * into the nested Services request, HealthCheckClient dispatches that request through CydavioApi,
 * and HealthCheckClientOutput reads the Healthy flag back out of the reply. Callers register
 * optional success, failure and usage-cost callbacks and an optional cache mode through chained
 * setters, and then call ExecuteAsync. A failed reply reaches only the failure callback. A
 * successful reply reaches the usage-cost callback first and then the success callback, the latter
 * only if the reply carries a HealthCheck payload.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Replies;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive
{
    /// <summary>
    /// A readonly struct representing the input for the HealthCheck client.
    /// </summary>
    public readonly struct HealthCheckClientInput
    {
        /// <summary>
        /// ToServiceRequest copies this value into the request's HealthCheck.Extensive field. It is
        /// false for a default struct.
        /// </summary>
        public bool Extensive { get; init; }

        public HealthCheckClientInput(bool extensive)
        {
            Extensive = extensive;
        }

        public Actions.Requests.Services ToServiceRequest()
        {
            // Builds a fresh Services message on each call, with only the
            // CloudDriveRequest.HealthCheck branch filled in.
            return new Actions.Requests.Services
            {
                CloudDriveRequest = new Actions.Requests.Services.Types.CloudDriveRequest
                {
                    HealthCheck = new Actions.Requests.Services.Types.CloudDriveRequest.Types.HealthCheck
                    {
                        Extensive = Extensive
                    }
                }
            };
        }
    }

    /// <summary>
    /// A readonly struct representing the output for the HealthCheck client.
    /// </summary>
    public readonly struct HealthCheckClientOutput
    {
        public bool Healthy { get; init; }

        public HealthCheckClientOutput(bool healthy)
        {
            Healthy = healthy;
        }

        /// <summary>
        /// Returns null when the reply's CloudDriveReply has no HealthCheck, which ExecuteAsync
        /// treats as nothing to pass to the success callback.
        /// </summary>
        public static HealthCheckClientOutput? FromServiceReply(ActionReply actionReply)
        {
            var healthCheck = actionReply.Success.Services.CloudDriveReply.HealthCheck;
            if (healthCheck == null)
            {
                return null;
            }

            return new HealthCheckClientOutput(healthCheck.Healthy);
        }
    }

    /// <summary>
    /// A client for executing HealthCheck requests.
    /// </summary>
    public sealed class HealthCheckClient
    {
        /// <summary>
        /// These optional hooks are read by ExecuteAsync. Each stays null until its chained setter
        /// stores a delegate, and a later call overwrites the earlier one.
        /// </summary>
        private Func<HealthCheckClientOutput, Task>? _onSuccessAsync;
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
        private Func<UsageCost, bool, Task>? _onUsageCostAsync;

        public CydavioApi CydavioApi { get; }
        public HealthCheckClientInput Input { get; }

        public HealthCheckClient(
            CydavioApi cydavioApi,
            HealthCheckClientInput input)
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        public HealthCheckClient OnSuccessAsync(Func<HealthCheckClientOutput, Task> onSuccessAsync)
        {
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        public HealthCheckClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
        {
            _onFailureAsync = onFailureAsync;
            return this;
        }

        public HealthCheckClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
        {
            _cacheModeOverride = cacheMode;
            return this;
        }

        public HealthCheckClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
        {
            _onUsageCostAsync = onUsageCostAsync;
            return this;
        }

        public async Task ExecuteAsync(CancellationToken cancellationToken = default)
        {
            var actionRequest = ActionRequestExtensions.CreateActionRequest();
            // SkipCache is used when WithCacheMode was never called.
            actionRequest.CloudContext.CacheMode = _cacheModeOverride
                ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            actionRequest.CloudContext.IgnoreProgress = true;
            actionRequest.Services = Input.ToServiceRequest();

            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest,
                null,
                null,
                cancellationToken);

            // With no reply, no callback runs and the task completes normally.
            if (actionReply is null)
            {
                return;
            }

            var failure = actionReply.Failure;
            if (failure is not null)
            {
                if (_onFailureAsync is not null)
                {
                    // These defaults go to the failure callback when the reply has no exception
                    // info; in that case the callback receives ErrorCode.Unknown with the fixed
                    // message.
                    var errorCode = ErrorCode.Unknown;
                    var errorMessage = "No error context provided";

                    var exceptionInfo = failure.ExceptionInfo;
                    var exception = exceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        // The exception's numeric code is cast directly to ErrorCode.
                        errorCode = (ErrorCode)exception.Code;
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }

                    await _onFailureAsync(errorCode, errorMessage);
                }

                // A failure short-circuits the rest of the method, so usage cost and success are
                // not reported.
                return;
            }

            var success = actionReply.Success;
            if (success is not null && _onUsageCostAsync is not null)
            {
                var usageCost = success.UsageCost ?? new UsageCost();
                await _onUsageCostAsync(usageCost, success.ServedFromCache);
            }

            var result = HealthCheckClientOutput.FromServiceReply(actionReply);
            if (result.HasValue && _onSuccessAsync is not null)
            {
                await _onSuccessAsync(result.Value);
            }
        }
    }
}
