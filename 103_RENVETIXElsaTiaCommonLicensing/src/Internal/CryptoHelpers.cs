/*
 * Produces and checks the tokens and hashes the licensing code relies on. It builds random strings
 * and SHA-256 hashes, and it converts between Base64url and bytes. It turns JSON into objects
 * using snake_case names. It checks a JWT's signature against the RSA public key embedded in the
 * class and returns the token's payload as a typed object, or decodes the payload without checking
 * it. The Base64url helpers pair up: ToSafeBase64 strips what Base64UrlDecode restores, and
 * Base64UrlDecode also reads JWT segments and JSON Web Key fields elsewhere. One random generator
 * and one hasher are shared by all calls.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using NLog;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using RSAParameters = System.Security.Cryptography.RSAParameters;

namespace RENVETIX.ElsaTia.Common.Licensing.Internal
{
    internal static class CryptoHelpers
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// One generator shared by every call to ToRandomBase64String.
        /// </summary>
        private static readonly RNGCryptoServiceProvider RngCryptoServiceProvider = new RNGCryptoServiceProvider();

        /// <summary>
        /// One SHA-256 instance reused by every call to ToSha256Hash.
        /// </summary>
        private static readonly SHA256Managed Crypt = new SHA256Managed();

        /// <summary>
        /// Base64url form without padding. For example, bytes FB FF encode to "+/8=", which becomes
        /// "-_8".
        /// </summary>
        internal static String ToSafeBase64(this Byte[] bytes)
        {
            return Convert.ToBase64String(bytes, Base64FormattingOptions.None)
                .Replace('+', '-').Replace('/', '_').Replace("=", string.Empty);
        }

        /// <summary>
        /// The length is the number of random bytes, not characters. For example, 32 bytes give 44
        /// Base64 characters with one '=', so the result is 43 characters.
        /// </summary>
        internal static String ToRandomBase64String(this Int32 length)
        {
            var rnd = new Byte[length];
            
            RngCryptoServiceProvider.GetBytes(rnd);

            return rnd.ToSafeBase64();
        }

        /// <summary>
        /// The string is encoded as UTF-8 and then hashed, so the result is always 32 bytes.
        /// </summary>
        internal static Byte[] ToSha256Hash(this String input)
        {
            return Crypt.ComputeHash(Encoding.UTF8.GetBytes(input));
        }

        internal static String ToSha256HexHash(this String input)
        {
            // Writes each byte as two uppercase hex digits, so the result is 64 characters.
            return String.Join(Empty, ToSha256Hash(input).Select(x => x.ToString("X2")).ToArray());
        }

        /// <summary>
        /// Undoes ToSafeBase64: it maps '-' and '_' back to '+' and '/' and then restores the
        /// padding that was stripped.
        /// </summary>
        internal static Byte[] Base64UrlDecode(this String text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }

            text = text.Replace(Minus, Plus).Replace(Underscore, Slash);
            // Whole bytes leave a remainder of 0, 2 or 3 characters modulo 4. A remainder of 1
            // cannot come from real data. For example, "-_8" has length 3, gets one '=' as "+/8=",
            // and decodes to FB FF.
            switch (text.Length % 4)
            {
                case 0:
                    break;
                case 2:
                    text += DoubleEquals;
                    break;
                case 3:
                    text += SingleEquals;
                    break;
                default:
                    throw new InvalidOperationException("Invalid Base64 string length.");
            }

            return Convert.FromBase64String(text);
        }

        internal static T DeserializeObject<T>(this String jsonString)
        {
            var traceWriter = new Newtonsoft.Json.Serialization.MemoryTraceWriter();

            var settings = new JsonSerializerSettings
                {TraceWriter = traceWriter, NullValueHandling = NullValueHandling.Ignore};
            // Property names are matched as snake_case, so ExpirationDate expects the key
            // "expiration_date". Names given by JsonProperty are kept as written. Dictionary keys
            // are converted too.
            settings.ContractResolver = new DefaultContractResolver
            {
                NamingStrategy = new SnakeCaseNamingStrategy
                {
                    ProcessDictionaryKeys = true
                }
            };

            var tmp = JsonConvert.DeserializeObject<T>(jsonString, settings);

            return tmp;
        }

        /// <summary>
        /// Returns default(T) on any failure, including a bad signature, malformed input or a
        /// non-RSA key, because every exception is caught and logged. Audience and issuer are not
        /// checked, and the token does not need an expiry.
        /// </summary>
        internal static T ExtractValidatedPayload<T>(this String jwt)
        {
            var result = default(T);

            try
            {
                // PublicKeyFactory parses the DER-encoded public key info. The cast throws if the
                // key is not RSA, which the catch block handles.
                var rsaKeyParameters = (RsaKeyParameters) PublicKeyFactory.CreateKey(Convert.FromBase64String(PublicKey));
                // ToByteArrayUnsigned drops BigInteger's sign byte, giving the unsigned big-endian
                // form that RSAParameters expects.
                var rsaParameters = new RSAParameters
                {
                    Modulus = rsaKeyParameters.Modulus.ToByteArrayUnsigned(),
                    Exponent = rsaKeyParameters.Exponent.ToByteArrayUnsigned()
                };
                using (var rsaProvider = new RSACryptoServiceProvider())
                {
                    rsaProvider.ImportParameters(rsaParameters);

                    var validationParameters = new TokenValidationParameters
                    {
                        RequireExpirationTime = false,
                        ValidateAudience = false, ValidateIssuer = false,
                        IssuerSigningKey = new RsaSecurityKey(rsaProvider)
                    };

                    SecurityToken validatedToken;
                    // ValidateToken throws when the token fails validation, so result stays at its
                    // default.
                    new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler().ValidateToken(jwt, validationParameters, out validatedToken);

                    if (validatedToken is System.IdentityModel.Tokens.Jwt.JwtSecurityToken jwToken)
                    {
                        // The payload is written back out as JSON and read in again, so the
                        // snake_case naming rules of DeserializeObject apply to T.
                        result = jwToken.Payload.SerializeToJson().DeserializeObject<T>();
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn($"Could not validate token, reason: {e}");
            }

            return result;
        }

        /// <summary>
        /// Decodes the payload segment without checking the signature. Anything other than exactly
        /// three dot-separated parts gives null, and a null jwt throws at Split.
        /// </summary>
        internal static String FromJwtToJson(this String jwt)
        {
            var jwtParts = jwt.Split('.');
            if (jwtParts.Length != 3)
            {
                Log.Error("Invalid JWT");
                return null;
            }

            return Encoding.UTF8.GetString(jwtParts[1].Base64UrlDecode());
        }

        /// <summary>
        /// The RSA key that ExtractValidatedPayload uses to check signatures.
        /// </summary>
        private const String PublicKey = "MIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEA22Y7dodselhgNh0y03WGyG1Z73fH3Bpoa6VO3GsgziVvnyTdq09ZS3aG9rNJV94ypl3h8b3Ubl53wUDLY8KjkpZoPqvl/rT1mkTf/rdOyVOzph9C5dzAAUDXTJu1nu8Nn5P8tkDJa49it11u+hXriGa9L81fCyVTeY7HUvnxja6uzGUpjP40obiAELrp+DgIiv+/GxwO7fzvFjfvenhG5YfMXXeHRCoDAGCfJG39xZ65Kqx4QX7dL/d08w1QDnyOS3bh+pL0iQMkop6R8Zf4NWgP9sli6NiEDCBnIUzD+tyMB+a0+OP3oxL9YtmDuOMiExb/CdeJZWrEn1YbOHQQswIDAQAB";

        /// <summary>
        /// Characters exchanged between Base64url and standard Base64 in Base64UrlDecode.
        /// </summary>
        private const Char Minus = '-';
        private const Char Underscore = '_';
        private const Char Plus = '+';
        private const Char Slash = '/';
        private const String DoubleEquals = "==";
        private const String SingleEquals = "=";
        private const String Empty = "";
    }
}
