/*
 * Asks the cloud drive to prepare an upload for a file described by its size, content type, parent
 * folder, name and content hash. PrepareUploadClientInput packs these into a PrepareUpload
 * request, replacing null strings with empty ones. PrepareUploadClient dispatches the request
 * through CydavioApi and routes the reply to optional callbacks. PrepareUploadClientOutput turns
 * the reply's id strings back into Guids and carries the upload URL, the upload headers, and the
 * Existing and IsLocal flags. As with the other clients, the chained setters must run before
 * ExecuteAsync for their settings to apply.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive
{
    /// <summary>
    /// A readonly struct representing the input for the PrepareUpload client.
    /// </summary>
    public readonly struct PrepareUploadClientInput
    {
        public long OriginalSize { get; init; }
        /// <summary>
        /// ContentType, Name and ContentHash may be null, and ToServiceRequest maps each of them to
        /// an empty string.
        /// </summary>
        public string? ContentType { get; init; }
        public Guid ParentId { get; init; }
        public string? Name { get; init; }
        public string? ContentHash { get; init; }

        public PrepareUploadClientInput(
            long originalSize,
            string? contentType,
            Guid parentId,
            string? name,
            string? contentHash)
        {
            OriginalSize = originalSize;
            ContentType = contentType;
            ParentId = parentId;
            Name = name;
            ContentHash = contentHash;
        }

        /// <summary>
        /// OriginalSize goes out unchanged and ParentId as its Guid.ToString() text. The string
        /// fields never reach the request as null, so an omitted name is sent as an empty Name.
        /// </summary>
        public Actions.Requests.Services ToServiceRequest()
        {
            return new Actions.Requests.Services
            {
                CloudDriveRequest = new Actions.Requests.Services.Types.CloudDriveRequest
                {
                    PrepareUpload = new Actions.Requests.Services.Types.CloudDriveRequest.Types.PrepareUpload
                    {
                        OriginalSize = OriginalSize,
                        ContentType = ContentType ?? string.Empty,
                        ParentId = ParentId.ToString(),
                        Name = Name ?? string.Empty,
                        ContentHash = ContentHash ?? string.Empty
                    }
                }
            };
        }
    }

    /// <summary>
    /// A readonly struct representing the output for the PrepareUpload client.
    /// </summary>
    public readonly struct PrepareUploadClientOutput
    {
        /// <summary>
        /// Existing and IsLocal are copied straight from the reply's flags of the same names.
        /// </summary>
        public bool Existing { get; init; }
        public Guid EntryId { get; init; }
        public Guid UploadId { get; init; }
        public string UploadUrl { get; init; }
        public bool IsLocal { get; init; }
        /// <summary>
        /// Declared nullable, so callers should check it before adding the headers to an upload.
        /// </summary>
        public IDictionary<string, string>? UploadHeaders { get; init; }

        public PrepareUploadClientOutput(
            bool existing,
            Guid entryId,
            Guid uploadId,
            string uploadUrl,
            bool isLocal,
            IDictionary<string, string>? uploadHeaders)
        {
            Existing = existing;
            EntryId = entryId;
            UploadId = uploadId;
            UploadUrl = uploadUrl;
            IsLocal = isLocal;
            UploadHeaders = uploadHeaders;
        }

        /// <summary>
        /// Returns null without a PrepareUpload payload. Otherwise EntryId and UploadId arrive as
        /// strings and are converted to Guids by GuidConverter.ParseOrEmpty, while the other four
        /// fields are copied as they are.
        /// </summary>
        public static PrepareUploadClientOutput? FromServiceReply(ActionReply actionReply)
        {
            var prepareUpload = actionReply.Success.Services.CloudDriveReply.PrepareUpload;
            if (prepareUpload == null)
            {
                return null;
            }

            return new PrepareUploadClientOutput(
                prepareUpload.Existing,
                GuidConverter.ParseOrEmpty(prepareUpload.EntryId),
                GuidConverter.ParseOrEmpty(prepareUpload.UploadId),
                prepareUpload.UploadUrl,
                prepareUpload.IsLocal,
                prepareUpload.UploadHeaders);
        }
    }

    /// <summary>
    /// A client for executing PrepareUpload requests.
    /// </summary>
    public sealed class PrepareUploadClient
    {
        /// <summary>
        /// Each hook stays null until its setter is called, and ExecuteAsync tests each one before
        /// invoking it.
        /// </summary>
        private Func<PrepareUploadClientOutput, Task>? _onSuccessAsync;
        private Func<ErrorCode, string, Task>? _onFailureAsync;
        private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
        private Func<UsageCost, bool, Task>? _onUsageCostAsync;

        public CydavioApi CydavioApi { get; }
        public PrepareUploadClientInput Input { get; }

        public PrepareUploadClient(
            CydavioApi cydavioApi,
            PrepareUploadClientInput input)
        {
            CydavioApi = cydavioApi;
            Input = input;
        }

        /// <summary>
        /// The setters return this so that calls chain, as in new PrepareUploadClient(api,
        /// input).OnSuccessAsync(f).OnFailureAsync(g).ExecuteAsync().
        /// </summary>
        public PrepareUploadClient OnSuccessAsync(Func<PrepareUploadClientOutput, Task> onSuccessAsync)
        {
            _onSuccessAsync = onSuccessAsync;
            return this;
        }

        public PrepareUploadClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
        {
            _onFailureAsync = onFailureAsync;
            return this;
        }

        public PrepareUploadClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
        {
            _cacheModeOverride = cacheMode;
            return this;
        }

        public PrepareUploadClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
        {
            _onUsageCostAsync = onUsageCostAsync;
            return this;
        }

        public async Task ExecuteAsync(CancellationToken cancellationToken = default)
        {
            var actionRequest = ActionRequestExtensions.CreateActionRequest();
            // Falls back to SkipCache unless WithCacheMode stored an override.
            actionRequest.CloudContext.CacheMode = _cacheModeOverride
                ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
            actionRequest.CloudContext.IgnoreProgress = true;
            actionRequest.Services = Input.ToServiceRequest();

            var actionReply = await CydavioApi.DispatchAsync(
                actionRequest,
                null,
                null,
                cancellationToken);

            // A null reply ends the method without invoking any callback.
            if (actionReply is null)
            {
                return;
            }

            var failure = actionReply.Failure;
            if (failure is not null)
            {
                if (_onFailureAsync is not null)
                {
                    // Starting values for the failure callback, replaced only when the failure
                    // holds an exception.
                    var errorCode = ErrorCode.Unknown;
                    var errorMessage = "No error context provided";

                    var exceptionInfo = failure.ExceptionInfo;
                    var exception = exceptionInfo?.Exception;
                    if (exception is not null)
                    {
                        errorCode = (ErrorCode)exception.Code;
                        // An empty description keeps the fallback text, so the callback still gets
                        // a readable message.
                        errorMessage = string.IsNullOrEmpty(exception.Description)
                            ? errorMessage
                            : exception.Description;
                    }

                    await _onFailureAsync(errorCode, errorMessage);
                }

                // This return keeps a failed reply from reaching the usage-cost or success
                // callbacks, whether or not a failure handler exists.
                return;
            }

            var success = actionReply.Success;
            if (success is not null && _onUsageCostAsync is not null)
            {
                // Null usage data is replaced by a new UsageCost, so the handler always receives
                // an object, together with the reply's ServedFromCache flag.
                var usageCost = success.UsageCost ?? new UsageCost();
                await _onUsageCostAsync(usageCost, success.ServedFromCache);
            }

            // A reply without a PrepareUpload payload yields no value, and the success callback is
            // then not called.
            var result = PrepareUploadClientOutput.FromServiceReply(actionReply);
            if (result.HasValue && _onSuccessAsync is not null)
            {
                await _onSuccessAsync(result.Value);
            }
        }
    }
}
