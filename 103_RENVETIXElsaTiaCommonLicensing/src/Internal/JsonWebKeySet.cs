/*
 * Gets the RSA signing keys published as a JSON Web Key Set. LazyLoad looks first for a local
 * cache file named after the server's host. If that file is missing or unreadable, it downloads
 * the set from the server's well-known path and saves it for later calls. SecurityKeys turns the
 * keys into objects that token validation can use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using NLog;

namespace RENVETIX.ElsaTia.Common.Licensing.Internal
{
    /// <summary>
    /// The JsonProperty names are the standard JWK member names, so these keys are kept as written
    /// whichever naming strategy reads them.
    /// </summary>
    [Serializable]
    public class JsonWebKey
    {
        [JsonProperty("alg")] public String Algorithm { get; set; }
        [JsonProperty("kty")] public String KeyType { get; set; }
        [JsonProperty("use")] public String Useage { get; set; }
        [JsonProperty("x5c")] public String[] CertificateChainX509 { get; set; }
        [JsonProperty("e")] public String Exponent { get; set; }
        [JsonProperty("n")] public String Modulus { get; set; }
        [JsonProperty("kid")] public String UniqueId { get; set; }
        [JsonProperty("x5t")] public String ThumbPrint { get; set; }
    }

    [Serializable]
    public class JsonWebKeySet
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        [JsonProperty("keys")] public JsonWebKey[] KeySet { get; set; }

        /// <summary>
        /// Builds one RSA key from each entry's Base64url exponent and modulus, keeping its key id.
        /// The list is rebuilt on every access, and the call throws if KeySet is null.
        /// </summary>
        [JsonIgnore]
        public IList<SecurityKey> SecurityKeys => KeySet.Select(jsonWebKey =>
        {
            var key = new RsaSecurityKey(new RSAParameters
                {Exponent = jsonWebKey.Exponent.Base64UrlDecode(), Modulus = jsonWebKey.Modulus.Base64UrlDecode()})
            {
                KeyId = jsonWebKey.UniqueId
            };

            return key;
        }).Cast<SecurityKey>().ToList();

        private static JsonWebKeySet LoadFromUrl(String authenticationUrl)
        {
            JsonWebKeySet jsonWebKeySet = null;

            var downloadLocation = authenticationUrl + ".well-known/jwks.json";
            try
            {
                using (var web = new WebClient())
                {
                    jsonWebKeySet = web.DownloadString(downloadLocation).DeserializeObject<JsonWebKeySet>();

                    Log.Trace("Loaded from url " + downloadLocation);
                }
            }
            catch (Exception e)
            {
                // Download or parse failures are logged and give null, so no cache file gets
                // written.
                Log.Fatal($"Could not load from {downloadLocation}, reason: {e}");
            }

            return jsonWebKeySet;
        }

        private static JsonWebKeySet LoadFromFile(String fileName)
        {
            if (!File.Exists(fileName)) return null;

            JsonWebKeySet jsonWebKeySet = null;
            var deserializationFailed = false;

            using (var reader = File.OpenText(fileName))
            {
                try
                {
                    jsonWebKeySet = JsonConvert.DeserializeObject<JsonWebKeySet>(reader.ReadToEnd());

                    Log.Trace("Loaded from file " + fileName);
                }
                catch (Exception e)
                {
                    Log.Warn($"Could not deserialize JsonWebKeySet, reason: {e}");
                    deserializationFailed = true;
                }
            }

            // A cache file that cannot be parsed is deleted once the reader is closed, so the next
            // LazyLoad downloads the set again.
            if (deserializationFailed)
                File.Delete(fileName);

            return jsonWebKeySet;
        }

        private void SaveToFile(String fileName)
        {
            using (var fs = File.Open(fileName, FileMode.Create))
            using (var writer = new StreamWriter(fs))
            {
                // Writes with the same JsonProperty names that LoadFromFile reads back.
                writer.Write(JsonConvert.SerializeObject(this));

                Log.Trace("Saved to file " + fileName);
            }
        }

        public static JsonWebKeySet LazyLoad(String authenticationUrl, String fileName)
        {
            var url = new Uri(authenticationUrl);
            // The host is prefixed to the file name, so servers do not share a cache. For example,
            // "C:\cache\jwks.json" with host auth.local becomes "C:\cache\auth.local_jwks.json".
            var cachedFilename = Path.Combine(Path.GetDirectoryName(fileName), url.Host + "_" + Path.GetFileName(fileName));

            var jsonWebKeySet = LoadFromFile(cachedFilename);
            if (jsonWebKeySet != null)
                return jsonWebKeySet;

            jsonWebKeySet = LoadFromUrl(authenticationUrl);
            // Saves only after a successful download. Once saved, the file is reused on every
            // later call as long as it parses.
            jsonWebKeySet?.SaveToFile(cachedFilename);

            return jsonWebKeySet;
        }
    }
}
