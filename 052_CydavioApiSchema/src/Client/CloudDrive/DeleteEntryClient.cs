using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive;

/// <summary>
/// Input for the DeleteEntry operation.
/// </summary>
public readonly struct DeleteEntryClientInput
{
    public Guid EntryId { get; init; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteEntryClientInput"/> struct.
    /// </summary>
    public DeleteEntryClientInput(Guid entryId)
    {
        EntryId = entryId;
    }

    /// <summary>
    /// Builds the nested request that selects DeleteEntry; Guid.Empty is sent as the all-zero
    /// string.
    /// </summary>
    public global::Cydavio.Api.Schema.Actions.Requests.Services ToServiceRequest()
    {
        return new global::Cydavio.Api.Schema.Actions.Requests.Services
        {
            CloudDriveRequest = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest
            {
                DeleteEntry = new global::Cydavio.Api.Schema.Actions.Requests.Services.Types.CloudDriveRequest.Types.DeleteEntry
                {
                    EntryId = EntryId.ToString(),
                },
            },
        };
    }
}

/// <summary>
/// Output of the DeleteEntry operation.
/// </summary>
public readonly struct DeleteEntryClientOutput
{
    public bool Deleted { get; init; }

    /// <summary>
    /// Copied from the reply as sent; the client does not check it against Deleted.
    /// </summary>
    public long FilesAffected { get; init; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteEntryClientOutput"/> struct.
    /// </summary>
    public DeleteEntryClientOutput(bool deleted, long filesAffected)
    {
        Deleted = deleted;
        FilesAffected = filesAffected;
    }

    /// <summary>
    /// Reads Success without a check; ExecuteAsync calls it only after failures have returned
    /// early.
    /// </summary>
    public static DeleteEntryClientOutput? FromServiceReply(ActionReply actionReply)
    {
        var deleteEntry = actionReply.Success.Services.CloudDriveReply.DeleteEntry;
        // Null means no DeleteEntry payload, and no output is made.
        if (deleteEntry is null)
        {
            return null;
        }

        return new DeleteEntryClientOutput(deleteEntry.Deleted, deleteEntry.FilesAffected);
    }
}

/// <summary>
/// Client for interacting with the DeleteEntry operation.
/// </summary>
public sealed class DeleteEntryClient
{
    /// <summary>
    /// Stays null until OnSuccessAsync is called; the success step is skipped while null.
    /// </summary>
    private Func<DeleteEntryClientOutput, Task>? _onSuccessAsync;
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
    public DeleteEntryClientInput Input { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="DeleteEntryClient"/> class.
    /// </summary>
    /// <param name="cydavioApi">
    /// The <see cref="CydavioApi"/> instance.
    /// </param>
    /// <param name="input">
    /// The input.
    /// </param>
    public DeleteEntryClient(CydavioApi cydavioApi, DeleteEntryClientInput input)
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
    /// The updated <see cref="DeleteEntryClient"/> instance, allowing for fluent chaining of event handlers.
    /// </returns>
    public DeleteEntryClient OnSuccessAsync(Func<DeleteEntryClientOutput, Task> onSuccessAsync)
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
    /// The updated <see cref="DeleteEntryClient"/> instance, allowing for fluent chaining of event
    /// handlers.
    /// </returns>
    public DeleteEntryClient OnFailureAsync(Func<ErrorCode, string, Task> onFailureAsync)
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
    /// The current instance of <see cref="DeleteEntryClient"/> with the cache mode updated to the specified value.
    /// </returns>
    public DeleteEntryClient WithCacheMode(ActionRequest.Types.CloudContext.Types.CacheMode cacheMode)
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
    /// The updated <see cref="DeleteEntryClient"/> instance, allowing for method chaining.
    /// </returns>
    public DeleteEntryClient OnUsageCostAsync(Func<UsageCost, bool, Task> onUsageCostAsync)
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
        // Each call builds a fresh request, so repeated calls send repeated delete requests.
        var actionRequest = ActionRequestExtensions.CreateActionRequest();
        // An override set with WithCacheMode wins; otherwise the cache is skipped.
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


        // Cost is reported before the output; a missing cost becomes an empty UsageCost.
        if (actionReply.Success is { } success )
        {
            if (_onUsageCostAsync is not null)
                await _onUsageCostAsync(success.UsageCost ?? new UsageCost(),  success.ServedFromCache);
        }

        // A success without a DeleteEntry payload skips the success callback.
        if (DeleteEntryClientOutput.FromServiceReply(actionReply) is { } output)
        {
            if (_onSuccessAsync is not null)
            {
                await _onSuccessAsync(output);
            }
        }
    }
}
