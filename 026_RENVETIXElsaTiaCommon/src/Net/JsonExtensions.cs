/*
 * Adds a string extension that turns JSON text into an object of a given type, using lenient
 * reading options.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using NLog;
using static System.Text.Json.JsonSerializer;

namespace RENVETIX.ElsaTia.Common.Net
{
    /// <summary>
    /// What's new in System.Text.Json in .NET 5: https://devblogs.microsoft.com/dotnet/system-text-json-in-dotnet-5/
    /// </summary>
    public static class JsonExtensions
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public static T DeserializeObject<T>(this string jsonString)
        {
            // The options are built anew on every call. Case-insensitive matching lets a key such
            // as "userName" or "UserName" fill a property UserName. Trailing commas and comments
            // are accepted instead of rejected.
            var jsonSerializerOptions = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true,
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                AllowTrailingCommas = true,
                ReadCommentHandling = JsonCommentHandling.Skip
            };
            // Malformed JSON makes the serializer throw a JsonException, and a JSON literal null
            // yields default(T).
            return Deserialize<T>(jsonString, jsonSerializerOptions);
        }
    }
}
