using NLog;
using RestSharp;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Services;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
///     This backend should be used in cases where authentication is done without a login.
/// </summary>
public sealed class PreAuthorizedBackend : IAuthorizedBackend, ISingletonService
{
    private static readonly NLog.Logger Log = LogManager.GetCurrentClassLogger();
    private readonly Settings Settings;
    private readonly AuthenticationContext AuthenticationContext;
    private readonly string? IdentityToken;

    public PreAuthorizedBackend(string? identityTokenJwt, string leaseJwt, Settings settings)
    {
        // The lease is checked before any field is set, so an invalid lease leaves no partly built
        // instance.
        var lease = Model.Lease.FromJwt(leaseJwt);

        if (lease == null)
        {
            // The rejected lease token is written to the error log as given.
            Log.Error("Invalid lease token: {LeaseToken}", leaseJwt);
            throw new ArgumentException("Invalid lease token", nameof(leaseJwt));
        }

        // May be null; CydavioTokenService then throws because no id_token is available.
        IdentityToken = identityTokenJwt;
        Settings = settings;
        // Copied once at construction; the property can be changed later without affecting the
        // settings.
        PreferredServerlessCoreStage = settings.PreferredServerlessCoreStage;

        // Ten second request timeout for this backend's authentication context.
        AuthenticationContext = new AuthenticationContext(settings: settings)
        {
            RequestTimeoutMilliseconds = 10000
        };

        Lease = lease;
    }

    /// <summary>
    /// Check if the object is valid. It is always valid as the lease has been verified during construction.
    /// </summary>
    /// <returns>True after successful initialization.</returns>
    public async Task<bool> CheckAsync()
    {
        // Always true, because an invalid lease already failed the constructor.
        return await Task.FromResult(result: true);
    }

    public Lease Lease { get; }

    public BackendStage PreferredServerlessCoreStage { get; set; }

    /// <summary>
    /// Returns the identity token given to the constructor.
    /// </summary>
    public async Task<string?> FetchIdentityTokenAsync(CancellationToken cancellationToken = default)
    {
        await Task.CompletedTask;

        return IdentityToken;
    }

    public BackendStage BackendStage => Settings.Stage;
    public ulong ShareCloudQuotaSizeBytes { get; }
    public int RequestTimeoutMilliseconds { get; set; }

    /// <summary>
    /// Not supported by this backend.
    /// </summary>
    public Task<string?> ValidateUserAsync(string email)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Not supported by this backend.
    /// </summary>
    public Task<RestResponse> ExecuteAuthorizedRequestAsync(RestRequest restRequest, string? baseUrl = null
        , CancellationToken cancellationToken = default)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    ///     Authorization tokens built from an access token only.
    /// </summary>
    private class CustomAuthorizationTokens : AuthorizationTokens
    {
        public static AuthorizationTokens? CreateFromAccessTokenJwt(string accessTokenJwt)
        {
            // Null or empty input gives null rather than a token object.
            if (string.IsNullOrEmpty(accessTokenJwt))
                return null;

            return new CustomAuthorizationTokens { AccessTokenJwt = accessTokenJwt, TokenType = ValidTokenType };
        }

        /// <summary>
        /// Valid only with the expected token type and a non-empty access token; no expiry is
        /// checked.
        /// </summary>
        public override bool IsValid => TokenType == ValidTokenType && !string.IsNullOrEmpty(AccessTokenJwt);
    }

    /// <summary>
    /// Creates authorization tokens from an access token.
    /// </summary>
    private static AuthorizationTokens? FromAccessTokenJwt(string accessTokenJwt)
    {
        return CustomAuthorizationTokens.CreateFromAccessTokenJwt(accessTokenJwt);
    }
}
