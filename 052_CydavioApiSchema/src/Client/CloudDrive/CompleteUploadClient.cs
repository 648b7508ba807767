using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive;

/// <summary>
/// Input for the CompleteUpload operation.
/// </summary>
public readonly struct CompleteUploadClientInput
{
    /// <summary>
    /// Sent as its Guid text; Guid.Empty is sent as the all-zero string, not left out.
    /// </summary>
    public Guid UploadId { get; init; }

    public Guid ParentId { get; init; }

    public string Name { get; init; }

    /// <summary>
    /// Sent unchanged; the client does not check it against any other size.
    /// </summary>
    public long CompressedSize { get; init; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CompleteUploadClientInput"/> struct.
    /// </summary>
    public CompleteUploadClientInput(Guid uploadId, Guid parentId, string name, long compressedSize)
    {
        UploadId = uploadId;
        ParentId = parentId;
        Name = name;
        CompressedSize = compressedSize;
    }

    /// <summary>
    /// Builds the nested request that selects the CompleteUpload operation; a null Name is sent as
    /// empty.
    /// </summary>
    public global::Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new global::Cydavio.Api.Schema.Actions.Requests.Services
        {
            CloudDriveRequest = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest
            {
                CompleteUpload = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.CompleteUpload
                {
                    UploadId = UploadId.ToString(),
                    ParentId = ParentId.ToString(),
                    Name = Name ?? string.Empty,
                    CompressedSize = CompressedSize,
                },
            },
        };
    }
}

/// <summary>
/// Output of the CompleteUpload operation.
/// </summary>
public readonly struct CompleteUploadClientOutput
{
    public Guid EntryId { get; init; }

    public string ContentHash { get; init; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CompleteUploadClientOutput"/> struct.
    /// </summary>
    public CompleteUploadClientOutput(Guid entryId, string contentHash)
    {
        EntryId = entryId;
        ContentHash = contentHash;
    }

    /// <summary>
    /// Reads Success without a check; ExecuteAsync calls it only after a failure reply has returned
    /// early.
    /// </summary>
    public static CompleteUploadClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var completeUpload = actionReply.Success.Services.CloudDriveReply.CompleteUpload;
        // Null means the reply holds no CompleteUpload payload, and no output is made.
        if (completeUpload is null)
        {
            return null;
        }

        // An entry id that fails to parse becomes Guid.Empty.
        return new CompleteUploadClientOutput(GuidConverter.ParseOrEmpty(completeUpload.EntryId), completeUpload.ContentHash);
    }
}

/// <summary>
/// Client for interacting with the CompleteUpload operation.
/// </summary>
public sealed class CompleteUploadClient
{
    /// <summary>
    /// Stays null until OnSuccessAsync is called; ExecuteAsync skips the success step while it is
    /// null.
    /// </summary>
    private Func<CompleteUploadClientOutput, Task>? _onSuccessAsync;
    private Func<ErrorCode, string, Task>? _onFailureAsync;
    /// <summary>
    /// Null means no override, so ExecuteAsync sends SkipCache.
    /// </summary>
    private ActionRequest.Types.CloudContext.Types.CacheMode? _cacheModeOverride;
    /// <summary>
    /// The bool passed to this callback is the reply's ServedFromCache flag.
    /// </summary>
    private Func<UsageCost, bool, Task>? _onUsageCostAsync;

    /// <summary>
    /// Gets the <see cref="CydavioApi"/> instance.
    /// </summary>
    public CydavioApi CydavioApi { get; }

