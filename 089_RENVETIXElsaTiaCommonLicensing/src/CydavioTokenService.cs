using System;
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using NLog;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.Licensing;

/// <summary>
/// Exchanges the Auth0 <c>id_token</c> for a Cydavio-issued API token by calling the
/// <c>/api/token</c> endpoint of the Cydavio HTTP broker.
///
/// The id_token is sent as the <c>Authorization: Bearer</c> header; the request body names the client application,
/// the machine identifier and the operating system. The API answers with the API token as the response body.
///
/// Tokens are cached per region and subject until the id_token expires. Requests go through a shared
/// <see cref="HttpClient"/> unless another one is given.
/// </summary>
public sealed class CydavioTokenService
{
    /// <summary>
    /// Sent in the request body as the client application name for every exchange.
    /// </summary>
    private const string ClientAppName = "ATLAS.ti";
    private const int DefaultTtlSeconds = 3600;
    /// <summary>
    /// Subtracted from the id_token's expiry so a cached API token is treated as expired five
    /// seconds before the id_token itself.
    /// </summary>
    private const int ExpiryMarginSeconds = 5;
    private const int MaxLoggedResponseLength = 512;

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Static, so the cache is shared by all instances in the process; keys are "region:subject",
    /// so one user's tokens for different regions never collide.
    /// </summary>
    private static readonly ConcurrentDictionary<string, CachedToken> Cache = new();

    /// <summary>
    /// Created on first use and never disposed, so all instances without their own client reuse one
    /// connection pool.
    /// </summary>
    private static readonly Lazy<HttpClient> SharedHttpClient = new(() => new HttpClient());

    private readonly IAuthorizedBackend _authorizedBackend;
    private readonly HttpClient _httpClient;

    /// <summary>
    ///     Creates a new instance.
    /// </summary>
    /// <param name="authorizedBackend">Authorized backend to get parameters and to obtaining the current Auth0 id_token.</param>
    /// <param name="httpClient">HTTP client to use; a shared one is used if omitted.</param>
    public CydavioTokenService(IAuthorizedBackend authorizedBackend, HttpClient? httpClient = null)
    {
        _authorizedBackend = authorizedBackend ?? throw new ArgumentNullException(nameof(authorizedBackend));
        _httpClient = httpClient ?? SharedHttpClient.Value;
    }

    /// <summary>
    /// Returns a valid Cydavio API token, exchanging the current id_token for a fresh one if there is no cached (and
    /// unexpired) token, or if <paramref name="forceRefresh"></paramref> is set.
    /// </summary>
    /// <param name="region">Cydavio server lookup, defaults to United States.</param>
    /// <param name="forceRefresh">Use <c>true</c> to ignore (and replace) a currently cached token.</param>
    /// <param name="cancellationToken">Token which signals cancellation of the request's execution.</param>
    /// <returns>The Cydavio API token (See <see cref="CydavioApiToken"/>.) Never null.</returns>
    /// <exception cref="CydavioTokenException">Could not get an id_token, the token request failed, or the token response was unusable.</exception>
    public async Task<CydavioApiToken> GetApiTokenAsync(CydavioServerRegion region = CydavioServerRegion.UnitedStates
        , bool forceRefresh = false, CancellationToken cancellationToken = default)
    {
        // The id_token is fetched before the cache lookup because its subject and expiry form the
        // cache key and lifetime.
        var idToken = await _authorizedBackend.FetchIdentityTokenAsync(cancellationToken)
            .ConfigureAwait(continueOnCapturedContext: false);

        if (string.IsNullOrWhiteSpace(idToken))
        {
            throw new CydavioTokenException("No Auth0 id_token is available to authenticate against Cydavio.");
        }

        // If the token cannot be parsed, the whole raw token becomes the subject, so each new
        // id_token gets its own cache entry.
        var (subject, expiresAtUtc) = DescribeToken(idToken: idToken);
        var cacheKey = $"{region}:{subject}";

        // A forced refresh skips the lookup but still overwrites the entry below, so later calls
        // see the new token.
        if (!forceRefresh && Cache.TryGetValue(key: cacheKey, out var cached) && cached.IsValid)
        {
            return new CydavioApiToken(Token: cached.Token, ExpiresAtUtc: cached.ExpiresAtUtc);
        }

        var token = await ExchangeAsync(idToken: idToken, region: region, cancellationToken: cancellationToken)
            .ConfigureAwait(continueOnCapturedContext: false);

        // The cached expiry comes from the id_token, not from the API response, because the
        // response body carries only the token text.
        Cache[key: cacheKey] = new CachedToken(Token: token, ExpiresAtUtc: expiresAtUtc);

        return new CydavioApiToken(Token: token, ExpiresAtUtc: expiresAtUtc);
    }

