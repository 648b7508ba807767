/*
 * Locates the legacy atlas.ini and user.ini files and reads values from them through IniFile. Each
 * file is looked up once per instance, and the result, found or not, is cached in a FileInfo plus
 * a validated flag that nothing here resets. The user.ini lookup depends on atlas.ini, whose [lan]
 * userSystemPath value names the preferred folder, with the default legacy app-data folder as
 * fallback. The Get…Value methods turn a missing file, key or empty value into null, and the Path
 * variants then expand special path names.
 */
using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.DomainModels.CoDocumentsModel;
using RENVETIX.ElsaTia.Model.DomainModels.DocumentsModel;
using RENVETIX.ElsaTia.Model.DomainModels.HermeneuticUnitsModel;
using RENVETIX.ElsaTia.Model.DomainModels.LicenseModel;
using RENVETIX.ElsaTia.Model.DomainModels.MediaModel.PdfModel;
using RENVETIX.ElsaTia.Model.DomainModels.MultimediaExplorerModel;
using System.IO;
using RENVETIX.ElsaTia.Model.DomainModels.ProjectsModel;
using RENVETIX.ElsaTia.Model.DomainModels.CodesURsModel;
using RENVETIX.ElsaTia.Model.DomainModels.CodesURsModel.FilteringModel;

namespace RENVETIX.ElsaTia.Legacy
{
    public class LegacySettings
    {
        /// <summary>
        /// This is the shared instance. Because lookups are cached per instance, callers using
        /// Current see the files as they were at the first lookup.
        /// </summary>
        public static readonly LegacySettings Current = new LegacySettings();

        FileInfo AtlasIniFile;
        /// <summary>
        /// The flag is set before the lookup starts, so a missing folder or file is remembered as a
        /// null AtlasIniFile and not retried.
        /// </summary>
        bool AtlasIniValidated;

        FileInfo UserIniFile;
        bool UserIniValidated;

        private static string DefaultUserSystemPathName()
        {
            return FolderManager.Current.SpecialFolderATLASLegacyAppData ();
        }

        public static string DefaultUserIniFilePathName()
        {
            return DefaultUserIniFilePathName(DefaultUserSystemPathName());
        }

        private static string DefaultUserIniFilePathName(string directoryPathName)
        {
            // A null folder gives a null path rather than an exception from Path.Combine.
            if (directoryPathName == null)
                return null;
            return Path.Combine(directoryPathName, "user.ini".NlsNeutral());
        }

        private FileInfo ValidatedAtlasIniFile()
        {
            if(!AtlasIniValidated)
            {
                AtlasIniValidated = true;
                AtlasIniFile = null;

                var atlasAppData = FolderManager.Current.SpecialFolderATLASLegacyCommonAppData ();
                // Returning here leaves the flag set and AtlasIniFile null, so later calls also
                // return null.
                if (!Directory.Exists(atlasAppData))
                    return null;
                var fi = new FileInfo(Path.Combine(atlasAppData, "atlas.ini".NlsNeutral()));
                if (fi.Exists)
                    AtlasIniFile = fi;
            }
            return AtlasIniFile;
        }

        public void WithAtlasIniFileDo(Action<FileInfo> action)
        {
            var fi = ValidatedAtlasIniFile();
            // The action runs only when atlas.ini was found; otherwise the call does nothing.
            if (fi != null)
                action(fi);
        }

        public void WithAtlasIniDo(Action<IniFile> action)
        {
            WithAtlasIniFileDo(atlasIniFile => {
                action(new IniFile(atlasIniFile.FullName));
            });
        }

        public string GetAtlasIniValue(string section, string key)
        {
            string answer = null;
            WithAtlasIniDo(ini => {
                answer = ini.ReadINIValue(section, key);
            });
            // An empty string from ReadINIValue means the key is absent or empty, and both become
            // null, as does a missing atlas.ini.
            if (string.IsNullOrEmpty(answer))
                return null;
            return answer;
        }

        public string GetAtlasIniPathValue(string section, string key)
        {
            string answer = GetAtlasIniValue(section, key);
            if (answer != null)
                answer = FolderManager.Legacy.ExpandSpecialPathName(answer);
            return answer;
        }

        private void ValidateUserIniFileIn(string directoryPath)
        {
            // UserIniFile is cleared first so that a failed check leaves null, which
            // ValidatedUserIniFile uses to decide on the fallback.
            UserIniFile = null;
            if (directoryPath == null)
                return;

            var fi = new FileInfo(DefaultUserIniFilePathName(directoryPath));
            if (fi.Exists)
                UserIniFile = fi;
        }

        private FileInfo ValidatedUserIniFile()
        {
            if (!UserIniValidated)
            {
                UserIniValidated = true;
                UserIniFile = null;

                // The custom folder comes from atlas.ini, so this triggers the atlas.ini lookup
                // first. Example: if userSystemPath names a folder without user.ini, UserIniFile
                // stays null and the default app-data folder is tried next.
                var customUserSystemPathName = UserSystemPathName();
                if (customUserSystemPathName != null)
                    customUserSystemPathName = FolderManager.Legacy.ExpandSpecialPathName(customUserSystemPathName);
                ValidateUserIniFileIn (customUserSystemPathName);
                if (UserIniFile == null)
                {
                    ValidateUserIniFileIn(DefaultUserSystemPathName());
                }
            }
            return UserIniFile;
        }

        public void WithUserIniFileDo(Action<FileInfo> action)
        {
            var fi = ValidatedUserIniFile();
            if (fi != null)
                action(fi);
        }

        public void WithUserIniDo(Action<IniFile> action)
        {
            WithUserIniFileDo(iniFile => {
                action(new IniFile(iniFile.FullName));
            });
        }

        public string GetUserIniValue(string section, string key)
        {
            string answer = null;
            WithUserIniDo(ini => {
                answer = ini.ReadINIValue(section, key);
            });
            if (string.IsNullOrEmpty(answer))
                return null;
            return answer;
        }

        public string GetUserIniPathValue(string section, string key)
        {
            string answer = GetUserIniValue(section, key);
            if (answer != null)
                answer = FolderManager.Legacy.ExpandSpecialPathName(answer);
            return answer;
        }

        public string UserSystemPathName()
        {
            // This is read from atlas.ini, not user.ini, because it decides where user.ini is
            // looked for.
            string answer = GetAtlasIniPathValue("lan".NlsNeutral(), "userSystemPath".NlsNeutral());
            return answer;
        }

        public string TextbankPathName()
        {
            // This is read from the [generalSettings] section of user.ini, key userTB, with
            // special path names expanded. It is null when unset or when no user.ini was found.
            string answer = GetUserIniPathValue("generalSettings".NlsNeutral(), "userTB".NlsNeutral());
            return answer;
        }

    }
}
