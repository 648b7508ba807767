using System;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using NLog;
using RENVETIX.ElsaTia.Common.Licensing.Internal;

namespace RENVETIX.ElsaTia.Common.Licensing.Model;




/// <summary>
/// The claims of the identity token (the OpenID "id_token") that the sign-in hands out: who the
/// user is and until when the token holds. It shows the user; the licence itself comes from the
/// signed lease.
/// </summary>
[Serializable]
public sealed class IdentityToken
{
    static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// A token that expires within this time is refreshed before it is handed on.
    /// </summary>
    static readonly TimeSpan RefreshMargin = TimeSpan.FromMinutes(5);

    [JsonProperty("iss")] public string? Issuer { get; set; }
    [JsonProperty("sub")] public string? Subject { get; set; }
    public string? Email { get; set; }
    public bool EmailVerified { get; set; }
    public string? Name { get; set; }
    public string? GivenName { get; set; }
    public string? FamilyName { get; set; }
    public string? Nickname { get; set; }
    public string? Picture { get; set; }
    public DateTime? UpdatedAt { get; set; }
    public UserMetadata? UserMetadata { get; set; }

    /// <summary>
    /// The "exp" claim, in seconds since 1970-01-01 UTC; 0 when the token has none.
    /// </summary>
    [JsonProperty("exp")] public long ExpirationSeconds { get; set; }




    /// <summary>
    /// The expiration in UTC; <see cref="DateTime.MinValue"/> (never) when the token has none.
    /// </summary>
    [JsonIgnore]
    public DateTime Expiration => ExpirationSeconds > 0 ? DateTimeOffset.FromUnixTimeSeconds(ExpirationSeconds).UtcDateTime : DateTime.MinValue;

    /// <summary>
    /// True when the token has expired or expires within the next few minutes.
    /// </summary>
    [JsonIgnore]
    public bool ShouldBeRefreshed => ExpirationSeconds > 0 && Expiration - RefreshMargin <= DateTime.UtcNow;




    /// <summary>
    /// Reads the claims of a token without checking its signature (for a token that was checked
    /// when it was received, or only to read its issuer). Null when the token cannot be read.
    /// </summary>
    public static IdentityToken? FromJwt(string? jwt)
    {
        if (string.IsNullOrWhiteSpace(jwt))
            return null;
        try
        {
            return jwt.Trim().FromJwtToJson()?.DeserializeObject<IdentityToken>();
        }
        catch (Exception e)
        {
            Log.Warn(e, "Could not read identity token");
            return null;
        }
    }




    /// <summary>
    /// Reads the claims of a token that was just received from the sign-in server: its signature
    /// must verify against one of the server's published keys (the key set at
    /// "{authentication url}/.well-known/jwks.json", kept in the roaming work directory) and it
    /// must not have expired. Null otherwise.
    /// </summary>
    internal static IdentityToken? FromValidatedJwt(string jwt, Settings settings)
    {
        try
        {
            var keySet = Internal.JsonWebKeySet.LazyLoad(settings.AuthenticationUrl + "/", Path.Combine(settings.RoamingWorkDir, "jwks.json"));
            var keys = keySet?.SecurityKeys;
            if (keys is null || !keys.Any())
            {
                Log.Error("No keys to check the identity token with");
                return null;
            }

            var validationParameters = new TokenValidationParameters
            {
                ValidateAudience = false,
                ValidateIssuer = false,
                IssuerSigningKeys = keys
            };
            new JwtSecurityTokenHandler().ValidateToken(jwt, validationParameters, out var validatedToken);
            return validatedToken is JwtSecurityToken jwtSecurityToken
                ? jwtSecurityToken.Payload.SerializeToJson().DeserializeObject<IdentityToken>()
                : null;
        }
        catch (Exception e)
        {
            Log.Warn(e, "Identity token was refused");
            return null;
        }
    }
}
