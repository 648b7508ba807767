using System;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using JetBrains.Annotations;
using Polly;
using RestSharp;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Services;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
///     A backend that has been authorized via a lease. Requires a lease as input and the OwnerId is the requester of the
///     lease.
/// </summary>
public interface IAuthorizedBackend : ISingletonService
{
    /// <summary>
    /// Null when no IAuthorizedBackend singleton is registered.
    /// </summary>
    static IAuthorizedBackend? Global => ServiceRegistry.Global.GetSingletonService<IAuthorizedBackend>();

    /// <summary>
    /// Guid.Parse throws when the requester id is present but is not a valid GUID.
    /// </summary>
    public Guid? OwnerId => Lease?.Requester?.Id is { } id ? Guid.Parse(id) : null;

    public string? DisplayId => Lease?.Requester?.DisplayId;

    public string? OwnerName => Lease?.Requester?.DisplayName;

    public string? OwnerEmail => Lease?.Requester?.Email;

    public string? AgentIdentifier => Lease?.AgentIdentifier;

    public string? LeaseJwt => Lease?.OriginalContent;

    /// <summary>
    /// Unlike the other owner properties, this one throws instead of returning null, and it also
    /// throws when a lease exists but has no country code.
    /// </summary>
    public string? CountryCode => Lease?.Requester?.CountryCode ?? throw new InvalidOperationException("No lease");

    Lease? Lease { get; }

    BackendStage PreferredServerlessCoreStage { get; set; }

    public Task<string?> FetchIdentityTokenAsync(CancellationToken cancellationToken = default);

    BackendStage BackendStage { get; }

    ulong ShareCloudQuotaSizeBytes { get; }

    /// <summary>
    ///     Request timeout in milliseconds.
    /// </summary>
    int RequestTimeoutMilliseconds { get; set; }

    /// <summary>
    /// Validate if given user has an app account.
    /// </summary>
    Task<string?> ValidateUserAsync(string email);

    /// <summary>
    ///     Execute the given request and return the response. Use token authorization and the poly retry policy.
    /// </summary>
    Task<RestResponse> ExecuteAuthorizedRequestAsync([NotNull] RestRequest restRequest, [CanBeNull] string? baseUrl = null, 
        CancellationToken cancellationToken = default);
}
