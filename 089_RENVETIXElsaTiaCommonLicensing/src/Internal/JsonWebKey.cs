/*
 * Holds one key of a JSON Web Key Set as read from JSON, mapping the short JWK member names onto
 * readable properties. Its value equality lets whole key sets be compared element by element.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Licensing.Internal;




/// <summary>
///     Represents a key of the JsonWebKeySet used by Cognito to sign tokens.
/// </summary>
[Serializable]
public class JsonWebKey : IEquatable<JsonWebKey>
{
    [JsonProperty("alg")]
    public string? Algorithm { get; set; }




    [JsonProperty("kty")]
    public string? KeyType { get; set; }




    [JsonProperty("use")]
    public string? Usage { get; set; }




    /// <summary>
    ///     X509 certificate chain. The first entry in the array is the certificate to use for token verification;
    ///     the other certificates can be used to verify this first certificate.
    /// </summary>
    [JsonProperty("x5c")]
    public string?[]? CertificateChainX509 { get; set; }




    /// <summary>
    /// The exponent and modulus stay base64url strings here; JsonWebKeySet.SecurityKeys decodes
    /// them into RSA parameters.
    /// </summary>
    [JsonProperty("e")]
    public string? Exponent { get; set; }




    [JsonProperty("n")]
    public string? Modulus { get; set; }




    /// <summary>
    /// Copied to KeyId of the RSA key, so a token's kid header can select it.
    /// </summary>
    [JsonProperty("kid")]
    public string? UniqueId { get; set; }




    [JsonProperty("x5t")]
    public string? ThumbPrint { get; set; }




    public bool Equals(JsonWebKey? other)
    {
        if (other is null)
        {
            return false;
        }




        if (ReferenceEquals(this, other))
        {
            return true;
        }




        // Both certificate chains must be non-null and equal element by element. Two distinct keys
        // whose chains are null therefore never compare equal, whatever their other members hold.
        return other.CertificateChainX509 != null && CertificateChainX509 != null && CertificateChainX509.SequenceEqual(other.CertificateChainX509) && 
               Algorithm == other.Algorithm && KeyType == other.KeyType && Usage == other.Usage && Exponent == other.Exponent && 
               Modulus == other.Modulus && UniqueId == other.UniqueId && ThumbPrint == other.ThumbPrint;
    }




    public override bool Equals(object? obj)
    {
        if (ReferenceEquals(null, obj))
        {
            return false;
        }




        if (ReferenceEquals(this, obj))
        {
            return true;
        }




        if (obj.GetType() != GetType())
        {
            return false;
        }




        return obj is JsonWebKey other && Equals(other);
    }




    public override int GetHashCode()
    {
        return HashCode.Combine(Algorithm, KeyType, Usage, CertificateChainX509, Exponent, Modulus, UniqueId, ThumbPrint);
    }




    /// <summary>
    /// Calls the static object.Equals, which returns true for two nulls and false for one null.
    /// Otherwise it reaches Equals(object) and then Equals(JsonWebKey).
    /// </summary>
    public static bool operator ==(JsonWebKey? left, JsonWebKey? right)
    {
        return Equals(left, right);
    }




    public static bool operator !=(JsonWebKey? left, JsonWebKey? right)
    {
        return !Equals(left, right);
    }
}
