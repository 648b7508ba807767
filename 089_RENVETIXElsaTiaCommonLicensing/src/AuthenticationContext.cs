/*
 * Signs a user in against an OAuth authorization server and then uses the resulting
 * AuthorizationTokens to talk to a license web service. The constructor builds a PKCE sign-in URI,
 * and one of the AuthorizeAsync overloads redeems an authorization code, a username and password,
 * or a refresh token. Lease, user and pool calls go through ExecuteAuthorizedRequestAsync, which
 * attaches the bearer token and, on a 401, refreshes the tokens once and resends. Every request
 * then passes through ExecuteRequestAsync, which builds a fresh RestClient, applies a retry policy
 * and turns gateway and transport errors into OfflineException. The instance stores no tokens, so
 * most methods hand back the possibly refreshed tokens in their result tuples for the caller to
 * keep.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Authentication;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NLog;
using Polly;
using RestSharp;
using RestSharp.Serializers;
using RestSharp.Serializers.Json;
using RENVETIX.ElsaTia.Common.Licensing.Internal;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Common.Net;

namespace RENVETIX.ElsaTia.Common.Licensing
{
    /// <summary>
    /// Holds the per-login PKCE values and the Settings that supply URLs, client id, stage and
    /// application version. An authorization code can only be redeemed by the same instance that
    /// produced AuthenticationUri, because only that instance knows the matching CodeVerifier.
    /// </summary>
    internal class AuthenticationContext
    {
        private static readonly Logger Log;
        /// <summary>
        /// Number of random bytes behind the PKCE code verifier; the verifier is the base64 text of
        /// these bytes.
        /// </summary>
        private const int CodeVerifierByteLength = 32;
        /// <summary>
        /// Number of random bytes behind the State value sent in the authorize URI.
        /// </summary>
        private const int PreventAttacksByteLength = 16;

        /// <summary>
        /// Created once per instance in the constructor. It is sent only with the
        /// authorization_code exchange, where the server checks it against the code_challenge
        /// already placed in AuthenticationUri.
        /// </summary>
        private readonly string CodeVerifier;

        /// <summary>
        /// Read on every request for AuthenticationUrl, LicenseServiceUrl, ClientId, Stage and
        /// ApplicationVersion.
        /// </summary>
        protected Settings Settings;

        static AuthenticationContext()
        {
            Log = LogManager.GetCurrentClassLogger();
            // Responses with one of these statuses are retried by QueryWithRetryPolicy instead of
            // being returned at once.
            RetryableStatusCodes = new[]
            {
                HttpStatusCode.RequestTimeout,
                HttpStatusCode.GatewayTimeout,
                HttpStatusCode.BadGateway,
                HttpStatusCode.ServiceUnavailable,
                HttpStatusCode.TooManyRequests
            };
            _ = DiagnosticLogger.GetCurrent();
        }

        /// <summary>
        /// Returns the decimal hash code as text. It is used only as a tag in log lines, so
        /// messages from different instances can be told apart.
        /// </summary>
        private string GetHashCodeX8()
        {
            return $"{GetHashCode()}";
        }

        /// <summary>
        /// Random value sent as the state parameter of AuthenticationUri. It is public so that the
        /// code receiving the redirect can compare the echoed value against it.
        /// </summary>
        public string State { get; }

        public Uri AuthenticationUri { get; }

        /// <summary>
        /// Read each time CreateRestClient builds a client, so a change applies from the next
        /// request on.
        /// </summary>
        public int RequestTimeoutMilliseconds { get; set; } = 10_000;
        #region Request, ReDeem Tokens or Lease

        public AuthenticationContext(Settings settings)
        {
            Settings = settings;
            // Fresh for every instance, so starting a new sign-in needs a new
            // AuthenticationContext.
            CodeVerifier = CryptoHelpers.ToRandomBase64String(CodeVerifierByteLength);
            // The challenge is derived from the verifier by the hash helper. The S256 method sent
            // below tells the server how to recompute it from the verifier at redemption.
            var codeChallenge = CryptoHelpers.ToSafeBase64(CodeVerifier.ToSha256Hash());
            State = CryptoHelpers.ToRandomBase64String(PreventAttacksByteLength);
            // FormUrlEncodedContent is used only to produce a URL-encoded query string from the
            // pairs below.
            var uriBuilder = new UriBuilder(Settings.AuthenticationUrl + "/authorize")
            {
                Query = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>
                {
                    new("response_type", "code"),
                    new("code_challenge", codeChallenge),
                    new("code_challenge_method", "S256"),
                    new("client_id", Settings.ClientId),
                    new("redirect_uri", Common.Licensing.Settings.RedirectUri.ToString()),
                    new("audience", "https://api.vendor.example"),
                    new("state", State),
                    new("scope", "openid email profile offline_access")
                }).ReadAsStringAsync().Result
            };

            // The caller opens this URI in a browser; the authorization code that comes back is
            // passed to AuthorizeAsync(string).
            AuthenticationUri = uriBuilder.Uri;

            if (Log.IsTraceEnabled) Log.Trace("#{GetHashCodeX8} - Create AuthenticationContext ({Settings})", GetHashCodeX8(), settings);
        }

        /// <summary>
        /// Redeems an authorization code together with this instance's CodeVerifier.
        /// </summary>
        public virtual async Task<AuthorizationTokens> AuthorizeAsync(string authorizationCode)
        {
            var oauthRequest = CreateOAuthRequest(authorizationCode);
            return await AuthorizeAsync(oauthRequest);
        }

        /// <summary>
        /// Uses the password-realm grant, so no browser round trip or PKCE values are involved.
        /// </summary>
        public virtual async Task<AuthorizationTokens> AuthorizeAsync(string username, string password,
            string realm = "Username-Password-Authentication")
        {
            var oauthRequest = CreateOAuthRequest(username, password, realm);
            return await AuthorizeAsync(oauthRequest);
        }

        /// <summary>
        /// Uses the refresh_token grant. The old refresh token is passed on so it can be kept when
        /// the server's answer omits one.
        /// </summary>
        public virtual async Task<AuthorizationTokens> AuthorizeAsync(AuthorizationTokens authorizationTokens)
        {
            var oauthRequest = CreateOAuthRequest(authorizationTokens);
            return await AuthorizeAsync(oauthRequest, authorizationTokens.RefreshToken);
        }

        /// <summary>
        /// Token requests go to Settings.AuthenticationUrl rather than the license service URL.
        /// </summary>
        private async Task<AuthorizationTokens> AuthorizeAsync(RestRequest oauthRequest, string refreshToken = null)
        {
            var oauthResponse = await ExecuteRequestAsync(oauthRequest, Settings.AuthenticationUrl);
            // A 403 from the token endpoint means no tokens, so null is returned without trying to
            // parse the body.
            return oauthResponse is not null && oauthResponse.StatusCode is not HttpStatusCode.Forbidden ?
                await AuthorizeAsync(oauthResponse, refreshToken) : null;
        }

        /// <summary>
        /// Parses and validates the token response, then proves the tokens against the license
        /// service before returning them. A parse failure, a missing body, or a failed service
        /// check all yield null.
        /// </summary>
        private async Task<AuthorizationTokens> AuthorizeAsync(RestResponse oauthResponse, string refreshToken = null)
        {
            AuthorizationTokens authorizationTokens = null;
            try
            {
                if (oauthResponse is not null && oauthResponse.Content is not null)
                    authorizationTokens = AuthorizationTokens.DeserializeAndValidate(Settings, oauthResponse.Content);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "#{GetHashCodeX8} - Could not deserialize authorization tokens", GetHashCodeX8());
                return null;
            }

            // If an initial refresh token was given use this one instead (e.g. extended offline-reuse)
            if (authorizationTokens is not null && authorizationTokens.RefreshToken is null && refreshToken is not null)
                authorizationTokens.RefreshToken = refreshToken;
            // Invalid tokens make CheckWebServiceAsync return false, and so do null tokens,
            // because the ArgumentException from ExecuteAuthorizedRequestAsync is caught there;
            // both cases lead to null here.
            try
            {
                // Passing false for mayRefreshToken matters: a 401 here would otherwise call
                // AuthorizeAsync again, which would call this check again, and so on.
                var checkResults = await CheckWebServiceAsync(authorizationTokens, false);
                if (checkResults is not null && !checkResults.Item1)
                {
                    Log.Fatal("#{GetHashCodeX8} - Web service could not be reached", GetHashCodeX8());
                    return null;
                }
            }
            catch (OfflineException)
            {
                throw;
            }

            return authorizationTokens;
        }

        /// <summary>
        /// Creates the Restsharp REST-Client for the given Base-URL using our settings
        /// </summary>
        /// <param name="baseUrl">the base-url</param>
        /// <returns>a new Restsharp REST-Client</returns>
        internal RestClient CreateRestClient(string baseUrl)
        {
            // Configures JSON bodies such as LeaseMetadata: null properties are left out and
            // property names go through SnakeCaseNamingPolicy.
            void Factory(SerializerConfig s)
            {
                s.UseSystemTextJson(new JsonSerializerOptions
                {
                    DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                    PropertyNamingPolicy = new SnakeCaseNamingPolicy()
                });
            }

            // Each call creates a new client bound to one base URL, with the timeout and message
            // handler below.
            return new RestClient(
                new RestClientOptions(baseUrl)
                {
                    Timeout = TimeSpan.FromMilliseconds(RequestTimeoutMilliseconds),
                    ConfigureMessageHandler = _ => CreateHttpMessageHandler(),
                },
                configureSerialization: Factory);
        }

        /// <summary>
        /// Builds the socket handler used by every RestClient from this class.
        /// </summary>
        private static HttpMessageHandler CreateHttpMessageHandler()
        {
            // Only TLS 1.2 and TLS 1.3 are offered.
            var handler = new SocketsHttpHandler
            {
                SslOptions = new()
                {
                    EnabledSslProtocols = SslProtocols.Tls12 | SslProtocols.Tls13
                }
            };

            // An explicit proxy is set only when NetworkSettings reports one and gives a host
            // name. Otherwise the handler keeps its default proxy settings.
            if (NetworkSettings.HasProxy)
            {
                var proxyHost = NetworkSettings.ProxyName;
                if (proxyHost is not null)
                    handler.Proxy = new WebProxy(proxyHost, NetworkSettings.ProxyPort);
            }

            return handler;
        }

        /// <summary>
        /// The code_verifier added here must be the one whose challenge was in AuthenticationUri,
        /// or the server rejects the code.
        /// </summary>
        internal virtual RestRequest CreateOAuthRequest(string authorizationCode)
        {
            var request = CreateOAuthRequest();
            request.AddParameter("grant_type", "authorization_code");
            request.AddParameter("code_verifier", CodeVerifier);
            request.AddParameter("code", authorizationCode);
            return request;
        }

        /// <summary>
        /// The realm defaults to the value given in the public AuthorizeAsync overload. Scope and
        /// audience are repeated here because this grant sets no audience elsewhere.
        /// </summary>
        internal virtual RestRequest CreateOAuthRequest(string username, string password, string realm)
        {
            var request = CreateOAuthRequest();
            request.AddParameter("grant_type", "http://auth0.com/oauth/grant-type/password-realm");
            request.AddParameter("username", username);
            request.AddParameter("password", password);
            request.AddParameter("realm", realm);
            request.AddParameter("scope", "openid email profile offline_access");
            request.AddParameter("audience", "https://api.vendor.example");
            return request;
        }

        /// <summary>
        /// When RefreshToken is null, the request is sent without a refresh_token parameter, and
        /// the server's reply decides the outcome.
        /// </summary>
        internal virtual RestRequest CreateOAuthRequest(AuthorizationTokens authorizationTokens)
        {
            var request = CreateOAuthRequest();
            request.AddParameter("grant_type", "refresh_token");
            if (authorizationTokens.RefreshToken is not null)
                request.AddParameter("refresh_token", authorizationTokens.RefreshToken);
            request.AddParameter("scope", "openid email profile offline_access");
            return request;
        }

        /// <summary>
        /// Common part of every token request: the token endpoint path, a form-encoded body, the
        /// client id and the fixed redirect URI.
        /// </summary>
        private RestRequest CreateOAuthRequest()
        {
            var request = new RestRequest("oauth/token", Method.Post);
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            request.AddParameter("client_id", Settings.ClientId);
            request.AddParameter("redirect_uri", Common.Licensing.Settings.RedirectUri.ToString());
            return request;
        }

        /// <summary>
        /// Returns null when there is no identity token, the same tokens when no refresh is due,
        /// and otherwise refreshed tokens. If the refresh fails, it falls back to the tokens passed
        /// in.
        /// </summary>
        public async Task<AuthorizationTokens> ValidateIdentityTokenAsync(AuthorizationTokens authorizationTokens)
        {
            var identityToken = authorizationTokens.IdentityToken;
            if (identityToken == null)
                return null;
            if (!identityToken.ShouldBeRefreshed)
                return authorizationTokens;
            if (Log.IsDebugEnabled) Log.Debug("Refreshing Identity Token with expiration: {ExpiresIn} ...", authorizationTokens.IdentityToken.Expiration);
            // A failed refresh returns null here, so the old, possibly expiring, tokens are
            // returned unchanged.
            var newAuthorizationTokens = await AuthorizeAsync(authorizationTokens);
            if (newAuthorizationTokens is not null)
                authorizationTokens = newAuthorizationTokens;
            // The ?. is needed because refreshed tokens may come without an identity token.
            if (Log.IsDebugEnabled) Log.Debug("... refreshed Identity Token with new expiration: {ExpiresIn}", authorizationTokens.IdentityToken?.Expiration);
            return authorizationTokens;
        }

        /// <summary>
        /// Calls api/me and reports true only for a 200 response, together with the tokens that may
        /// have been refreshed on the way. Tokens that fail IsValid are rejected without a request.
        /// </summary>
        internal async Task<Tuple<bool, AuthorizationTokens>> CheckWebServiceAsync(
            AuthorizationTokens authorizationTokens, bool mayRefreshToken = true)
        {
            if (authorizationTokens != null && !authorizationTokens.IsValid)
                return new Tuple<bool, AuthorizationTokens>(false, authorizationTokens);

            var request = new RestRequest("api/me", Method.Get);
            var success = false;
            try
            {
                // With mayRefreshToken set, a 401 triggers one refresh and one retry inside
                // ExecuteAuthorizedRequestAsync.
                var (apiResponse, newAuthorizationTokens) = await ExecuteAuthorizedRequestAsync(request, authorizationTokens, mayRefreshToken: mayRefreshToken);
                if (newAuthorizationTokens != null) authorizationTokens = newAuthorizationTokens;
                success = apiResponse?.StatusCode == HttpStatusCode.OK;
                if (success) Log.Info("#{GetHashCodeX8} - Connected to license backend: {RestResponseContent}", GetHashCodeX8(), apiResponse?.Content);
            }
            catch (OfflineException)
            {
                // OfflineException is passed up so callers can tell an unreachable service apart
                // from a failed check; any other exception just yields false.
                throw;
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "#{GetHashCodeX8} - Problem while talking to web service", GetHashCodeX8());
            }

            return new Tuple<bool, AuthorizationTokens>(success, authorizationTokens);
        }
        #endregion

        #region User/Lease handling
        /// <summary>
        /// Posts the lease metadata and turns the HTTP status into a LeaseResponseCode, a Lease
        /// when the body holds one, and LeaseRequirements for the pool-choice and error cases. All
        /// of this is packed into a LeaseUserNotification. Any exception, including
        /// OfflineException, becomes an Offline notification carrying the exception message.
        /// </summary>
        public virtual async Task<Tuple<Lease, AuthorizationTokens, LeaseUserNotification>>
            RequestOrRenewLeaseAsync(AuthorizationTokens authorizationTokens, LeaseMetadata leaseMetadata)
        {
            Lease lease = null;
            LeaseRequirements leaseRequirements = null;

            LeaseUserNotification notification;
            try
            {
                var request = new RestRequest("api/lease", Method.Post).AddJsonBody(leaseMetadata);

                LeaseResponseCode? responseCode = null;
                if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Requesting lease: {RestRequestResource}", GetHashCodeX8(), request.Resource);

                // A 401 here has already been through one token refresh and resend, so a 401 below
                // means the refresh did not help.
                var authValue = await ExecuteAuthorizedRequestAsync(request, authorizationTokens);

                if (authValue != null)
                {
                    var (response, newAuthorizationTokens) = authValue;

                    if (newAuthorizationTokens != null) authorizationTokens = newAuthorizationTokens;

                    if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Lease response code: {RestResponseStatusCode}", GetHashCodeX8(), response.StatusCode);

                    switch (response.StatusCode)
                    {
                        // 201, 202 and 203 all carry a lease JWT in the body. For example, a 203
                        // maps to LicenseExpired but still parses and returns the lease.
                        case HttpStatusCode.Created:
                        case HttpStatusCode.Accepted:
                        case HttpStatusCode.NonAuthoritativeInformation:
                            responseCode = response.StatusCode switch
                            {
                                HttpStatusCode.Created => LeaseResponseCode.LeaseGranted,
                                HttpStatusCode.Accepted => LeaseResponseCode.LeaseRenewed,
                                _ => LeaseResponseCode.LicenseExpired
                            };

                            if (response.Content != null)
                            {
                                lease = Lease.FromJwt(response.Content);

                                // Records when the server answered, for diagnostics on the lease.
                                if (lease is not null)
                                    lease.DiagnosticServerResponseTime = DateTime.UtcNow;
                            }
                            break;
                        // 300 means the user must pick a license pool. The choices are passed on
                        // as LeaseRequirements with MultipleLicensePoolsAvailable set.
                        case HttpStatusCode.Ambiguous:
                            responseCode = LeaseResponseCode.MultipleLicensePoolsAvailable;
                            if (response.Content != null)
                            {
                                var multipleChoiceResponse = MultipleChoiceResponse.TryDeserialize(response.Content);
                                if (multipleChoiceResponse is not null)
                                {
                                    leaseRequirements = new LeaseRequirements
                                    {
                                        Message = multipleChoiceResponse.Message,
                                        LicensePools = multipleChoiceResponse.LicensePools,
                                        MultipleLicensePoolsAvailable = true
                                    };
                                }
                            }
                            break;
                        case HttpStatusCode.BadRequest:
                        case HttpStatusCode.Unauthorized:
                        case HttpStatusCode.Forbidden:
                        case HttpStatusCode.Conflict:
                        case HttpStatusCode.Gone:
                            // For example, a 409 becomes NoFreeSeats and a 410 becomes
                            // LicenseRemoved. The server's error message and display message, when
                            // parseable, go into LeaseRequirements.
                            responseCode = response.StatusCode switch
                            {
                                HttpStatusCode.BadRequest => LeaseResponseCode.BadRequest,
                                HttpStatusCode.Unauthorized => LeaseResponseCode.Unauthorized,
                                HttpStatusCode.Forbidden => LeaseResponseCode.NoMatchingLicense,
                                HttpStatusCode.Conflict => LeaseResponseCode.NoFreeSeats,
                                _ => LeaseResponseCode.LicenseRemoved
                            };
                            if (response.Content != null)
                            {
                                var error = Error.TryDeserialize(response.Content);
                                if (error is not null)
                                {
                                    leaseRequirements = new LeaseRequirements
                                    {
                                        Message = error.Message,
                                        DisplayMessage = error.DisplayMessage
                                    };
                                    if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Request error: {RestResponseStatusCode} - {ErrorMessage}", GetHashCodeX8(), response.StatusCode, error.Message);
                                }
                            }
                            break;
                        // Unlisted statuses leave responseCode null, which GetValueOrDefault below
                        // turns into the enum's default value.
                        default:
                            if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Request error: {RestResponseStatusCode} - {RestResponseContent}", GetHashCodeX8(), response.StatusCode, response.Content);
                            break;
                    }
                }

                // With a lease, the notification is built from it. Without one, it is built from
                // the identity token, any requirements and the application version.
                notification = lease is not null ?
                    new LeaseUserNotification(responseCode.GetValueOrDefault(), lease) :
                    new LeaseUserNotification(responseCode.GetValueOrDefault(), authorizationTokens?.IdentityToken, leaseRequirements, Settings.ApplicationVersion);
            }
            catch (Exception ex)
            {
                // The exception message serves as both the log text and the text shown to the
                // user.
                leaseRequirements = new LeaseRequirements
                {
                    Message = ex.Message,
                    DisplayMessage = ex.Message
                };
                notification = new LeaseUserNotification(LeaseResponseCode.Offline, authorizationTokens?.IdentityToken, leaseRequirements, Settings.ApplicationVersion);
            }
            return new(lease, authorizationTokens, notification);
        }

        /// <summary>
        /// Sends DELETE for the lease. The bool is true whenever a response came back, even if the
        /// server refused the return. Exceptions, including OfflineException, are not caught here.
        /// </summary>
        public virtual async Task<Tuple<bool, AuthorizationTokens, LeaseRequirements>> ReturnLeaseAsync(AuthorizationTokens authorizationTokens, string leaseId, string reason)
        {
            LeaseRequirements leaseRequirements = null;

            // The lease id goes into the URL path unchanged.
            var request = new RestRequest("api/lease/" + leaseId, Method.Delete);
            if (!string.IsNullOrWhiteSpace(reason))
                request.AddParameter(nameof(reason), reason);

            if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Returning lease: {RestRequestResource}", GetHashCodeX8(), request.Resource);
            var response = await ExecuteAuthorizedRequestAsync(request, authorizationTokens);
            if (response != null)
            {
                var (apiResponse, newAuthorizationTokens) = response;
                authorizationTokens = newAuthorizationTokens;
                if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Response was {RestResponseStatusCode}", GetHashCodeX8(), apiResponse.StatusCode);
                // 404 counts as success too, since the lease is then already gone on the server.
                if (apiResponse.StatusCode is HttpStatusCode.NoContent or HttpStatusCode.NotFound)
                {
                    if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Lease returned successfully.", GetHashCodeX8());
                }
                else
                {
                    Log.Warn("#{GetHashCodeX8} - Could not return the lease with id {LeaseId}, reason: {RestResponseContent}", GetHashCodeX8(), leaseId, apiResponse.Content);
                    // Other refusals may carry LeaseRequirements in the body. 405 and 401 bodies
                    // are not parsed.
                    if (apiResponse.StatusCode is not HttpStatusCode.MethodNotAllowed and not HttpStatusCode.Unauthorized && apiResponse.Content != null)
                        leaseRequirements = CryptoHelpers.DeserializeObject<LeaseRequirements>(apiResponse.Content);
                }

                // The returned tokens may have been refreshed during the call.
                return new Tuple<bool, AuthorizationTokens, LeaseRequirements>(true, authorizationTokens, leaseRequirements);
            }

            // Only reached when no response tuple came back; tokens and requirements are then both
            // null.
            return new Tuple<bool, AuthorizationTokens, LeaseRequirements>(false, null, null);
        }
        #endregion

        #region User handling
        /// <summary>
        /// Returns the account id when the service answers 200 with validUser true. Every other
        /// outcome returns null, and any refreshed tokens are not passed back to the caller.
        /// </summary>
        public async Task<string> ValidateUserAsync(AuthorizationTokens authorizationTokens, string email)
        {
            // Blank input is rejected before any network call.
            if (string.IsNullOrWhiteSpace(email))
            {
                Log.Fatal("No email address provided.");
                return null;
            }
            var request = new RestRequest("api/user/validate", Method.Post).AddJsonBody(new Dictionary<string, string>
            {
                  { "email",  email }
            });

            if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Validating user: {RestRequestResource}", GetHashCodeX8(), request.Resource);
            var response = await ExecuteAuthorizedRequestAsync(request, authorizationTokens);

            if (response != null)
            {
                var (apiResponse, _) = response;

                if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Response was {RestResponseStatusCode}", GetHashCodeX8(), apiResponse.StatusCode);
                if (apiResponse.StatusCode is System.Net.HttpStatusCode.OK)
                {
                    if (apiResponse.Content is not null)
                    {
                        var validatedUser = ValidatedUser.TryDeserialize(apiResponse.Content);
                        // The ValidatedUser defaults (empty id, validUser false) mean a body
                        // missing these fields counts as not valid.
                        if (validatedUser is not null && validatedUser.ValidUser)
                        {
                            if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - User validated successfully.", GetHashCodeX8());
                            return validatedUser.AccountId;
                        }
                    }
                }
            }

            return null;
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Sends a request with the bearer token and retries it once after a token refresh if the
        /// first answer is 401. It returns the final response with either the new tokens or the
        /// original ones.
        /// </summary>
        internal async Task<Tuple<RestResponse, AuthorizationTokens>> ExecuteAuthorizedRequestAsync(RestRequest request,
            AuthorizationTokens authorizationTokens, string baseUrl = null, bool mayRefreshToken = true, CancellationToken cancellationToken = default)
        {
            // Null tokens throw ArgumentException; several callers catch it as a general failure.
            if (authorizationTokens == null)
                throw new ArgumentException("No authorizationTokens given");

            request.AddHeader("content-type", "application/json");
            // AddOrUpdateParameter replaces the header, so the resend below carries only the new
            // token, not two Authorization headers.
            request.AddOrUpdateParameter("Authorization", "Bearer " + authorizationTokens.AccessTokenJwt, ParameterType.HttpHeader);
            var apiResponse = await ExecuteRequestAsync(request, baseUrl, cancellationToken);
            // mayRefreshToken is false only from the token-check path, which keeps AuthorizeAsync
            // and CheckWebServiceAsync from calling each other without end.
            if (apiResponse?.StatusCode is System.Net.HttpStatusCode.Unauthorized && mayRefreshToken)
            {
                if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Possibly Expired Token - Trying to Re-Authorize - {AuthorizationTokensRefreshToken}", GetHashCodeX8(), !string.IsNullOrEmpty(authorizationTokens.RefreshToken) ? "Has Refresh Token" : "No Refresh Token");
                // If the refresh fails, the original tokens are kept and the resend below uses the
                // same token, usually getting a 401 again.
                var newAuthorizationTokens = await AuthorizeAsync(authorizationTokens);
                if (newAuthorizationTokens != null)
                    authorizationTokens = newAuthorizationTokens;
                request.AddOrUpdateParameter("Authorization", "Bearer " + authorizationTokens.AccessTokenJwt, ParameterType.HttpHeader);
                apiResponse = await ExecuteRequestAsync(request, baseUrl, cancellationToken);
            }

            // The tokens returned are never null here, because null input already threw above.
            return new Tuple<RestResponse, AuthorizationTokens>(apiResponse, authorizationTokens);
        }

        private static readonly HttpStatusCode[] RetryableStatusCodes;
        private const int NumberOfTimesToRetry = 7;
        private const int RetryMultiple = 2;
        /// <summary>
        /// Runs the request up to eight times: once, plus seven retries on any exception or on a
        /// status in RetryableStatusCodes. The waits grow as retry number times RetryMultiple, for
        /// example 2, 4, 6 and so on up to 14 seconds, or 56 seconds in all. When every try fails
        /// on status, Polly hands back the last response.
        /// </summary>
        private static async Task<RestResponse> QueryWithRetryPolicy(Func<Task<RestResponse>> executeAsyncAction)
        {
            var policy = Policy
                .Handle<Exception>()
                .OrResult<RestResponse>(r => RetryableStatusCodes.Contains(r.StatusCode))
                .WaitAndRetryAsync(NumberOfTimesToRetry, retryCount => TimeSpan.FromSeconds(retryCount * RetryMultiple));

            return await policy.ExecuteAsync(async () => await executeAsyncAction());
        }

        /// <summary>
        /// Central send path. It builds a client for baseUrl or the license service URL, runs the
        /// retry policy, and then decides which statuses go back to the caller and which become
        /// OfflineException.
        /// </summary>
        private async Task<RestResponse> ExecuteRequestAsync(RestRequest request, string baseUrl = null, CancellationToken cancellationToken = default)
        {
            try
            {
                // Disposed when the method exits, so it covers exactly this request and its
                // retries.
                using var diag = SystemNetLogger.CreateLogger(Log);
                var restClient = CreateRestClient(baseUrl ?? Settings.LicenseServiceUrl);
                if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Executing Request (Stage - {SettingsStage}): {Request}", GetHashCodeX8(), Settings.Stage, request);

                var response = await QueryWithRetryPolicy(() => restClient.ExecuteAsync(request, cancellationToken));

                switch (response.StatusCode)
                {
                    // 403, 401 and 300 are returned as they are, because callers map these
                    // statuses to their own results.
                    case HttpStatusCode.Forbidden:
                        return response;

                    case HttpStatusCode.Unauthorized:
                        return response; // we need the status unconverted...

                    case HttpStatusCode.Ambiguous:
                        return response; // we need the status unconverted...

                    // A 502 that is still there after all retries means the service counts as
                    // offline.
                    case HttpStatusCode.BadGateway:
                        throw new OfflineException("502 Bad Gateway: " + response.Content) { ServiceOffline = true };
                    default:
                        // Any transport or client-side error recorded on the response is also
                        // reported as offline. The body, when present, becomes the message.
                        if (response.ErrorException != null)
                        {
                            if (response.Content != null)
                                throw new OfflineException(response.Content) { ServiceOffline = true }; // Some backend Error occurred

                            throw new OfflineException(response.ErrorException) { ServiceOffline = true }; // Some client error occurred
                        }
                        // The API version header is optional and is used only for debug logging.
                        var apiVersion = response.Headers?.FirstOrDefault(entry => entry.Name == "X-ATLASTI-API-VERSION")?.Value;
                        if (apiVersion != null)
                        {
                            if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - API-Version: {ApiVersion}, Response: {RestResponseStatusCode}", GetHashCodeX8(), apiVersion, response.StatusCode);
                        }
                        else if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Response: {RestResponseStatusCode}", GetHashCodeX8(), response.StatusCode);

                        return response;
                }
            }
            catch (Exception ex)
            {
                Log.Warn(ex, "#{GetHashCodeX8} - Problem while talking to web service", GetHashCodeX8());
                throw;
            }
        }
        #endregion

        #region Join Pool
        /// <summary>
        /// Joins a license pool by invite key and maps the status to a JoinPoolResponse. Blank or
        /// unusable keys give Ignored without a request, and every exception gives FailException.
        /// </summary>
        public async Task<Tuple<JoinPoolResponse, AuthorizationTokens>> JoinPoolAsync(AuthorizationTokens authorizationTokens, string inviteKey)
        {
            try
            {
                // make sure the inviteKey contains only valid characters
                if (string.IsNullOrEmpty(inviteKey))
                    return new Tuple<JoinPoolResponse, AuthorizationTokens>(JoinPoolResponse.Ignored, authorizationTokens);
                // Keeps only ASCII letters, digits and '-', so the key cannot add path segments or
                // query parts to the URL below. For example, " ab-C/12?" becomes "ab-C12".
                inviteKey = new string(inviteKey.Where(ch => ch is >= 'A' and <= 'Z' or >= 'a' and <= 'z' or >= '0' and <= '9' or '-').ToArray());
                // A key made only of filtered characters ends up empty and is ignored like a blank
                // one.
                if (inviteKey.Length == 0)
                    return new Tuple<JoinPoolResponse, AuthorizationTokens>(JoinPoolResponse.Ignored, authorizationTokens);

                var request = new RestRequest("api/pool/" + inviteKey, Method.Post);
                if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Requesting join: {RestRequestResource}", GetHashCodeX8(), request.Resource);

                var (apiResponse, newAuthorizationTokens) = await ExecuteAuthorizedRequestAsync(request, authorizationTokens);
                if (newAuthorizationTokens != null) authorizationTokens = newAuthorizationTokens;

                if (apiResponse == null)
                    return new Tuple<JoinPoolResponse, AuthorizationTokens>(JoinPoolResponse.FailException, authorizationTokens);

                if (Log.IsDebugEnabled) Log.Debug("#{GetHashCodeX8} - Join response code: {RestResponseStatusCode}", GetHashCodeX8(), apiResponse.StatusCode);

                // For example, 404 maps to FailWrongInviteKey and 406 to FailCannotJoinOwnPool.
                // Unlisted statuses map to FailException, which is also logged below.
                var response = apiResponse.StatusCode switch
                {
                    HttpStatusCode.Created      => JoinPoolResponse.SuccessPoolJoined,
                    HttpStatusCode.Accepted     => JoinPoolResponse.SuccessAlreadyMember,
                    HttpStatusCode.NotFound     => JoinPoolResponse.FailWrongInviteKey,
                    HttpStatusCode.NotAcceptable => JoinPoolResponse.FailCannotJoinOwnPool,
                    HttpStatusCode.Forbidden    => JoinPoolResponse.FailInviteKeyDeactivated,
                    HttpStatusCode.Conflict     => JoinPoolResponse.FailUserBlocked,
                    HttpStatusCode.Unauthorized => JoinPoolResponse.FailUnauthorized,
                    _ => JoinPoolResponse.FailException
                };

                if (response == JoinPoolResponse.FailException)
                    Log.Warn("#{GetHashCodeX8} - Join error: {RestResponseStatusCode} - {RestResponseContent}", GetHashCodeX8(), apiResponse.StatusCode, apiResponse.Content);

                return new Tuple<JoinPoolResponse, AuthorizationTokens>(response, authorizationTokens);
            }
            catch (Exception ex)
            {
                // Tokens as known before the failure are returned with FailException.
                if (Log.IsDebugEnabled) Log.Debug(ex, "#{GetHashCodeX8}", GetHashCodeX8());
                return new Tuple<JoinPoolResponse, AuthorizationTokens>(JoinPoolResponse.FailException, authorizationTokens);
            }
        }
        #endregion

        #region Validate User
        /// <summary>
        /// Shape of the api/user/validate reply, with JSON names set by the JsonProperty
        /// attributes.
        /// </summary>
        [Serializable]
        private sealed class ValidatedUser
        {
            [JsonProperty("accountId")]
            public string AccountId { get; set; } = string.Empty;

            /// <summary>
            /// Defaults to false, so a reply without validUser is treated as not valid.
            /// </summary>
            [JsonProperty("validUser")] public bool ValidUser { get; set; } = default;

            /// <summary>
            /// Returns null for an empty body or a body that cannot be parsed, logging the parse
            /// error. The caller then reports the user as not validated.
            /// </summary>
            public static ValidatedUser TryDeserialize(string json)
            {
                if (string.IsNullOrEmpty(json))
                    return null;
                try
                {
                    return CryptoHelpers.DeserializeObject<ValidatedUser>(json);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Could not deserialize ValidatedUser");
                    return null;
                }
            }
        }
        #endregion
    }
}
