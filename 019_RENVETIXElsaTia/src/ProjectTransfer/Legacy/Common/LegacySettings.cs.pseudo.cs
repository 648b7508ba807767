/*
 * Finds and reads the legacy program's ini files: a shared atlas.ini in the common
 * application-data folder and a per-user user.ini. The folder holding user.ini is read from
 * atlas.ini (section lan, key userSystemPath), and the default user application-data folder is
 * used when no user.ini exists there. Each file lookup runs once and its result, found or not, is
 * cached on the instance. Read helpers turn an empty value into null, and the path variants expand
 * special folder names in the value.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
    public class LegacySettings
    {
        /// <summary>
        /// Static shared instance, so its cached file lookups last as long as the type is loaded.
        /// </summary>
        public static readonly LegacySettings Current = new LegacySettings();


        private static string DefaultUserSystemPathName()
        {
            return FolderManager.Current.SpecialFolderATLASLegacyAppData();
        }

        public static string DefaultUserIniFilePathName()
        {
            return DefaultUserIniFilePathName(DefaultUserSystemPathName());
        }

        private static string DefaultUserIniFilePathName(string directoryPathName)
        {
            // A null directory yields null, so callers can pass an unresolved path straight
            // through.
            if (directoryPathName == null)
            { return null; }

            return Path.Combine(directoryPathName, "user.ini".NlsNeutral());
        }

        private FileInfo AtlasIniFile;
        private bool AtlasIniValidated;
        private FileInfo ValidatedAtlasIniFile()
        {
            if (!AtlasIniValidated)
            {
                // The flag is set before any check, so a missing directory or file caches null and
                // is never retried by this instance.
                AtlasIniValidated = true;
                AtlasIniFile = null;

                var directory = FolderManager.Current.SpecialFolderATLASLegacyCommonAppData();

                if (!Directory.Exists(directory))
                { return null; }

                var file = new FileInfo(Path.Combine(directory, "atlas.ini".NlsNeutral()));

                if (file.Exists)
                {
                    AtlasIniFile = file;
                }
            }
            return AtlasIniFile;
        }

        public void WithAtlasIniFileDo(Action<FileInfo> action)
        {
            var file = this.ValidatedAtlasIniFile();
            if (file != null)
            { action(file); }
        }

        public void WithAtlasIniDo(Action<IniFile> action)
        {
            // A new IniFile is built on each call, and the action is skipped entirely when
            // atlas.ini was not found.
            WithAtlasIniFileDo((atlasIniFile) => action(new IniFile(atlasIniFile.FullName)));
        }

        public string GetAtlasIniValue(string section, string key)
        {
            string answer = null;
            WithAtlasIniDo(ini => answer = ini.ReadINIValue(section, key));
            // answer stays null when there is no file; an empty string is also mapped to null, so
            // callers handle a single no-value case.
            if (String.IsNullOrEmpty(answer)) return null;
            return answer;
        }

        public string GetAtlasIniPathValue(string section, string key)
        {
            var value = this.GetAtlasIniValue(section, key);
            if (value != null)
            { value = FolderManager.Legacy.ExpandSpecialPathName(value); }
            return value;
        }

        // SearchPath: userSystemPath


        private FileInfo UserIniFile;
        private bool UserIniValidated;

        // There is an implicit default, always resulting to a user.ini that Modell only will accept is "ending on",
        // regardless if wanted or not (write operatiions)
        // so the UserSystemPathName from AtlasIni has a default setting, this function will return
        // null if there isnt a valid User Ini

        private void ValidateUserIniFileIn(string directoryPath)
        {
            // Cleared first, so a failed attempt leaves null instead of a result from an earlier
            // attempt.
            UserIniFile = null;
            if (directoryPath == null)
            { return; }

            var file = new FileInfo(DefaultUserIniFilePathName(directoryPath));
            if (file.Exists)
            {
                UserIniFile = file;
            }
        }

        private FileInfo ValidatedUserIniFile()
        {
            if (!UserIniValidated)
            {
                UserIniValidated = true;
                UserIniFile = null;

                // The atlas.ini path is tried first after expansion; only if it yields no existing
                // user.ini is the default folder checked.
                var directory = UserSystemPathName();
                if (directory != null)
                { directory = FolderManager.Legacy.ExpandSpecialPathName(directory); }
                ValidateUserIniFileIn(directory);
                if (UserIniFile == null)
                {
                    ValidateUserIniFileIn(DefaultUserSystemPathName());
                }
            }
            return UserIniFile;
        }

        public void WithUserIniFileDo(Action<FileInfo> action)
        {
            var file = ValidatedUserIniFile();
            if (file != null)
            { action(file); }
        }

        public void WithUserIniDo(Action<IniFile> action)
        {
            WithUserIniFileDo((iniFile) => action(new IniFile(iniFile.FullName)));
        }

        public string GetUserIniValue(string section, string key)
        {
            string answer = null;
            WithUserIniDo(ini => answer = ini.ReadINIValue(section, key));
            if (String.IsNullOrEmpty(answer)) return null;
            return answer;
        }

        public string GetUserIniPathValue(string section, string key)
        {
            var value = this.GetUserIniValue(section, key);
            if (value != null)
            { value = FolderManager.Legacy.ExpandSpecialPathName(value); }
            return value;
        }

        // public interface

        public string UserSystemPathName()
        {
            // Resolving this reads atlas.ini, so user.ini lookup depends on the atlas.ini cache
            // being filled first.
            return GetAtlasIniPathValue("lan".NlsNeutral(), "userSystemPath".NlsNeutral());
        }

        public string TextbankPathName()
        {
            // Null when no user.ini is found in either folder or the key is missing or empty.
            return GetUserIniPathValue("generalSettings".NlsNeutral(), "userTB".NlsNeutral());
        }
    }
}
