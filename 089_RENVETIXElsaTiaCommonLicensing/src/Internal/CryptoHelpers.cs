/*
 * Provides URL-safe base64 in both directions, random URL-safe strings, snake_case JSON
 * deserialisation and two ways to read a JWT payload. ExtractValidatedPayload checks the signature
 * against a built-in RSA public key before binding the payload through DeserializeObject, while
 * FromJwtToJson decodes the payload with Base64UrlDecode and checks nothing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NLog;




namespace RENVETIX.ElsaTia.Common.Licensing.Internal;




internal static class CryptoHelpers
{
    static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Maps standard base64 to the URL-safe alphabet and drops the padding; for example the bytes
    /// FB FF give "+/8=" and then "-_8".
    /// </summary>
    internal static string ToSafeBase64(this byte[] bytes)
    {
        return Convert.ToBase64String(bytes)
            .Replace('+', '-')
            .Replace('/', '_')
            .Replace("=", string.Empty);
    }




    static readonly RandomNumberGenerator RngCryptoServiceProvider = RandomNumberGenerator.Create();
    /// <summary>
    /// The length counts bytes, not characters: 32 random bytes make 44 base64 characters with one
    /// pad, so 43 come back.
    /// </summary>
    internal static string ToRandomBase64String(this int length)
    {
        var secretKey = new byte[length];
        RngCryptoServiceProvider.GetBytes(secretKey);
        return secretKey.ToSafeBase64();
    }




    internal static byte[] Base64UrlDecode(this string text)
    {
        if (text == null)
        {
            throw new ArgumentNullException(nameof(text));
        }




        var output = text
            .Replace("-", "+")
            .Replace("_", "/");
        // Unpadded base64 leaves a remainder of 0, 2 or 3, and the padding is restored from it, so
        // "-_8" becomes "+/8=". A remainder of 1 fits no byte count and is rejected.
        switch (text.Length % 4)
        {
            case 0:
                break;
            case 2:
                output += "==";
                break;
            case 3:
                output += "=";
                break;
            default:
                throw new InvalidOperationException("Invalid Base64 string length.");
        }




        var converted = Convert.FromBase64String(output); // Standard base64 decoder
        return converted;
    }




    /// <summary>
    /// Snake_case keys bind to PascalCase members, e.g. "first_name" to FirstName, and dictionary
    /// keys are converted too; explicit JsonProperty names take precedence, and JSON nulls leave
    /// members at their defaults.
    /// </summary>
    internal static T? DeserializeObject<T>(this string jsonString)
    {
        var traceWriter = new MemoryTraceWriter();
        var conversionOptions = new JsonSerializerSettings
        {
            TraceWriter = traceWriter,
            NullValueHandling = NullValueHandling.Ignore,
            ContractResolver = new DefaultContractResolver
            {
                NamingStrategy = new SnakeCaseNamingStrategy
                {
                    ProcessDictionaryKeys = true
                }
            }
        };




        return JsonConvert.DeserializeObject<T>(jsonString, conversionOptions);
    }




    internal static T? ExtractValidatedPayload<T>(this string jwt)
    {
        T? result = default;
        try
        {
            var myRSA = new RSACryptoServiceProvider();
            var publicKeyBytes = Convert.FromBase64String("MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA22Y7dodselhgNh0y03WGyG1Z73fH3Bpoa6VO3GsgziVvnyTdq09ZS3aG9rNJV94ypl3h8b3Ubl53wUDLY8KjkpZoPqvl/rT1mkTf/rdOyVOzph9C5dzAAUDXTJu1nu8Nn5P8tkDJa49it11u+hXriGa9L81fCyVTeY7HUvnxja6uzGUpjP40obiAELrp+DgIiv+/GxwO7fzvFjfvenhG5YfMXXeHRCoDAGCfJG39xZ65Kqx4QX7dL/d08w1QDnyOS3bh+pL0iQMkop6R8Zf4NWgP9sli6NiEDCBnIUzD+tyMB+a0+OP3oxL9YtmDuOMiExb/CdeJZWrEn1YbOHQQswIDAQAB");
            myRSA.ImportSubjectPublicKeyInfo(publicKeyBytes, out _);
            // Only the signature is checked: issuer and audience are ignored, and a token without
            // an expiry passes.
            var validationParameters = new TokenValidationParameters
            {
                RequireExpirationTime = false,
                ValidateAudience = false,
                ValidateIssuer = false,
                IssuerSigningKey = new RsaSecurityKey(myRSA)
            };




            new JwtSecurityTokenHandler().ValidateToken(jwt, validationParameters, out var validatedToken);
            if (validatedToken is JwtSecurityToken jwtSecurityToken)
            {
                result = jwtSecurityToken.Payload.SerializeToJson().DeserializeObject<T>();
            }
        }
        catch (SecurityTokenSignatureKeyNotFoundException e)
        {
            Log.Fatal(e, "Could not validate JWT signature");
        }
        catch (Exception e)
        {
            // Every failure is logged and default(T) is returned, so callers cannot tell an
            // invalid token from a payload that binds to null.
            Log.Fatal(e, "Could not validate token");
        }




        return result;
    }




    /// <summary>
    /// A token without exactly three dot-separated parts gives null, and a payload of impossible
    /// length makes Base64UrlDecode throw.
    /// </summary>
    public static string? FromJwtToJson(this string jwt)
    {
        var jwtParts = jwt.Split('.');
        if (jwtParts.Length != 3)
        {
            Log.Error("Invalid JWT");
            return null;
        }
        var payload = jwtParts[1];
        var decoded = Encoding.UTF8.GetString(payload.Base64UrlDecode());
        return decoded;
    }
}
