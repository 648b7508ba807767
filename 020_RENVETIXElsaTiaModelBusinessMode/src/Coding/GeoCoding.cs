/*
 * Turns coordinates into an address and free-text searches into address lists by calling a public
 * web geocoding service. JSON responses are cached as files in an app-data folder. Each lookup
 * builds a cache key and tries the cache first. An empty JSON array counts as a miss. When a
 * network is available, the service is queried and non-empty replies are saved. The bytes are then
 * deserialized. Null is returned when there is no data or deserialization fails. The static entry
 * points create a new instance per call, which makes sure the cache folder exists.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
  // One project also builds 051's global namespace PartialMD5, which would hide the Common class.
  using PartialMD5 = RENVETIX.ElsaTia.Common.PartialMD5;
  public class GeoCoding
  {
    private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    private string CacheLocation;

    public GeoCoding()
    {
      CacheLocation = GetGeoCacheLocation();
    }

    public static GeoCodingAddress DeterminAddress(double latitude, double longitude)
    {
      var gc = new GeoCoding();
      return gc.GetAddress(latitude, longitude);
    }

    public static GeoCodingSerializableObjects.SearchResult SearchAddress(string searchTerm)
    {
      var gc = new GeoCoding();
      return gc.GetAddresses(searchTerm);
    }

    /// <summary>
    /// Creates the folder on first use so the later file reads and writes have a directory to work
    /// in.
    /// </summary>
    private string GetGeoCacheLocation()
    {
      // first check if the cache exists
      var cacheFolder = Path.Combine(FolderManager.Current.SpecialFolderATLASAppDataDefault(), "GeoCodingCache".NlsNeutral());
      if (Directory.Exists(cacheFolder))
      {
        return cacheFolder;
      }
      // create the user Folder when it doesn't exist
      Directory.CreateDirectory(cacheFolder);
      return cacheFolder;
    }

    private GeoCodingAddress GetAddress(double latitude, double longitude)
    {
      // Invariant culture keeps a dot as the decimal separator. For example 48.5 stays "48.5"
      // under any locale, as both the URL and the cache key expect.
      var latitudeTerm = latitude.ToString(CultureInfo.InvariantCulture);
      var longitudeTerm = longitude.ToString(CultureInfo.InvariantCulture);
      var key = CreateKey(latitudeTerm, longitudeTerm);
      var jsonData = ReadCacheData(key);
      if (IsEmptyJasonData(jsonData))
      {
        jsonData = Array.Empty<byte>();
      }

      if (jsonData.Length == 0)
      {
        if (NetworkInterface.GetIsNetworkAvailable())
        {
          var addressTerm = string.Empty;
          try
          {
            var client = CreateGeoCodingHttpClient();
            addressTerm = string.Format("https://nominatim.openstreetmap.org/reverse?&format=json&lat={0}&lon={1}&addressdetails=1&accept-language=en".NlsNeutral(), latitudeTerm, longitudeTerm);
            // Blocks until the download completes. Any failure is caught below and leaves jsonData
            // empty, so null is returned.
            jsonData = client.GetByteArrayAsync(addressTerm).Result;
            if (IsEmptyJasonData(jsonData))
            {
              Log.Info("Search GIS: No Data for: ".NlsNeutral() + addressTerm);
            }
            else
            {
              SaveToCache(key, jsonData);
            }
            
          }
          catch (Exception exc)
          {
            Log.Info("Search GIS: Error for: ".NlsNeutral() + addressTerm);
            Log.Debug(exc);
          }
        }
        else
        {
          Log.Info("Search GIS: Not On-line".NlsNeutral());
        }
      }

      // Covers a cache miss while offline, a failed download and an empty-array reply.
      if (jsonData.Length == 0)
      {
        return null;
      }
      GeoCodingAddress result = null;
      try
      {
        var ser = new DataContractJsonSerializer(typeof(GeoCodingSerializableObjects.GeocodingResult));
        // The GeoCodingAddress constructor takes longitude before latitude, both narrowed to
        // float.
        result = new GeoCodingAddress((GeoCodingSerializableObjects.GeocodingResult)ser.ReadObject(new MemoryStream(jsonData)), (float)longitude, (float)latitude);
      }
      catch (Exception exc)
      {
        var deserializationError = Encoding.UTF8.GetString(jsonData);
        Log.Info("Search GIS: No Data for: ".NlsNeutral() + deserializationError);
        Log.Debug(exc);
      }
      return result;
    }

    private GeoCodingSerializableObjects.SearchResult GetAddresses(string searchTerm)
    {
      var key = CreateKey(searchTerm);
      var jsonData = ReadCacheData(key);
      if (IsEmptyJasonData(jsonData))
      {
        jsonData = Array.Empty<byte>();
      }
      if (jsonData.Length == 0)
      {
        if (NetworkInterface.GetIsNetworkAvailable())
        {
          var addressTerm = string.Empty;
          try
          {
            // EscapeAddress joins words with '+', which EscapeDataString turns into %2B; restoring
            // '+' keeps it as the word separator. Example: "Main St, Berlin" becomes
            // "Main+St+Berlin".
            var escapedSearchTerm = Uri.EscapeDataString(EscapeAddress(searchTerm)).Replace("%2B".NlsNeutral(), "+".NlsNeutral());
            var client = CreateGeoCodingHttpClient();
            addressTerm = string.Format("https://nominatim.openstreetmap.org/search?format=json&q={0}&addressdetails=1&accept-language=en".NlsNeutral(), escapedSearchTerm);
            jsonData = client.GetByteArrayAsync(addressTerm).Result;
            if (IsEmptyJasonData(jsonData))
            {
              Log.Info("Search GIS: No Data for: ".NlsNeutral() + addressTerm);
            }
            else
            {
              SaveToCache(key, jsonData);
            }
          }
          catch (Exception exc)
          {
            Log.Info("Search GIS: Error for: ".NlsNeutral() + addressTerm);
            Log.Debug(exc);
          }
        }
        else
        {
          Log.Info("Search GIS: Not On-line".NlsNeutral());
        }
      }

      if (jsonData.Length == 0)
      {
        return null;
      }

      GeoCodingSerializableObjects.SearchResult result = null;
      try
      {
        var ser = new DataContractJsonSerializer(typeof(GeoCodingSerializableObjects.SearchResult));
        result = (GeoCodingSerializableObjects.SearchResult)ser.ReadObject(new MemoryStream(jsonData));
      }
      catch (Exception exc)
      {
        var deserializationError = Encoding.UTF8.GetString(jsonData);
        Log.Info("Search GIS: No Data for: ".NlsNeutral() + deserializationError);
        Log.Debug(exc);
      }
      return result;
    }

    /// <summary>
    /// A missing or unreadable file yields an empty array, which callers treat as a cache miss.
    /// </summary>
    private byte[] ReadCacheData(string key)
    {
      var fileName = Path.Combine(CacheLocation, key);
      if (File.Exists(fileName))
      {
        var result = Array.Empty<byte>();
        try
        {
          result = File.ReadAllBytes(fileName);
        }
        catch (Exception) { }
        return result;
      }
      return Array.Empty<byte>();
    }

    /// <summary>
    /// An existing entry is never overwritten, and write failures are ignored because the cache is
    /// optional.
    /// </summary>
    private void SaveToCache(string key, byte[] jsonData)
    {
      var fileName = Path.Combine(CacheLocation, key);
      if (File.Exists(fileName))
      {
        return;
      }
      try
      {
        File.WriteAllBytes(fileName, jsonData);
      }
      catch (Exception) { }
    }

    /// <summary>
    /// Punctuation becomes spaces and each whitespace run becomes one '+'. For example "a, b"
    /// becomes "a+b".
    /// </summary>
    private string EscapeAddress(string address)
    {
      var replaced = address.Replace(',', ' ').Replace(';', ' ').Replace('!', ' ').Replace(':', ' '); ;
      return Regex.Replace(replaced, "\\s+".NlsNeutral(), "+".NlsNeutral());
    }

    private HttpClient CreateGeoCodingHttpClient()
    {
      var client = new HttpClient
      {
        DefaultRequestHeaders =
        {
          { "Referer", "https://geocoding-client.example" },
        }
      };
      client.DefaultRequestHeaders.UserAgent.ParseAdd("ElsaTia");
      return client;
    }

    /// <summary>
    /// Dots are dropped from both terms. For example 48.5 and 9.25 give "485_925.cache".
    /// </summary>
    private string CreateKey(string latitudeTerm, string longitudeTerm)
    {
      return latitudeTerm.Replace(".".NlsNeutral(), string.Empty) + "_".NlsNeutral() + longitudeTerm.Replace(".".NlsNeutral(), string.Empty) + ".cache".NlsNeutral();
    }

    /// <summary>
    /// The key is built from the normalized, lowercased term. So "Berlin, Germany" and "berlin ;
    /// germany" both become "berlin+germany" and share one cache file.
    /// </summary>
    private string CreateKey(string searchTerm)
    {
      var escapedTerm = EscapeAddress(searchTerm);
      return PartialMD5.BytesToHex(PartialMD5.ComputeHash(Encoding.UTF8.GetBytes(escapedTerm.ToLower()))) + ".cache".NlsNeutral();
    }

    /// <summary>
    /// True only when the whole payload, trimmed, is an empty JSON array, which is how an empty
    /// reply is recognized.
    /// </summary>
    private bool IsEmptyJasonData(byte[] jsonData)
    {
      return Encoding.Default.GetString(jsonData).Trim() == "[]".NlsNeutral();
    }

  }
}
