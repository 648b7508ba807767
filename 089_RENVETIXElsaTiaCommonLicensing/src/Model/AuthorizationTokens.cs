using System;
using System.IO;
using Newtonsoft.Json;
using NLog;
using RENVETIX.ElsaTia.Common.Licensing.Internal;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// The tokens of a sign-in, as the OAuth token endpoint hands them out: the access token sent with
/// every licence server request, the refresh token that renews it, and the identity token that
/// names the user. They are stored as JSON (AuthorizationTokens.json) between runs.
/// </summary>
[Serializable]
public class AuthorizationTokens
{
    static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// The only token type that the licence server takes.
    /// </summary>
    protected const string ValidTokenType = "Bearer";

    [JsonProperty("access_token")] public string? AccessTokenJwt { get; protected set; }
    [JsonProperty("id_token")] public string? IdTokenJwt { get; protected set; }
    [JsonProperty("refresh_token")] public string? RefreshToken { get; internal set; }
    [JsonProperty("token_type")] public string? TokenType { get; protected set; }

    /// <summary>
    /// The lifetime of the access token in seconds, as the token endpoint states it.
    /// </summary>
    [JsonProperty("expires_in")] public int ExpiresIn { get; protected set; }

    /// <summary>
    /// When the access token expires (UTC), computed when the tokens are received; unset (never)
    /// when the endpoint stated no lifetime.
    /// </summary>
    [JsonProperty("expires_at")] public DateTime ExpiresAt { get; protected set; }

    [JsonIgnore, NonSerialized] private IdentityToken? _IdentityToken;




    /// <summary>
    /// The claims of the identity token; null without one.
    /// </summary>
    [JsonIgnore]
    public IdentityToken? IdentityToken => _IdentityToken ??= IdentityToken.FromJwt(IdTokenJwt);

    /// <summary>
    /// Tokens can be used when they are of the expected type, hold an access token, and either can
    /// be refreshed or have not expired.
    /// </summary>
    [JsonIgnore]
    public virtual bool IsValid => TokenType == ValidTokenType && !string.IsNullOrEmpty(AccessTokenJwt) &&
                                   (!string.IsNullOrEmpty(RefreshToken) || !ExpiresAt.HasPassed());




    /// <summary>
    /// Reads the reply of the token endpoint. It must hold an access token, and an identity token
    /// in it must verify against the sign-in server's keys (see
    /// <see cref="Model.IdentityToken.FromValidatedJwt"/>); otherwise this throws.
    /// </summary>
    public static AuthorizationTokens DeserializeAndValidate(Settings settings, string json)
    {
        var authorizationTokens = json.DeserializeObject<AuthorizationTokens>()
                                  ?? throw new InvalidDataException("The reply holds no authorization tokens");

        if (string.IsNullOrEmpty(authorizationTokens.AccessTokenJwt))
            throw new InvalidDataException("The reply holds no access token");

        if (!string.IsNullOrEmpty(authorizationTokens.IdTokenJwt))
        {
            authorizationTokens._IdentityToken = IdentityToken.FromValidatedJwt(authorizationTokens.IdTokenJwt, settings)
                                                 ?? throw new InvalidDataException("The identity token was refused");
        }

        if (authorizationTokens.ExpiresIn > 0)
            authorizationTokens.ExpiresAt = DateTime.UtcNow.AddSeconds(authorizationTokens.ExpiresIn);

        return authorizationTokens;
    }




    /// <summary>
    /// Reads stored tokens; null when the file is missing or cannot be read.
    /// </summary>
    public static AuthorizationTokens? LoadFromFile(string filePath)
    {
        try
        {
            if (!File.Exists(filePath))
                return null;

            var authorizationTokens = File.ReadAllText(filePath).DeserializeObject<AuthorizationTokens>();
            if (authorizationTokens is null)
                Log.Error("Could not read authorization tokens from {FilePath}", filePath);
            return authorizationTokens;
        }
        catch (Exception e)
        {
            Log.Error(e, "Could not read authorization tokens from {FilePath}", filePath);
            return null;
        }
    }




    public void SaveToFile(string filePath)
    {
        // Throws when no safe path can be derived.
        var safeFilePath = filePath.SafeFilePath() ?? throw new ArgumentException($"Could not get safe path for '{filePath}'");
        File.WriteAllText(safeFilePath, JsonConvert.SerializeObject(this));
        if (Log.IsTraceEnabled)
            Log.Trace("Saved to file {TargetFilePath}", safeFilePath);
    }
}
