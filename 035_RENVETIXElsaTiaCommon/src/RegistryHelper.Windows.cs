using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class RegistryHelper
    {
        #region Installed applications

        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>
        /// Searches the installed applications (the uninstall entries below <paramref name="baseKey"/>)
        /// for entries whose display name contains <paramref name="applicationName"/>, ignoring case.
        /// Returns true at the first entry that <paramref name="appRegistryKeyAction"/> accepts, or at
        /// the first entry at all when no action is given.
        /// </summary>
        private static bool FindApplication(RegistryKey baseKey, string applicationName, Func<RegistryKey, bool> appRegistryKeyAction)
        {
            using (RegistryKey uninstallKey = baseKey.OpenSubKey(UninstallKey))
            {
                if (uninstallKey == null)
                {
                    return false;
                }

                foreach (string subKeyName in uninstallKey.GetSubKeyNames())
                {
                    using (RegistryKey appKey = uninstallKey.OpenSubKey(subKeyName))
                    {
                        string displayName = appKey?.GetValue("DisplayName") as string;
                        if (displayName == null || displayName.IndexOf(applicationName, StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            continue;
                        }

                        if (appRegistryKeyAction == null || appRegistryKeyAction(appKey))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region Display Language

        /// <summary>
        /// The culture of the display language stored in the registry (see
        /// <see cref="RawDisplayLanguageForSettings"/>); null when none is stored or the stored name is
        /// not a known culture, so that the culture of the system applies. Read once and kept.
        /// </summary>
        public static CultureInfo DisplayCulture
        {
            get
            {
                if (_DisplayCulture == null)
                {
                    string rawDisplayLanguage = ReadRawDisplayLanguage();
                    if (!string.IsNullOrWhiteSpace(rawDisplayLanguage))
                    {
                        try
                        {
                            _DisplayCulture = CultureInfo.GetCultureInfo(rawDisplayLanguage.Trim());
                        }
                        catch (CultureNotFoundException)
                        {
                            _DisplayCulture = null;
                        }
                    }
                }

                return _DisplayCulture;
            }
        }

        #endregion

        #region Windows version

        private const string WindowsCurrentVersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        /// <summary>
        /// The first build number of Windows 11.
        /// </summary>
        private const int FirstWindows11Build = 22000;

        /// <summary>
        /// True when the build number of the running Windows (CurrentBuildNumber in the registry) is
        /// that of Windows 11 or later; false when it is older or cannot be read.
        /// </summary>
        public static bool IsRunningOnWindows11()
        {
            using (RegistryKey currentVersion = OpenRegistryKey(WindowsCurrentVersionKey))
            {
                string buildNumber = currentVersion?.GetValue("CurrentBuildNumber") as string;
                return int.TryParse(buildNumber, NumberStyles.Integer, CultureInfo.InvariantCulture, out int build)
                       && build >= FirstWindows11Build;
            }
        }

        #endregion

        #region Controlled Folder Access

        private const string ControlledFolderAccessKey = @"SOFTWARE\Microsoft\Windows Defender\Windows Defender Exploit Guard\Controlled Folder Access";
        private const string ControlledFolderAccessPolicyKey = @"SOFTWARE\Policies\Microsoft\Windows Defender\Windows Defender Exploit Guard\Controlled Folder Access";
        private const string EnableControlledFolderAccessValueName = "EnableControlledFolderAccess";
        private const string ProtectedFoldersSubKey = "ProtectedFolders";
        private const string AllowedApplicationsSubKey = "AllowedApplications";

        /// <summary>
        /// True when the Windows Defender feature "Controlled Folder Access" (ransomware protection)
        /// blocks writes: EnableControlledFolderAccess is 1, set by policy or else by the user.
        /// </summary>
        public static bool IsRansomWareDetectionEnabled()
        {
            foreach (string key in new[] { ControlledFolderAccessPolicyKey, ControlledFolderAccessKey })
            {
                using (RegistryKey registryKey = OpenRegistryKey(key))
                {
                    object value = registryKey?.GetValue(EnableControlledFolderAccessValueName);
                    if (value is int mode)
                    {
                        return mode == 1;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True when the running program is in the list of applications that Controlled Folder Access
        /// allows to write to protected folders.
        /// </summary>
        public static bool IsElsaTiaEnabledApplication()
        {
            string executable = CurrentExecutablePath();
            return executable != null
                   && ControlledFolderAccessEntries(AllowedApplicationsSubKey)
                       .Any(allowed => string.Equals(NormalizePath(allowed), executable, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The same check as <see cref="IsElsaTiaEnabledApplication"/>, under the program's former name.
        /// </summary>
        public static bool IsATLAStiEnabledApplication() => IsElsaTiaEnabledApplication();

        /// <summary>
        /// The folders that the user (or a policy) added to the folders protected by Controlled Folder
        /// Access, in addition to the Windows default ones.
        /// </summary>
        public static IEnumerable<string> UserProtectedFolders()
        {
            return ControlledFolderAccessEntries(ProtectedFoldersSubKey)
                .Select(Environment.ExpandEnvironmentVariables)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// The value names (paths) below the given sub key of the Controlled Folder Access settings,
        /// of the policy and of the user settings.
        /// </summary>
        private static List<string> ControlledFolderAccessEntries(string subKey)
        {
            var result = new List<string>();
            foreach (string key in new[] { ControlledFolderAccessPolicyKey, ControlledFolderAccessKey })
            {
                using (RegistryKey registryKey = OpenRegistryKey(key + @"\" + subKey))
                {
                    if (registryKey != null)
                    {
                        result.AddRange(registryKey.GetValueNames().Where(name => !string.IsNullOrWhiteSpace(name)));
                    }
                }
            }

            return result;
        }

        private static string CurrentExecutablePath()
        {
            string path = Environment.ProcessPath;
            if (string.IsNullOrEmpty(path))
            {
                using (Process process = Process.GetCurrentProcess())
                {
                    path = process.MainModule?.FileName;
                }
            }

            return string.IsNullOrEmpty(path) ? null : NormalizePath(path);
        }

        private static string NormalizePath(string path)
        {
            try
            {
                return Path.GetFullPath(Environment.ExpandEnvironmentVariables(path.Trim()));
            }
            catch (Exception)
            {
                return path;
            }
        }

        #endregion
    }
}
