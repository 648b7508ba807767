using System;
using Microsoft.Win32;
using NLog;

namespace RENVETIX.ElsaTia.Common
{
    /// <summary>
    /// The application's settings in the Windows registry, one node per major version
    /// (Software\RENVETIX\{product}.{major} under the chosen hive; the product as the deep links'
    /// scheme spells it: registry names ignore case). Entries are values of that node
    /// or of a sub key below it. Reading a missing entry gives null; the node is created on the
    /// first write.
    /// </summary>
    public sealed class AtlasRegistry
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The hive an entry lives in.
        /// </summary>
        public enum RegistryType
        {
            CurrentUser,
            LocalMachine,
            HKCU = CurrentUser,
            HKLM = LocalMachine,
        }

        /// <summary>
        /// The registry of the running major version.
        /// </summary>
        public static AtlasRegistry Current { get; } = new AtlasRegistry(RegistryHelper.CurrentMajorVersion);

        /// <summary>
        /// The registry of the given major version, e.g. to migrate settings from an older one.
        /// </summary>
        public static AtlasRegistry GetRegistryForMajorVersion(int majorVersion)
            => majorVersion == RegistryHelper.CurrentMajorVersion ? Current : new AtlasRegistry(majorVersion);

        private readonly string RootKeyPath;

        private AtlasRegistry(int majorVersion)
        {
            RootKeyPath = $@"Software\RENVETIX\{RENVETIX.ElsaTia.Model.DeepReference.AtlasTiScheme}.{majorVersion}";
        }

        public object ReadAtlasEntry(string valueName) => ReadAtlasEntry(RegistryType.CurrentUser, null, valueName);

        public object ReadAtlasEntry(string key, string valueName) => ReadAtlasEntry(RegistryType.CurrentUser, key, valueName);

        /// <summary>
        /// The value <paramref name="valueName"/> of the node or of its sub key <paramref name="key"/>
        /// (null for the node itself); null if it does not exist or cannot be read.
        /// </summary>
        public object ReadAtlasEntry(RegistryType registryType, string key, string valueName)
        {
            try
            {
                using var registryKey = OpenBaseKey(registryType)?.OpenSubKey(KeyPath(key), false);
                return registryKey?.GetValue(valueName);
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                Log.Warn(ex, "Cannot read registry value {0} of {1}", valueName, KeyPath(key));
                return null;
            }
        }

        public void WriteAtlasEntry(string valueName, object value) => WriteAtlasEntry(RegistryType.CurrentUser, null, valueName, value);

        public void WriteAtlasEntry(string key, string valueName, object value) => WriteAtlasEntry(RegistryType.CurrentUser, key, valueName, value);

        /// <summary>
        /// Stores <paramref name="value"/> (an int as a DWORD, anything else as its string form)
        /// under <paramref name="valueName"/> of the node or of its sub key <paramref name="key"/>,
        /// creating them as needed.
        /// </summary>
        public void WriteAtlasEntry(RegistryType registryType, string key, string valueName, object value)
        {
            using var registryKey = OpenBaseKey(registryType).CreateSubKey(KeyPath(key), true);
            if (value is int || value is long || value is string || value is string[] || value is byte[])
            {
                registryKey.SetValue(valueName, value);
            }
            else
            {
                registryKey.SetValue(valueName, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) ?? string.Empty);
            }
        }

        /// <summary>
        /// Removes the value <paramref name="valueName"/> of the node, if present.
        /// </summary>
        public void DeleteAtlasEntry(string valueName)
        {
            using var registryKey = Registry.CurrentUser.OpenSubKey(RootKeyPath, true);
            registryKey?.DeleteValue(valueName, false);
        }

        private string KeyPath(string key) => string.IsNullOrEmpty(key) ? RootKeyPath : RootKeyPath + @"\" + key;

        /// <summary>
        /// Null where the system has no registry.
        /// </summary>
        private static RegistryKey OpenBaseKey(RegistryType registryType)
            => registryType == RegistryType.LocalMachine ? Registry.LocalMachine : Registry.CurrentUser;
    }
}
