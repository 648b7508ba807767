/*
 * Fetches a cloud drive file's content by entry id, passing a byte limit along in the request.
 * LoadFileContentClientInput turns the Guid and the limit into a LoadFileContent request.
 * LoadFileContentClient dispatches that request and routes the reply to optional callbacks, and
 * LoadFileContentClientOutput copies the content, content type and filename out of the reply as
 * strings. Callbacks and cache mode are set through chained setters before ExecuteAsync. The
 * client holds no state besides its API, its input and these settings, so ExecuteAsync can be
 * repeated with the same configuration.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive
{
    /// <summary>
    /// A readonly struct representing the input for the LoadFileContent client.
    /// </summary>
    public readonly struct LoadFileContentClientInput
    {
        public Guid EntryId { get; init; }
        /// <summary>
        /// Passed through unchanged as the request's MaxBytes value, with no validation in this
        /// struct.
        /// </summary>
        public long MaxBytes { get; init; }

        public LoadFileContentClientInput(Guid entryId, long maxBytes)
        {
            EntryId = entryId;
            MaxBytes = maxBytes;
        }

        /// <summary>
        /// The entry id is sent as its Guid.ToString() text, and MaxBytes as the raw long.
        /// </summary>
        public Actions.Requests.Services ToServiceRequest()
        {
            return new Actions.Requests.Services
            {
                CloudDriveRequest = new Actions.Requests.Services.Types.CloudDriveRequest
                {
                    LoadFileContent = new Actions.Requests.Services.Types.CloudDriveRequest.Types.LoadFileContent
                    {
                        EntryId = EntryId.ToString(),
                        MaxBytes = MaxBytes
                    }
                }
            };
        }
    }

    /// <summary>
    /// A readonly struct representing the output for the LoadFileContent client.
    /// </summary>
    public readonly struct LoadFileContentClientOutput
    {
        /// <summary>
        /// Content is a string copied as-is from the reply; no byte decoding happens here.
        /// </summary>
        public string Content { get; init; }
        public string ContentType { get; init; }
        public string Filename { get; init; }

        public LoadFileContentClientOutput(
            string content,
            string contentType,
            string filename)
        {
            Content = content;
            ContentType = contentType;
            Filename = filename;
        }

        /// <summary>
        /// Returns null when the reply has no LoadFileContent payload. Otherwise the three strings
        /// are copied field for field.
        /// </summary>
        public static LoadFileContentClientOutput? FromServiceReply(ActionReply actionReply)
        {
            var loadFileContent = actionReply.Success.Services.CloudDriveReply.LoadFileContent;
            if (loadFileContent == null)
            {
                return null;
            }

            return new LoadFileContentClientOutput(
                loadFileContent.Content,
                loadFileContent.ContentType,
                loadFileContent.Filename);
        }
    }

    /// <summary>
    /// A client for executing LoadFileContent requests.
    /// </summary>
    public sealed class LoadFileContentClient
    {
        /// <summary>
        /// Optional hooks and the cache override. ExecuteAsync skips any that are left null.
        /// </summary>
        private Func<LoadFileContentClientOutput, Task>? _onSuccessAsync;
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
        private Func<UsageCost, bool, Task>? _onUsageCostAsync;

        public CydavioApi CydavioApi { get; }
        public LoadFileContentClientInput Input { get; }

        public LoadFileContentClient(
            CydavioApi cydavioApi,
            LoadFileContentClientInput input)
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        public LoadFileContentClient OnSuccessAsync(Func<LoadFileContentClientOutput, Task> onSuccessAsync)
        {
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        public LoadFileContentClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
        {
            _onFailureAsync = onFailureAsync;
            return this;
        }

        public LoadFileContentClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
        {
            _cacheModeOverride = cacheMode;
            return this;
        }

        public LoadFileContentClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
        {
            _onUsageCostAsync = onUsageCostAsync;
            return this;
        }

        public async Task ExecuteAsync(CancellationToken cancellationToken = default)
        {
            // A new request is built on every ExecuteAsync call, so changing the settings between
            // calls affects only later calls.
            var actionRequest = ActionRequestExtensions.CreateActionRequest();
            actionRequest.CloudContext.CacheMode = _cacheModeOverride 
                ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            actionRequest.CloudContext.IgnoreProgress = true;
            actionRequest.Services = Input.ToServiceRequest();

            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest, 
                null, 
                null, 
                cancellationToken);

            if (actionReply is null)
            {
                return;
            }

            var failure = actionReply.Failure;
            if (failure is not null)
            {
                if (_onFailureAsync is not null)
                {
                    // These defaults are used unless the failure carries exception info. For
                    // example, a failure with no ExceptionInfo reaches the callback as
                    // ErrorCode.Unknown with "No error context provided".
                    var errorCode = ErrorCode.Unknown;
                    var errorMessage = "No error context provided";

                    var exceptionInfo = failure.ExceptionInfo;
                    var exception = exceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        // The exception's numeric code is converted to ErrorCode by a plain cast,
                        // and a non-empty description replaces the fallback message.
                        errorCode = (ErrorCode)exception.Code;
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }

                    await _onFailureAsync(errorCode, errorMessage);
                }

                // Returning here means a failed reply never triggers the usage-cost or success
                // callbacks.
                return;
            }

            var success = actionReply.Success;
            // Usage cost is reported only when the reply has a Success part and a handler is
            // registered. The bool passed along with it is the reply's ServedFromCache flag.
            if (success is not null && _onUsageCostAsync is not null)
            {
                var usageCost = success.UsageCost ?? new UsageCost();
                await _onUsageCostAsync(usageCost, success.ServedFromCache);
            }

            // If the Success part carries no LoadFileContent payload, result has no value and the
            // success callback is skipped.
            var result = LoadFileContentClientOutput.FromServiceReply(actionReply);
            if (result.HasValue && _onSuccessAsync is not null)
            {
                await _onSuccessAsync(result.Value);
            }
        }
    }
}