    private async Task<string> ExchangeAsync(string idToken, CydavioServerRegion region
        , CancellationToken cancellationToken)
    {
        // The broker host depends on both the backend's stage and the requested region.
        var httpBrokerUrl = CydavioSettings.HttpBrokerUrl(stage: _authorizedBackend.BackendStage, region: region);
        var requestUri = httpBrokerUrl + "/api/token";

        var body = JsonSerializer.Serialize<TokenRequest>(new TokenRequest(ClientAppName: ClientAppName
            , MachineIdentifier: MachineIdentifier(idToken: idToken)
            , OperatingSystem: CurrentOperatingSystemName()
        ));

        using var request = new HttpRequestMessage(HttpMethod.Post, requestUri)
        {
            Content = new StringContent(content: body, encoding: Encoding.UTF8, mediaType: "application/json")
        };

        // Insert the identity token into the HTTP header
        request.Headers.Authorization = new AuthenticationHeaderValue(scheme: "Bearer", parameter: idToken);

        HttpResponseMessage response;
        try
        {
            response = await _httpClient.SendAsync(request: request, cancellationToken: cancellationToken)
                .ConfigureAwait(continueOnCapturedContext: false);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            Log.Error(exception: e, message: "Could not reach the Cydavio token endpoint at {RequestUri}",
                requestUri);
            throw new CydavioTokenException(message: "Could not reach the Cydavio token service.", innerException: e);
        }

        using (response)
        {
            // The body is read before the status check so failure responses can be logged; a body
            // that cannot be read comes back as an empty string.
            var responseBody = await ReadBodyAsync(response: response, cancellationToken: cancellationToken)
                .ConfigureAwait(continueOnCapturedContext: false);

            if (!response.IsSuccessStatusCode)
            {
                // A 401 gets its own message because it means the id_token itself was refused, not
                // that the service failed.
                var reason = response.StatusCode == HttpStatusCode.Unauthorized
                    ? "Cydavio rejected the identity token (unauthorized)."
                    : $"Could not exchange the identity token for a Cydavio API token (status {(int)response.StatusCode}).";

                // The response body is truncated to keep log entries bounded; the id_token is
                // never logged.
                Log.Warn(
                    "{Message} Endpoint: {RequestUri}, WWW-Authenticate: {Challenge}, response: {ResponseBody}"
                    , reason
                    , requestUri
                    , string.Join(separator: ", ", values: response.Headers.WwwAuthenticate)
                    , Truncated(responseBody)
                );

                throw new CydavioTokenException(reason);
            }

            // The API returns the token verbatim as the response body.
            var token = responseBody.Trim();

            // Whitespace-only bodies are trimmed to empty above and rejected here, so a blank
            // string is never cached.
            if (string.IsNullOrEmpty(token))
            {
                throw new CydavioTokenException(message: "The Cydavio token service returned an empty token.");
            }

            return token;
        }
    }

    private static async Task<string> ReadBodyAsync(HttpResponseMessage response, CancellationToken cancellationToken)
    {
        try
        {
            return await response.Content.ReadAsStringAsync(cancellationToken)
                .ConfigureAwait(continueOnCapturedContext: false);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            Log.Debug(exception: e, message: "Could not read the body of the Cydavio token response.");

            return String.Empty;
        }
    }

    private static string Truncated(string body)
    {
        var trimmed = body.Trim();

        // For example, a 600-character body is logged as its first 512 characters followed by an
        // ellipsis.
        return trimmed.Length <= MaxLoggedResponseLength
            ? trimmed
            : $"{trimmed[..MaxLoggedResponseLength]}…";
    }

    private static string CurrentOperatingSystemName() =>
        OperatingSystem.IsWindows() ? "Windows"
        : OperatingSystem.IsMacOS() ? "macOS"
        : OperatingSystem.IsLinux() ? "Linux"
        : "Unknown";

    // The id_token's subject serves as machine identifier in the request body; fall back to a generic value when
    // the subject cannot be read.
    private static string MachineIdentifier(string idToken) => Subject(idToken) is { } subject
        && !string.IsNullOrWhiteSpace(subject)
        ? subject
        : "elsatia";

    /// <summary>
    /// Parses the id_token to derive a stable cache key (the <c>sub</c> claim) and an expiry time for the cached API
    /// token. (Falling back to the raw token, sixty minutes, if the token cannot be parsed.)
    /// </summary>
    private static (string Subject, DateTime ExpiresAtUtc) DescribeToken(string idToken)
    {
        try
        {
            var jwt = new JwtSecurityTokenHandler().ReadJwtToken(idToken);
            var subject = string.IsNullOrEmpty(jwt.Subject) ? idToken : jwt.Subject;

            // Cache the API token until shortly before the id_token expires; fall back to a default lifetime if the
            // expiry claim is missing.
            var expiresAtUtc = jwt.ValidTo == System.DateTime.MinValue
                ? DateTime.UtcNow.AddSeconds(value: DefaultTtlSeconds)
                : jwt.ValidTo.AddSeconds(-ExpiryMarginSeconds);

            return (Subject: subject, ExpiresAtUtc: expiresAtUtc);
        }
        catch (Exception e)
        {
            Log.Debug(e, message: "Could not parse the id_token to derive its cache key / expiry; using defaults.");

            // Fallback: the raw token as subject and one hour from now as expiry.
            return (Subject: idToken, ExpiresAtUtc: DateTime.UtcNow.AddSeconds(value: DefaultTtlSeconds));
        }
    }

    // Returns the id_token's (unverified) `sub` claim or null on anomalies
    private static string? Subject(string idToken)
    {
        // The signature is not checked here; the claim is read only to fill the request body.
        try
        {
            return new JwtSecurityTokenHandler().ReadJwtToken(idToken).Subject;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private readonly record struct CachedToken(string Token, DateTime ExpiresAtUtc)
    {
        /// <summary>
        /// Compared against the current UTC time on each read, so entries expire without any
        /// cleanup; stale entries stay in the dictionary until overwritten.
        /// </summary>
        public bool IsValid => ExpiresAtUtc > DateTime.UtcNow;
    }

    private sealed record TokenRequest(string ClientAppName, string MachineIdentifier, string OperatingSystem);
}
