/*
 * Prepares action requests for cloud processing on behalf of an authorized backend.
 * ProcessActionRequestAsync creates a request with a fresh GUID and a default cloud context, then
 * lets the caller configure it. It then attaches the lease and identity tokens through
 * AttachAuthorizationAsync and processes the request. AttachAuthorizationAsync also copies the
 * request's cloud-context stage onto the backend's preferred serverless stage.
 */
using NLog;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.Licensing;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cydavio.Api.Schema.Actions;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;

public static class AuthorizedBackendExtensions
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    
    /// <summary>
    /// Builds a request with a new GUID id and a default CloudContext, applies the caller's
    /// configuration, authorizes it, then processes it.
    /// </summary>
    public static async Task<ActionReply> ProcessActionRequestAsync(this IAuthorizedBackend authorizedBackend, Action<ActionRequest> configureActionRequest, ActionRequest.Types.CloudContext.Types.Region region, Progress<IMultiLevelProgress>? progress = null, CancellationToken cancellationToken = default)
    {
        ActionRequest actionRequest = new()
        {
            RequestId = Guid.NewGuid().ToString(),
            CloudContext = CreateDefaultCloudContext(region),
        };

        // Runs before authorization on a default CloudContext, so the caller's stage and context
        // are used and the tokens are attached to the final context.
        configureActionRequest(actionRequest);

        await authorizedBackend.AttachAuthorizationAsync(actionRequest, region, cancellationToken);

        // Processing is handed to the request's ProcessAsync together with the optional progress
        // sink and the token.
        ActionReply actionReply = await actionRequest.ProcessAsync(progress, cancellationToken);
        return actionReply;
    }
    
    /// <summary>
    /// Throws before touching the request if no lease token is set or no identity token can be
    /// fetched; the region is used only when the request has no cloud context.
    /// </summary>
    public static async Task AttachAuthorizationAsync(this IAuthorizedBackend authorizedBackend, ActionRequest actionRequest, ActionRequest.Types.CloudContext.Types.Region region = ActionRequest.Types.CloudContext.Types.Region.Worldwide, CancellationToken cancellationToken = default)
    {
        if (authorizedBackend.LeaseJwt == null)
        {
            throw new InvalidOperationException("LeaseJwt is not set");
        }

        // The identity token is fetched anew on each call, after the lease check.
        string? identityToken = await authorizedBackend.FetchIdentityTokenAsync(cancellationToken);
        if (identityToken == null)
        {
            throw new InvalidOperationException("IdentityToken is not set");
        }

        if (actionRequest.CloudContext == null)
        {
            Log.Info("Cloud context missing, using default values");
            actionRequest.CloudContext = CreateDefaultCloudContext(region);
        }
        actionRequest.CloudContext.LeaseToken = authorizedBackend.LeaseJwt;
        actionRequest.CloudContext.IdentityToken = identityToken;
        // Each defined stage maps one-to-one onto BackendStage; any other value throws after the
        // tokens have already been written to the request.
        authorizedBackend.PreferredServerlessCoreStage = actionRequest.CloudContext.Stage switch
        {
            ActionRequest.Types.CloudContext.Types.Stage.FromLease => BackendStage.FromLease,
            ActionRequest.Types.CloudContext.Types.Stage.Development => BackendStage.Development,
            ActionRequest.Types.CloudContext.Types.Stage.Testing => BackendStage.Testing,
            ActionRequest.Types.CloudContext.Types.Stage.Staging => BackendStage.Staging,
            ActionRequest.Types.CloudContext.Types.Stage.Production => BackendStage.Production,
            ActionRequest.Types.CloudContext.Types.Stage.FromLeaseDevForTesting => BackendStage.FromLeaseDevForTesting,
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    /// <summary>
    /// Defaults are the given region, the default cache mode and logs attached to the response,
    /// which ExecuteActionRequestAsync reads as attachLogToResponse.
    /// </summary>
    private static ActionRequest.Types.CloudContext CreateDefaultCloudContext(ActionRequest.Types.CloudContext.Types.Region region) => new()
    {
        Region = region,
        CacheMode = ActionRequest.Types.CloudContext.Types.CacheMode.Default,
        AttachLogToResponse = true,
    };
}
