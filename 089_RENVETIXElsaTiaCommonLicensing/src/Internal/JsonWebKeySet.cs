/*
 * Caches a JSON Web Key Set on disk and turns it into RSA security keys. LazyLoad derives a cache
 * file name prefixed with the authentication host and tries LoadFromFile first. If that yields
 * nothing, it falls back to LoadFromUrl, which downloads the set from the well-known jwks path and
 * writes it back with SaveToFile. LoadFromFile also removes an older .bin cache next to the file,
 * and it deletes a file whose JSON yields null so the next call downloads again.
 */
using Microsoft.IdentityModel.Tokens;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using Newtonsoft;
using Newtonsoft.Json;




namespace RENVETIX.ElsaTia.Common.Licensing.Internal;




[Serializable]
public class JsonWebKeySet : IEquatable<JsonWebKeySet>
{
    static readonly Logger Log = LogManager.GetCurrentClassLogger();
    [JsonProperty("keys")]
    public JsonWebKey[]? KeySet { get; set; }




    /// <summary>
    /// Built anew on each access, and a null KeySet gives null. For each key, the base64url
    /// exponent and modulus are decoded and its kid becomes KeyId.
    /// </summary>
    public IList<SecurityKey>? SecurityKeys => KeySet?.Select(jsonWebKey => new RsaSecurityKey(new RSAParameters
    {
        Exponent = jsonWebKey.Exponent?.Base64UrlDecode(),
        Modulus = jsonWebKey.Modulus?.Base64UrlDecode()
    })
    {
        KeyId = jsonWebKey.UniqueId
    }).Cast<SecurityKey>().ToList();




    static JsonWebKeySet? LoadFromUrl(string authenticationUrl, string filePath)
    {
        JsonWebKeySet? jsonWebKeySetInstance = null;
        // The path is appended as is, so the base must end with a slash: a base ending "/pool/"
        // gives "/pool/.well-known/jwks.json".
        var url = authenticationUrl + ".well-known/jwks.json";
        try
        {
            using var httpClient = new HttpClient();
            // Result blocks until the download ends. Network errors, failing HTTP statuses and
            // save errors all land in the catch, but an instance assigned before a failed save is
            // still returned.
            jsonWebKeySetInstance = httpClient.GetStringAsync(url).Result.DeserializeObject<JsonWebKeySet>();
            
            if (jsonWebKeySetInstance is not null)
            {
                jsonWebKeySetInstance.SaveToFile(filePath);
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Loaded from url {Url}, saved at {FilePath}", url, filePath);
                }
            }
        }
        catch (Exception e)
        {
            Log.Fatal(e, "Could not load from {Url}", url);
        }




        return jsonWebKeySetInstance;
    }




    public static JsonWebKeySet? LazyLoad(string authenticationUrl, string fileName)
    {
        var dirName = Path.GetDirectoryName(fileName);
        if (dirName is null)
        {
            throw new ArgumentException($"Could not get directory from '{fileName}'");
        }
        var uri = new Uri(authenticationUrl);
        // Prefixing the host keeps the key sets of different authentication servers apart: a file
        // name ending "cache/jwks.json" with host h1 gives "cache/h1_jwks.json".
        var safeFileName = Path.Combine(dirName, $"{uri.Host}_{Path.GetFileName(fileName)}");
        var jsonWebKeySet = LoadFromFile(safeFileName) ?? LoadFromUrl(authenticationUrl, safeFileName);
        return jsonWebKeySet;
    }




    public bool Equals(JsonWebKeySet? other)
    {
        if (ReferenceEquals(null, other))
        {
            return false;
        }




        if (ReferenceEquals(this, other))
        {
            return true;
        }




        // Keys are compared in order through JsonWebKey equality, and a null KeySet on either side
        // makes the sets unequal.
        return KeySet is not null && other.KeySet is not null && KeySet.SequenceEqual(other.KeySet);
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




        return obj is JsonWebKeySet other && Equals(other);
    }




    public override int GetHashCode()
    {
        return KeySet?.GetHashCode() ?? 0;
    }




    public static bool operator ==(JsonWebKeySet? left, JsonWebKeySet? right)
    {
        return Equals(left, right);
    }




    public static bool operator !=(JsonWebKeySet? left, JsonWebKeySet? right)
    {
        return !Equals(left, right);
    }




    public static JsonWebKeySet? LoadFromFile(string fileName)
    {
        JsonWebKeySet? jsonWebKeySet = null;
        try
        {
            // For "cache/h1_jwks.json" this is "cache/h1_jwks.bin", which is removed before the
            // JSON file is read.
            var deprecatedFileName = Path.Join(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + ".bin");
            if (File.Exists(deprecatedFileName))
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Deleting deprecated file {BinaryFormattedFileName}", deprecatedFileName);
                }
                File.Delete(deprecatedFileName);
            }




            if (File.Exists(fileName))
            {
                jsonWebKeySet = File.ReadAllText(fileName).DeserializeObject<JsonWebKeySet>();
                if (jsonWebKeySet is null)
                {
                    Log.Error("Could not deserialize {FileName}", fileName);
                    // A file whose content deserialises to null is deleted, so the next LazyLoad
                    // downloads the set again; a file that throws while parsing is only logged and
                    // stays.
                    File.Delete(fileName);
                }
                else if (Log.IsTraceEnabled)
                {
                    Log.Trace("Loaded from {FileName}", fileName);
                }




            }
        }
        catch (Exception e)
        {
            Log.Error(e, "Could not deserialize content of file {FileName}", fileName);
        }




        return jsonWebKeySet;
    }




    public void SaveToFile(string filePath)
    {
        var safeFilePath = filePath.SafeFilePath();
        if (safeFilePath == null)
        {
            throw new ArgumentException($"Could not get safe path for '{filePath}'");
        }
        // Default serializer settings apply here, and the JsonProperty names on both classes are
        // what let DeserializeObject read the file back.
        var jsonString = JsonConvert.SerializeObject(this);
        File.WriteAllText(safeFilePath, jsonString);
        if (Log.IsTraceEnabled)
        {
            Log.Trace("Saved to file {TargetFilePath}", safeFilePath);
        }
    }
}
