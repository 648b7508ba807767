/*
 * Lists the entries under one cloud drive parent folder. ListEntriesClientInput serialises the
 * parent Guid to a string inside the ListEntries request, and ListEntriesClient sends that request
 * through CydavioApi.DispatchAsync with progress ignored. ListEntriesClientOutput then maps each
 * entry of the reply through CloudDriveEntry.FromProtobuf. Settings and callbacks are stored by
 * chained setters and take effect only for ExecuteAsync calls made afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive
{
    /// <summary>
    /// A readonly struct representing the input for the ListEntries client.
    /// </summary>
    public readonly struct ListEntriesClientInput
    {
        /// <summary>
        /// ToServiceRequest sends this value as Guid.ToString(), the hyphenated 36-character form,
        /// because the request field is a string.
        /// </summary>
        public Guid ParentId { get; init; }

        public ListEntriesClientInput(Guid parentId)
        {
            ParentId = parentId;
        }

        public Actions.Requests.Services ToServiceRequest()
        {
            return new Actions.Requests.Services
            {
                CloudDriveRequest = new Actions.Requests.Services.Types.CloudDriveRequest
                {
                    ListEntries = new Actions.Requests.Services.Types.CloudDriveRequest.Types.ListEntries
                    {
                        ParentId = ParentId.ToString()
                    }
                }
            };
        }
    }

    /// <summary>
    /// A readonly struct representing the output for the ListEntries client.
    /// </summary>
    public readonly struct ListEntriesClientOutput
    {
        /// <summary>
        /// Holds whatever sequence the constructor receives. When it comes from FromServiceReply,
        /// it is a deferred projection rather than a list.
        /// </summary>
        public IEnumerable<CloudDriveEntry> Entries { get; init; }

        public ListEntriesClientOutput(IEnumerable<CloudDriveEntry> entries)
        {
            Entries = entries;
        }

        public static ListEntriesClientOutput? FromServiceReply(ActionReply actionReply)
        {
            // Returns null when the CloudDriveReply holds no ListEntries payload, so ExecuteAsync
            // skips the success callback.
            var listEntries = actionReply.Success.Services.CloudDriveReply.ListEntries;
            if (listEntries == null)
            {
                return null;
            }

            // The conversion runs only when the caller enumerates Entries. For example, a reply
            // with three entries produces three CloudDriveEntry values on each pass, calling
            // FromProtobuf three times per pass.
            return new ListEntriesClientOutput(
                listEntries.Entries.Select(CloudDriveEntry.FromProtobuf));
        }
    }

    /// <summary>
    /// A client for executing ListEntries requests.
    /// </summary>
    public sealed class ListEntriesClient
    {
        /// <summary>
        /// The callback and cache-mode fields are null until set. ExecuteAsync checks each one
        /// before use, so callers may register any subset.
        /// </summary>
        private Func<ListEntriesClientOutput, Task>? _onSuccessAsync;
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
        private Func<UsageCost, bool, Task>? _onUsageCostAsync;

        public CydavioApi CydavioApi { get; }
        public ListEntriesClientInput Input { get; }

        public ListEntriesClient(
            CydavioApi cydavioApi,
            ListEntriesClientInput input)
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        public ListEntriesClient OnSuccessAsync(Func<ListEntriesClientOutput, Task> onSuccessAsync)
        {
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        public ListEntriesClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
        {
            _onFailureAsync = onFailureAsync;
            return this;
        }

        public ListEntriesClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
        {
            _cacheModeOverride = cacheMode;
            return this;
        }

        public ListEntriesClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
        {
            _onUsageCostAsync = onUsageCostAsync;
            return this;
        }

        public async Task ExecuteAsync(CancellationToken cancellationToken = default)
        {
            var actionRequest = ActionRequestExtensions.CreateActionRequest();
            // With no WithCacheMode call, requests go out with SkipCache. An override applies to
            // every later ExecuteAsync call on this instance.
            actionRequest.CloudContext.CacheMode = _cacheModeOverride 
                ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            actionRequest.CloudContext.IgnoreProgress = true;
            actionRequest.Services = Input.ToServiceRequest();

            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest, 
                null, 
                null, 
                cancellationToken);

            // A null reply returns quietly without invoking any callback, not even the failure
            // one.
            if (actionReply is null)
            {
                return;
            }

            var failure = actionReply.Failure;
            if (failure is not null)
            {
                if (_onFailureAsync is not null)
                {
                    var errorCode = ErrorCode.Unknown;
                    var errorMessage = "No error context provided";

                    var exceptionInfo = failure.ExceptionInfo;
                    var exception = exceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        errorCode = (ErrorCode)exception.Code;
                        // An empty description falls back to the fixed message, so the failure
                        // callback always receives non-empty text.
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }

                    await _onFailureAsync(errorCode, errorMessage);
                }

                // A failure ends execution whether or not a failure callback was registered.
                return;
            }

            var success = actionReply.Success;
            if (success is not null && _onUsageCostAsync is not null)
            {
                // Missing usage data becomes a new, empty UsageCost, which keeps the callback's
                // first argument non-null.
                var usageCost = success.UsageCost ?? new UsageCost();
                await _onUsageCostAsync(usageCost, success.ServedFromCache);
            }

            var result = ListEntriesClientOutput.FromServiceReply(actionReply);
            if (result.HasValue && _onSuccessAsync is not null)
            {
                await _onSuccessAsync(result.Value);
            }
        }
    }
}