    /// <summary>
    /// Gets the request.
    /// </summary>
    public CompleteUploadClientInput Input { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="CompleteUploadClient"/> class.
    /// </summary>
    /// <param name="cydavioApi">
    /// The <see cref="CydavioApi"/> instance.
    /// </param>
    /// <param name="input">
    /// The input.
    /// </param>
    public CompleteUploadClient(CydavioApi cydavioApi, CompleteUploadClientInput input)
    {
        CydavioApi = cydavioApi;
        Input = input;
    }

    /// <summary>
    /// Handles the successful completion of the operation.
    /// </summary>
    /// <param name="onSuccessAsync">
    /// The action to take when the operation succeeds.
    /// </param>
    /// <returns>
    /// The updated <see cref="CompleteUploadClient"/> instance, allowing for fluent chaining of event handlers.
    /// </returns>
    public CompleteUploadClient OnSuccessAsync(Func<CompleteUploadClientOutput, Task> onSuccessAsync)
    {
        _onSuccessAsync = onSuccessAsync;
        return this;
    }

    /// <summary>
    /// Registers a callback function to handle failure scenarios.
    /// </summary>
    /// <param name="onFailureAsync">
    /// The asynchronous callback function that is invoked when an error occurs. This function receives two
    /// parameters: an <see cref="ErrorCode"/> representing the specific error encountered, and a string
    /// containing a detailed error message.
    /// </param>
    /// <returns>
    /// The updated <see cref="CompleteUploadClient"/> instance, allowing for fluent chaining of event
    /// handlers.
    /// </returns>
    public CompleteUploadClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
    {
        _onFailureAsync = onFailureAsync;
        return this;
    }

    /// <summary>
    /// Configures the client to use the specified caching mode.
    /// </summary>
    /// <remarks>
    /// This method overrides any caching mode that may have been configured using the Cydavio.Api.
    /// </remarks>
    /// <param name="cacheMode">
    /// The caching mode to apply to the client operations.
    /// </param>
    /// <returns>
    /// The current instance of <see cref="CompleteUploadClient"/> with the cache mode updated to the specified value.
    /// </returns>
    public CompleteUploadClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
    {
        _cacheModeOverride = cacheMode;
        return this;
    }

    /// <summary>
    /// Handles the completion of a billable usage calculation. Includes an indicator if the cost was fulfilled from a
    /// client-side cache/history lookup.
    /// </summary>
    /// <param name="onUsageCostAsync">
    /// The delegate to invoke for usage cost information.
    /// </param>
    /// <returns>
    /// The updated <see cref="CompleteUploadClient"/> instance, allowing for method chaining.
    /// </returns>
    public CompleteUploadClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
    {
        _onUsageCostAsync = onUsageCostAsync;
        return this;
    }

    /// <summary>
    /// Executes the action using the configured Cydavio.Api instance and input parameters.
    /// </summary>
    /// <remarks>
    /// Only one of the <see cref="OnSuccessAsync"/>, <see cref="OnFailureAsync"/> callbacks will
    /// execute depending on whether the action succeeds.
    /// </remarks>
    /// <param name="cancellationToken">
    /// A token to monitor for cancellation requests, enabling the operation to be
    /// canceled if needed.
    /// </param>
    /// <returns>
    /// A task that represents the asynchronous execution of the action.
    /// </returns>
    public async Task ExecuteAsync(CancellationToken cancellationToken = default)
    {
        // Each call builds a fresh request, so calling ExecuteAsync twice completes the upload
        // request twice.
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // An override set with WithCacheMode wins; otherwise the request always skips the cache.
        actionRequest.CloudContext.CacheMode = _cacheModeOverride ?? ActionRequest.Types.CloudContext.Types.CacheMode.SkipCache;
        // Progress is not tracked; only the final reply is handled.
        actionRequest.CloudContext.IgnoreProgress = true;
        actionRequest.Services = Input.ToServiceRequest();

        // A null reply ends the call silently with no callback.
        var actionReply = await CydavioApi.DispatchAsync(actionRequest,  cancellationToken: cancellationToken);
        if (actionReply is null)
        {
            return;
        }

        // A failure reply returns early, so usage cost and success callbacks never run.
        if (actionReply.Failure is { } failure)
        {
            if (_onFailureAsync is not null)
            {
                // These defaults reach the callback when the failure has no exception info.
                var errorCode = ErrorCode.Unknown;
                var errorDescription = "No error context provided";
                if (_onFailureAsync is not null)
                {
                    if (failure.ExceptionInfo is { Exception: { } exception })
                    {
                        // The raw code is cast to ErrorCode even if the enum does not name it.
                        errorCode = (ErrorCode)exception.Code;
                        // An empty description keeps the default text.
                        errorDescription = string.IsNullOrEmpty(exception.Description)
                            ? errorDescription
                            : exception.Description;
                    }

                    await _onFailureAsync(errorCode, errorDescription);
                }
            }

            return;
        }


        // Cost is reported before success output; a missing cost becomes an empty UsageCost.
        if (actionReply.Success is { } success )
        {
            if (_onUsageCostAsync is not null)
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(),  success.ServedFromCache);
        }

        // A success without a CompleteUpload payload skips the success callback.
        if (CompleteUploadClientOutput.FromServiceReply(actionReply) is { } output)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(output);
            }
        }
    }
}
