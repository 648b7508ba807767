/*
 * Holds process-wide configuration in a static dictionary that is filled once from an encrypted
 * resource embedded in the assembly. The resource holds an AES IV followed by ciphertext. It is
 * decrypted with a key built from namespace and class names and parsed as a flat JSON string map.
 * That map must contain a "Stage" entry equal to the expected stage, and the remaining pairs
 * become Global entries. Get<T> checks an environment variable first, then the dictionary, and
 * finally caches and returns the parameter's default. Set<T> stores a Local entry, and every
 * dictionary access after construction takes the same lock.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using NLog;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using System.Collections.Generic;
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Configuration;

public static class ApplicationConfiguration
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Timestamped console output for the loader, prefixed like "14:03:07.250".
    /// </summary>
    private static void MyLog(string message) => Console.WriteLine($"{DateTime.Now:HH:mm:ss.fff} 🧑\u200D🔧 {message}");

    /// <summary>
    /// Keyed by parameter key. It holds Global entries from the resource, Default entries added by
    /// Get, and Local entries written by Set.
    /// </summary>
    private static readonly Dictionary<string, ConfigurationEntry> ConfigurationEntries;

    private static readonly object ConfigurationEntriesLock = new();


    /// <summary>
    /// The decrypted JSON must carry exactly this Stage value; another value or a missing entry
    /// makes loading throw.
    /// </summary>
    private const string ExpectedStage = "Production";

    private const string ConfigurationFileName = "ProductionConfiguration.json";

    
    // Static constructor
    static ApplicationConfiguration()
    {
        // Runs once, on first use of the class. If loading throws here, the type cannot be
        // initialized and every later access fails with the same error. A missing resource does
        // not throw; it gives an empty dictionary.
        ConfigurationEntries = LoadGlobalConfiguration();
    }
    
    /// <summary>
    /// Raw lookup that returns null for an absent key. It ignores environment variables, IsInactive
    /// and validation.
    /// </summary>
    public static string? GetKey(string key)
    {
        lock (ConfigurationEntriesLock)
        {
            if (!ConfigurationEntries.TryGetValue(key, out var entry))
            {
                return null;
            }

            return entry.Value;
        }
    }

    public static string? Get<TParameter>() where TParameter : ConfigurationParameter, new()
    {
        var parameter = new TParameter();

        // The environment variable overrides every stored entry. An empty but set variable is
        // non-null, so it still goes to ValidatedValue, which in the base class falls back to the
        // default.
        string? environmentVariableValue = Environment.GetEnvironmentVariable(parameter.EnvironmentVariableName);
        if (environmentVariableValue != null)
        {
            var validatedValue = parameter.ValidatedValue(environmentVariableValue);
            if (Log.IsTraceEnabled)
            {
                Log.Trace("🧑\u200D🔧Returning value {Value} of environment variable {EnvironmentVariableKey}", validatedValue, parameter.EnvironmentVariableName);
            }
            // Only environment-sourced values are published to the maintenance tree, and nothing
            // is published when no global service exists. The getter returns the value captured
            // now, not a fresh read.
            IMaintenanceService.Global?.GetOrAddNodeGroup("⚙\uFE0FApplication Configuration")
                              .AddProperty(parameter.EnvironmentVariableName, () => validatedValue);

            return validatedValue;
        }

        lock (ConfigurationEntriesLock)
        {
            if (ConfigurationEntries.TryGetValue(parameter.Key, out var configurationEntry))
            {
                // An inactive entry yields null rather than the default. Stored values are
                // validated again on every call.
                return configurationEntry.IsInactive ? null : parameter.ValidatedValue(configurationEntry.Value);
            }

            // Caches the default as a Default-origin entry, so the next call takes the dictionary
            // branch above.
            ConfigurationEntries[parameter.Key] = new ConfigurationEntry(parameter.DefaultValue, Origin.Default, false);
        }

        return parameter.DefaultValue;
    }

    public static void Set<TParameter>(string newValue) where TParameter : ConfigurationParameter, new()
    {
        var parameter = new TParameter();
        // Validation runs outside the lock, and an invalid value is replaced by the default before
        // it is stored. The Local entry overwrites any Global or Default one, but an environment
        // variable still wins in Get.
        var entry = new ConfigurationEntry(parameter.ValidatedValue(newValue), Origin.Local, false);
        lock (ConfigurationEntriesLock)
        {
            ConfigurationEntries[parameter.Key] = entry;
        }
    }

    

    internal enum Origin
    {
        Default,
        Global,
        Local
    }

    /// <summary>
    /// IsInactive makes Get return null for the key. Prefix maps Global and Local to their markers
    /// and any other origin to the Default marker.
    /// </summary>
    internal record ConfigurationEntry(string Value, Origin Origin, bool IsInactive = false)
    {
        private const string GlobalPrefix = "🌐";
        private const string LocalPrefix  = "📁";
        private const string DefaultPrefix  = "🔧";

        public string Prefix => Origin switch
                                {
                                    Origin.Global => GlobalPrefix,
                                    Origin.Local  => LocalPrefix,
                                    _             => DefaultPrefix
                                };
    }

    /// <summary>
    /// Loads the global configuration from the global configuration file.
    /// </summary>
    /// <returns>
    /// A dictionary of the loaded configuration entries, keyed by name.
    /// Returns an empty dictionary if the embedded configuration file could not be found.
    /// </returns>
    internal static Dictionary<string, ConfigurationEntry> LoadGlobalConfiguration()
    {
        // Consumes one IV-sized block from the source, then decrypts the rest into the target. It
        // returns false if the source ends before the IV is complete or if any exception occurs,
        // such as bad padding from a wrong key or corrupt data.
        static bool Load(Stream sourceStream, Stream targetStream, byte[] key)
        {
            try
            {
                using var aes = Aes.Create();
                aes.Key = key;

                    // Read the IV from the beginning of the stream
                var iv = new byte[aes.BlockSize / 8];
                int ivBytesRead = iv.Length;
                // Counts down the bytes still owed for the IV; a read of zero means the stream
                // ended early.
                while (ivBytesRead > 0)
                {
                    int read = sourceStream.Read(iv);
                    if (read == 0)
                    {
                        return false; // Not enough data for IV
                    }
                    ivBytesRead -= read;
                }
                aes.IV = iv;

                // leaveOpen keeps the MemoryStream usable after the CryptoStream is disposed, so
                // ToArray can run afterwards.
                using var cryptoStream = new CryptoStream(targetStream, aes.CreateDecryptor(), CryptoStreamMode.Write, leaveOpen: true);
                sourceStream.CopyTo(cryptoStream);
                // The final block is where padding is checked, so a wrong key or truncated data
                // usually throws here and ends in the catch.
                cryptoStream.FlushFinalBlock();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine($"{DateTime.Now:HH:mm:ss.fff} Error while decrypting stream: {ex}");
                return false;
            }

            return true;
        }

        var configEntries = new Dictionary<string, ConfigurationEntry>();
        using var resourceStream =
            System.Reflection.Assembly.GetExecutingAssembly()
                  .GetManifestResourceStream($"{nameof(RENVETIX)}.{nameof(ElsaTia)}.{nameof(Common)}.{nameof(Configuration)}.{nameof(ApplicationConfiguration)}.bin");

        // A resource that is not embedded is tolerated: Get then relies only on environment
        // variables and defaults.
        if (resourceStream is null)
        {
            MyLog($"💣 Could not load embedded configuration file {nameof(RENVETIX)}.{nameof(ElsaTia)}.{nameof(Common)}.{nameof(Configuration)}.{nameof(ApplicationConfiguration)}.bin, using empty configuration");

            return configEntries;
        }

        const int keyLength = 32;
        // Unlike the resource name, this text has no Configuration segment. The key text is its
        // last 32 characters, or the text padded on the right with '0' to 32. As ASCII, that
        // encodes to 32 bytes, an AES-256 key.
        string commonPrefix = $"{nameof(RENVETIX)}.{nameof(ElsaTia)}.{nameof(Common)}.{nameof(ApplicationConfiguration)}";
        string keyBase = commonPrefix.Length >= keyLength
                             ? commonPrefix[^keyLength..]
                             : commonPrefix.PadRight(keyLength, '0');
        byte[] keyBytes = Encoding.UTF8.GetBytes(keyBase);


        using var resultStream = new MemoryStream();
        // Unlike a missing resource, a resource that fails to decrypt throws, so the static
        // constructor fails.
        if (!Load(resourceStream, resultStream, keyBytes))
        {
            MyLog($"💣 Could not load embedded configuration file {nameof(RENVETIX)}.{nameof(ElsaTia)}.{nameof(Common)}.{nameof(Configuration)}.{nameof(ApplicationConfiguration)}.bin");
            throw new ApplicationException("Could not load configuration file.");
        }

        // The JSON must be a flat object of string values; any other value type makes Deserialize
        // throw. A literal null gives a null result.
        var resource = JsonSerializer.Deserialize<Dictionary<string, string>>(Encoding.UTF8.GetString(resultStream.ToArray()));

        if (resource is null)
        {
            throw new ApplicationException("Could not deserialize configuration file.");
        }

        if (!resource.TryGetValue("Stage", out string? foundStage) || foundStage != ExpectedStage)
        {
            // foundStage is null in this message when the entry is absent.
            throw new ApplicationException($"Configuration file has stage {foundStage}, expected {ExpectedStage}.");
        }

        MyLog($"Loaded global embedded configuration file {nameof(RENVETIX)}.{nameof(ElsaTia)}.{nameof(Common)}.{nameof(Configuration)}.{nameof(ApplicationConfiguration)}.bin with expected stage Production.");

        // Stage is removed so it is not exposed as a configuration key.
        resource.Remove("Stage");

        foreach (var (key, value) in resource)
        {
            configEntries[key] = new ConfigurationEntry(value, Origin.Global, false);
        }

        return configEntries;
    }
}
