/*
 * Runs a three-step OAuth 1.0 sign-in with PLAINTEXT signatures and keeps the resulting
 * credentials on disk for the current user. GetRequestTokenAsync posts the consumer key and secret
 * to the host's /oauth endpoint and returns a request token and secret. The caller sends the user
 * to GetAuthorizationUrl, then passes that token, its secret and the verifier from the callback to
 * GetAccessTokenAsync, which returns EvernoteCredentials. Both token responses are read by
 * ParseQueryString. SaveCredentials encrypts the credentials as JSON, and LoadCredentials reverses
 * this and discards anything expired.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.EvernoteExport;

public class EvernoteCredentials
{
    public string  AccessToken      { get; init; } = string.Empty;
    public string  NoteStoreUrl     { get; init; } = string.Empty;
    public string  UserId           { get; init; } = string.Empty;
    /// <summary>
    /// Unix time in milliseconds, because IsExpired compares it with ToUnixTimeMilliseconds; zero
    /// means no expiry was received.
    /// </summary>
    public long    ExpiresTimestamp { get; init; }

    public bool IsExpired
    {
        get
        {
            // A non-positive timestamp counts as expired, so credentials without a known expiry
            // never appear valid.
            if (ExpiresTimestamp <= 0) return true;
            var now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            return now >= ExpiresTimestamp;
        }
    }
}

public class EvernoteRequestToken
{
    public string Token       { get; init; } = string.Empty;
    public string TokenSecret { get; init; } = string.Empty;
}

public static class EvernoteOAuthService
{
    /// <summary>
    /// Sent with the request token, and GetCallbackUrl returns the same value so the caller can
    /// recognise the redirect that carries the verifier.
    /// </summary>
    private const string CallbackUrl    = "https://localhost/evernote-callback";
    private const string CredentialsFileName = "EvernoteCredentials.json";

    /// <summary>
    /// One client serves every call; timeouts and network errors propagate as thrown by HttpClient,
    /// not as EvernoteException.
    /// </summary>
    private static readonly HttpClient Client = new()
    {
        Timeout = TimeSpan.FromSeconds(30)
    };

    #region Public methods

    public static async Task<EvernoteRequestToken> GetRequestTokenAsync(
        string consumerKey,
        string consumerSecret,
        string host)
    {
        var oauthUrl  = $"https://{host}/oauth";
        // Seconds here, unlike the millisecond ExpiresTimestamp.
        var timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        // The "N" format gives 32 hex digits with no hyphens.
        var nonce     = Guid.NewGuid().ToString("N");

        var parameters = new Dictionary<string, string>
        {
            ["oauth_consumer_key"]     = consumerKey,
            ["oauth_signature"]        = $"{consumerSecret}&",
            ["oauth_signature_method"] = "PLAINTEXT",
            ["oauth_timestamp"]        = timestamp,
            ["oauth_nonce"]            = nonce,
            ["oauth_callback"]         = CallbackUrl
        };

        // Values are percent-encoded into a form body, including the '&' inside the signature.
        var content  = new FormUrlEncodedContent(parameters);
        var response = await Client.PostAsync(oauthUrl, content).ConfigureAwait(false);
        var body     = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

        if (!response.IsSuccessStatusCode)
        {
            throw new EvernoteException($"Failed to get request token: {response.StatusCode} - {body}");
        }

        var result = ParseQueryString(body);

        result.TryGetValue("oauth_token", out var token);
        result.TryGetValue("oauth_token_secret", out var tokenSecret);

        // A missing token secret becomes an empty string, but a missing token throws.
        if (string.IsNullOrEmpty(token))
        {
            throw new EvernoteException("Request token not found in OAuth response");
        }

        return new EvernoteRequestToken
        {
            Token       = token,
            TokenSecret = tokenSecret ?? string.Empty
        };
    }

    public static string GetAuthorizationUrl(
        string requestToken,
        string host)
    {
        // The token is escaped, so "a b" becomes "a%20b".
        return $"https://{host}/OAuth.action?oauth_token={Uri.EscapeDataString(requestToken)}";
    }

    public static string GetCallbackUrl() => CallbackUrl;

    public static async Task<EvernoteCredentials> GetAccessTokenAsync(
        string consumerKey,
        string consumerSecret,
        string requestToken,
        string requestTokenSecret,
        string oauthVerifier,
        string host)
    {
        var oauthUrl = $"https://{host}/oauth";
        var timestamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        var nonce = Guid.NewGuid().ToString("N");

        var parameters = new Dictionary<string, string>
        {
            ["oauth_consumer_key"]     = consumerKey,
            ["oauth_token"]            = requestToken,
            ["oauth_signature"]        = $"{consumerSecret}&{requestTokenSecret}",
            ["oauth_signature_method"] = "PLAINTEXT",
            ["oauth_timestamp"]        = timestamp,
            ["oauth_nonce"]            = nonce,
            ["oauth_verifier"]         = oauthVerifier
        };

        var content = new FormUrlEncodedContent(parameters);
        var response = await Client.PostAsync(oauthUrl, content).ConfigureAwait(false);
        var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

        if (!response.IsSuccessStatusCode)
        {
            throw new EvernoteException($"Failed to get access token: {response.StatusCode} - {body}");
        }

        // Parse the response body (format: oauth_token=xxx&zenterex_noteStoreUrl=yyy&zenterex_userId=zzz&zenterex_expires=www)
        var result = ParseQueryString(body);

        result.TryGetValue("oauth_token", out var accessToken);
        result.TryGetValue("zenterex_noteStoreUrl", out var noteStoreUrl);
        result.TryGetValue("zenterex_userId", out var userId);
        result.TryGetValue("zenterex_expires", out var expiresStr);

        // UserId and expiry are optional; only the token and note store URL are required.
        if (string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(noteStoreUrl))
        {
            throw new EvernoteException("Access token or noteStoreUrl not found in OAuth response");
        }

        // Stays 0 when zenterex_expires is missing or not a number, because TryParse writes 0 on
        // failure.
        var expiresTimestamp = 0L;
        if (!string.IsNullOrEmpty(expiresStr))
        {
            long.TryParse(expiresStr, out expiresTimestamp);
        }

        return new EvernoteCredentials
        {
            AccessToken      = accessToken,
            NoteStoreUrl     = noteStoreUrl,
            UserId           = userId ?? string.Empty,
            ExpiresTimestamp  = expiresTimestamp
        };
    }

    public static void SaveCredentials(EvernoteCredentials credentials)
    {
        try
        {
            var filePath = GetCredentialsFilePath();
            // Path.Combine of three parts always yields a parent directory, so the result is never
            // null here.
            var dir = System.IO.Path.GetDirectoryName(filePath)!;
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            var json = JsonSerializer.Serialize(credentials);
            // CurrentUser scope means only the same Windows user account can decrypt the file.
            var encrypted = ProtectedData.Protect(Encoding.UTF8.GetBytes(json), null, DataProtectionScope.CurrentUser);
            // Overwrites any earlier credentials file.
            System.IO.File.WriteAllBytes(filePath, encrypted);
        }
        catch (Exception)
        {
            // Silently fail - credentials just won't be persisted
        }
    }

    public static EvernoteCredentials? LoadCredentials()
    {
        try
        {
            var filePath = GetCredentialsFilePath();
            if (!System.IO.File.Exists(filePath))
            {
                return null;
            }

            var encrypted = System.IO.File.ReadAllBytes(filePath);
            // A corrupt file, or one written by another user, throws CryptographicException, which
            // is handled below.
            var decrypted = ProtectedData.Unprotect(encrypted, null, DataProtectionScope.CurrentUser);
            var json = Encoding.UTF8.GetString(decrypted);
            var credentials = JsonSerializer.Deserialize<EvernoteCredentials>(json);

            // The file can decrypt and parse yet still be dropped: a stored ExpiresTimestamp of 0
            // (missing or unparsable zenterex_expires) counts as expired, so such credentials are
            // never returned and the user must sign in again.
            if (credentials is null || credentials.IsExpired)
            {
                return null;
            }

            return credentials;
        }
        catch (CryptographicException)
        {
            // Credentials that cannot be decrypted are removed
            DeleteCredentials();
            // Removing the file makes later loads return null at the existence check instead of
            // failing again.
            return null;
        }
        catch (Exception)
        {
            // Other failures, such as I/O or malformed JSON, return null but leave the file in
            // place.
            return null;
        }
    }

    public static void DeleteCredentials()
    {
        try
        {
            var filePath = GetCredentialsFilePath();
            if (System.IO.File.Exists(filePath))
            {
                System.IO.File.Delete(filePath);
            }
        }
        catch (Exception)
        {
            // Silently ignore deletion failures
        }
    }

    #endregion

    #region Private methods

    private static string GetCredentialsFilePath()
    {
        return System.IO.Path.Combine(
            FolderManager.Current.SpecialFolderLocalAppData(),
            "EvernoteSDK",
            CredentialsFileName);
    }

    public static Dictionary<string, string> ParseQueryString(string queryString)
    {
        // Keys match regardless of case, so "OAuth_Token" finds "oauth_token".
        var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (string.IsNullOrEmpty(queryString))
        {
            return result;
        }

        foreach (var pair in queryString.Split('&'))
        {
            // The split is at the first '=', so values may contain '='; pairs without '=' are
            // skipped and a repeated key keeps its last value. For "a=1=2&b&a=3", a first gets
            // "1=2", "b" is skipped, and a ends as "3".
            var eqIndex = pair.IndexOf('=');
            if (eqIndex >= 0)
            {
                // UrlDecode turns '+' into a space and %xx escapes into characters.
                var key   = WebUtility.UrlDecode(pair[..eqIndex]);
                var value = WebUtility.UrlDecode(pair[(eqIndex + 1)..]);
                result[key] = value;
            }
        }

        return result;
    }

    #endregion
}
