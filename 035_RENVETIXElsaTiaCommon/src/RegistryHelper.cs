using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class RegistryHelper
    {
        #region Properties and Members

        private const string CrashReportEmailKey = "Email";
        private const string CrashReportKey = "CrashReport";
        private const string CrashHistoryKey = "CrashHistory";

        private const string DisplayLanguageValueName = "DisplayLanguage";

        private static System.Globalization.CultureInfo _DisplayCulture = null;

        #endregion

        #region Methods version check
        /// <summary>
        /// A method to return an array of version strings of an installed application.
        /// </summary>
        /// <param name="applicationName">name of the application to look for</param>
        public static string[] GetVersionStringsForInstalledApplication(string applicationName)
        {
            // Returns null, not an empty array, when no candidates were found. The callback
            // returns false so the search goes through every key instead of stopping at the first.
            List<string> candidates = new List<string>();
            bool anyCandidates = false;

            CheckApplicationInstalled(applicationName, (regKey) =>
            {
                anyCandidates = true;
                candidates.Add(regKey.Name);
                return (false);
            });

            if (!anyCandidates)
            {
                // we did not find anything
                return null;
            }

            return candidates.ToArray();
        }


        /// <summary>
        /// Method will return true if the application is found with the given version,
        /// false if only other versions are found and null if nothing is found.
        /// </summary>
        public static bool? CheckApplicationInstalled(string applicationName, Version version)
        {
            bool? result = null;
            bool anyCandidates = false;

            // The uninstall entry's DisplayVersion is compared as a version; a value that doesn't parse never matches.
            if (CheckApplicationInstalled(applicationName, (regKey) =>
            {
                anyCandidates = true;
                return Version.TryParse(regKey.GetValue("DisplayVersion") as string, out Version foundVersion)
                    && version.Equals(foundVersion);
            }))
            {
                result = true;
            }
            else if (anyCandidates)
            {
                // we found versions, but not the one we were expecting
                result = false;
            }
            else
            {
                // we did not find anything
                result = null;
            }

            return (result);
        }

        /// <summary>
        /// This method does the actual work of searching the applications registry sub-tree.
        /// It will return true as soon as the given application with an acceptable version,
        /// defined by the action, has been found.
        /// </summary>
        /// <param name="applicationName">name of the application to look for</param>
        /// <param name="appRegistryKeyAction">decides whether a found registry key is acceptable</param>
        public static bool CheckApplicationInstalled(string applicationName, Func<RegistryKey, bool> appRegistryKeyAction = null)
        {
            // The 64-bit view is searched before the 32-bit view. The first view where the
            // callback accepts a key ends the search.
            Contract.RequiresNotEmptyOrWhiteSpace(applicationName, nameof(applicationName));

            // check both in registry64 and registry32
            using (RegistryKey localMachine64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                if (FindApplication(localMachine64, applicationName, appRegistryKeyAction))
                {
                    return true;
                }
            }
            // check in registry32
            using (RegistryKey localMachine32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                if (FindApplication(localMachine32, applicationName, appRegistryKeyAction))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Registry keys

        /// <summary>
        /// Helper method to search in HKEY_LOCAL_MACHINE for keys.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static RegistryKey OpenRegistryKey(string key)
        {
            // The caller owns and must dispose the returned key. Returns null if neither view has
            // the key or opening it throws.
            RegistryKey registryKey = null;

            try
            {
                using (var localMachine64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                {
                    registryKey = localMachine64.OpenSubKey(key);
                    if (registryKey == null)
                    {
                        using (var localMachine32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                        {
                            registryKey = localMachine32.OpenSubKey(key);
                        }
                    }
                }
            }
            catch (Exception)
            {
                registryKey = null;
            }

            return registryKey;
        }
        #endregion

        #region Local

        #region Support Contact

        public static string ReadLastEmailUsedOnSupportContact()
        {
            return AtlasRegistry.Current.ReadAtlasEntry(AtlasRegistry.RegistryType.CurrentUser, CrashReportKey, CrashReportEmailKey) as string;
        }

        public static bool IsEmailValid(string email)
        {
            if (string.IsNullOrEmpty(email) || email.Length < 5) return false;

            var pattern = email.Split(new char[] { '@' },StringSplitOptions.RemoveEmptyEntries);
            if (pattern.Length != 2) return false;
            var emailKey = pattern[1].Trim();
            if (string.IsNullOrWhiteSpace(pattern[0]) || string.IsNullOrEmpty(emailKey)) return false;
            var hostKey = emailKey.Split(new char[] { '.' });
            if (hostKey.Length < 2) return false;
            if (string.IsNullOrWhiteSpace(hostKey.Last())) return false;

            return true;
        }

        public static void WriteLastEmailUsedOnSupportContact(string value)
        {
            AtlasRegistry.Current.WriteAtlasEntry(AtlasRegistry.RegistryType.CurrentUser, CrashReportKey, CrashReportEmailKey, value ?? string.Empty);
        }

        public static string ReadCrashReportHistoryEntry()
        {
            return AtlasRegistry.Current.ReadAtlasEntry(AtlasRegistry.RegistryType.CurrentUser, CrashReportKey, CrashHistoryKey) as string;
        }

        public static void WriteCrashReportHistoryEntry(string value)
        {
            AtlasRegistry.Current.WriteAtlasEntry(AtlasRegistry.RegistryType.CurrentUser, CrashReportKey, CrashHistoryKey, value ?? string.Empty);
        }

        #endregion

        #region Display Language

        /// <summary>
        /// Display Language, as stored in registry: can be empty when using language \ culture of
        /// the system. (Also called "raw" value, in contrast to the effective culture).
        /// </summary>
        public static string RawDisplayLanguageForSettings { get { return ReadRawDisplayLanguage(); } set { WriteRawDisplayLanguage(value); } }

        private static string ReadRawDisplayLanguage()
        {
            var displayCulture = AtlasRegistry.Current.ReadAtlasEntry(DisplayLanguageValueName) as string;
            return displayCulture;
        }

        private static void WriteRawDisplayLanguage(string value)
        {
            AtlasRegistry.Current.WriteAtlasEntry(DisplayLanguageValueName, value ?? string.Empty);
        }

        /// <summary>
        /// Currently effective display language code (based on <see cref="DisplayCulture"/> and falling 
        /// back to "en"). It is displayed in lowercase.
        /// </summary>
        public static string EffectiveDisplayLanguageCode { get { return (DisplayCulture?.TwoLetterISOLanguageName ?? "en").ToLower(); } }

        #endregion

        #region AI Features

        /// <summary>
        /// Checks system registry for the option AIFeaturesEnabled, AI features are enabled by default
        /// First boot, it will be 'null'.
        /// </summary>
        public static bool AIFeaturesEnabled
        {
            get
            {
                object property = AtlasRegistry.Current.ReadAtlasEntry(AIFeaturesEnabledValueName);
                if (property == null)
                    return true;
                // A value that isn't "True" or "False" reads as false, because TryParse leaves the
                // result false when it fails.
                bool.TryParse(property.ToString(), out bool enabled);
                return enabled;
            }
            set { AtlasRegistry.Current.WriteAtlasEntry(AIFeaturesEnabledValueName, value); }
        }

        private const string AIFeaturesEnabledValueName = "AIFeaturesEnabled";

        public static string AIServerRegion { get { return AtlasRegistry.Current.ReadAtlasEntry(AIServerRegionValueName) as string; } set { AtlasRegistry.Current.WriteAtlasEntry(AIServerRegionValueName, value ?? string.Empty); } }
        private const string AIServerRegionValueName = "AIServerRegion";

        public static string WhatsNewVersion { get { return AtlasRegistry.Current.ReadAtlasEntry(WhatsNewVersionValueName) as string; } set { AtlasRegistry.Current.WriteAtlasEntry(WhatsNewVersionValueName, value); } }
        private const string WhatsNewVersionValueName = "WhatsNew_Version";

        #endregion

        #region ColorTheme
        public static string ColorTheme { get { return AtlasRegistry.Current.ReadAtlasEntry(ColorThemeName) as string; } set { AtlasRegistry.Current.WriteAtlasEntry(ColorThemeName, value ?? string.Empty); } }

        private const string ColorThemeName = "ColorTheme";

        public static int LineSpacingOption
        {
            get
            {
                object property = AtlasRegistry.Current.ReadAtlasEntry(LineSpacingOptionName);
                if (property == null)
                    return 0;
                int.TryParse(property.ToString(), out int option);
                // Values above 1 are clamped to 1. Negative values are passed through unchanged.
                return option > 1 ? 1 : option;
            }
            set
            {
                AtlasRegistry.Current.WriteAtlasEntry(LineSpacingOptionName, value);
            }
        }

        // custom line spacing currently not supported, You can enable it by changing it to '2'
        private const string LineSpacingOptionName = "LineSpacingOption";
        #endregion

        #region MCP Server

        /// <summary>
        /// Whether the MCP server should be started when the application launches.
        /// </summary>
        public static bool McpEnabled
        {
            get
            {
                object value = AtlasRegistry.Current.ReadAtlasEntry(McpEnabledName);
                if (value == null) return false;
                // Only the exact text "1" counts as enabled. Values like "true" read as disabled.
                return value.ToString() == "1";
            }
            set
            {
                AtlasRegistry.Current.WriteAtlasEntry(McpEnabledName, value ? 1 : 0);
            }
        }

        /// <summary>
        /// The TCP port the MCP server listens on. Default is 57000.
        /// </summary>
        public static int McpPort
        {
            get
            {
                object value = AtlasRegistry.Current.ReadAtlasEntry(McpPortName);
                if (value == null) return McpDefaultPort;
                // A stored value that is out of range or not a number falls back to the default
                // instead of throwing. The setter, in contrast, throws on out-of-range values.
                if (int.TryParse(value.ToString(), out int port) && port >= McpMinPort && port <= McpMaxPort)
                    return port;
                return McpDefaultPort;
            }
            set
            {
                if (value < McpMinPort || value > McpMaxPort)
                    throw new ArgumentOutOfRangeException(nameof(value), value,
                        $"MCP port must be in range {McpMinPort}-{McpMaxPort}.");
                AtlasRegistry.Current.WriteAtlasEntry(McpPortName, value);
            }
        }

        public const int McpDefaultPort = 57000;
        private const int McpMinPort = 1024;
        private const int McpMaxPort = 65535;
        private const string McpEnabledName = "McpEnabled";
        private const string McpPortName = "McpPort";

        #endregion

        #region TextScaleFactor

        public static int? TextScaleFactor
        {
            // The cast yields null for any non-int registry value, such as a string.
            get { return AtlasRegistry.Current.ReadAtlasEntry(TextScaleFactorValueName) as int?; }
            set
            {
                // Setting null deletes the entry, so a later read returns null instead of 0.
                if (value is int)
                    AtlasRegistry.Current.WriteAtlasEntry(TextScaleFactorValueName, value);
                else
                    AtlasRegistry.Current.DeleteAtlasEntry(TextScaleFactorValueName);
            }
        }

        private const string TextScaleFactorValueName = "TextScaleFactor";

        #endregion


        /// <summary>
        /// To avoid a version check after every registry tests all these keys only reside in the current version. 
        /// </summary>
        /// After every major version here the version is incremented.
        public static int CurrentMajorVersion = Convert.ToInt32("26");

        /// <summary>
        /// To avoid asking users again for their license all license related keys (e.g license key, system ID) are migrated from
        /// this version onwards.
        /// </summary>
        /// After every change up to this version here the version is incremented.
        public static int FirstMajorVersionWithContinuousLicense = 22;


        /// <summary>
        /// Each entry is either {value} for a value at the root, or {key, value} for a value under
        /// a subkey. Entries of any other length are skipped during migration.
        /// </summary>
        static readonly string[][] MigratableValues = new[]
       {
            new []{"License", "Stage"},
            new []{"CrashReport", "Email"},
            new []{"ColorTheme"},
            new []{"DisableLogging"},
            new []{"DisplayLanguage"},
            new []{"LoadDeveloperModule"},
            new []{"SendTelemetry"},
            new []{"SendTelemetryOverride"},
            new []{"TextAnalysisPath"},
            new []{"TextScaleFactor"},
            new []{"AIFeaturesEnabled"},
        };

        /// <summary>
        /// Lists versions from newest to oldest: CurrentMajorVersion down to
        /// FirstMajorVersionWithContinuousLicense, then 9 and 8. With 26 and 22 that gives
        /// 26,25,24,23,22,9,8.
        /// </summary>
        public static IReadOnlyCollection<int> GetAllMajorVersionsDownTo8()
        {
            var result = new List<int>();

            for (int i = CurrentMajorVersion; i >= FirstMajorVersionWithContinuousLicense; i--)
            {
                result.Add(i);
            }
            result.Add(9);
            result.Add(8);
            return result;
        }




        internal static bool LicenseNodeExists(AtlasRegistry registry)
        {
            var stage = LicenseStageValue(registry);
            return !string.IsNullOrEmpty(stage);
        }

        /// <summary>
        /// The licence stage stored under "License\Stage" of the given version's registry, or null.
        /// </summary>
        internal static string LicenseStageValue(AtlasRegistry registry)
        {
            return registry?.ReadAtlasEntry("License", "Stage") as string;
        }

        internal static void MigrateSettingsFromOlderVersion(AtlasRegistry targetRegistry, AtlasRegistry sourceRegistry)
        {
            // migrate settings from values in MigratableValues from previous version to current one
            foreach (var pathComponents in MigratableValues)
            {
                MigrateSettingsFromOlderVersion(pathComponents, targetRegistry, sourceRegistry);
            }
        }

        private static void MigrateSettingsFromOlderVersion(string[] valueEntry, AtlasRegistry targetRegistry, AtlasRegistry sourceRegistry)
        {
            if (valueEntry.Length < 1 || valueEntry.Length > 2)
                return;
            var key = valueEntry.Length == 1 ? null : valueEntry[0];
            if (string.IsNullOrEmpty(key))
                key = null;
            var value = valueEntry.Last();
            var valueFromOldRegistry = sourceRegistry.ReadAtlasEntry(key, value);
            // Values missing in the source are skipped, so existing target values are only ever
            // overwritten, never cleared.
            if (valueFromOldRegistry != null)
                targetRegistry.WriteAtlasEntry(key, value, valueFromOldRegistry);
        }

        /// <summary>
        /// Returns the library path, the last used path and the count of last used paths
        /// as stored in the registry.
        /// </summary>
        public static void GetLibraryLocationInfos(AtlasRegistry registry, out string libraryPath, out string lastUsedPath, out int lastPathCount)
        {
            libraryPath = registry.ReadAtlasEntry("LibraryPath") as string;
            lastUsedPath = registry.ReadAtlasEntry("LastUsedPath") as string;
            int count;
            // A count stored as anything other than an int, such as a string, reads as 0.
            if (registry.ReadAtlasEntry("LastPathCount") is int)
            {
                count = (int)registry.ReadAtlasEntry("LastPathCount");
            }
            else
            {
                count = 0;
            }
            lastPathCount = count;
        }
        #endregion
    }
}
