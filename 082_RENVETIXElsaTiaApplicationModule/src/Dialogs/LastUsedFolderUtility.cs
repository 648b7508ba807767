/*
 * Remembers, for each kind of file dialog, the folder the user last used, storing it as a string
 * application setting keyed by a fixed GUID. Callers pass one of the static domain settings to the
 * getters or the saver, and all of them work through the ApplicationSession. Reading returns a
 * stored folder only if it still exists, and otherwise returns an empty string. The ByDomain
 * getter then falls back to the session's current documents path and finally to the user's
 * documents folder. Errors while reading or writing settings are swallowed instead of thrown.
 */
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Common.FileSystem;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;
using RENVETIX.ElsaTia.UI;
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Utility that controls the storage and retrieval of the last used folder per settings domain.
    /// </summary>
    public class LastUsedFolderUtility
    {
        #region Setting Object Tag Domains

        /// <summary>
        /// Each domain's GUID is its storage key: changing one loses the folder saved under it, and
        /// two domains sharing a GUID would share one folder.
        /// </summary>
        public static readonly ApplicationSetting<string> DOMAIN_REPORTING =
            new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("80FD2000-7F09-4163-AD84-DC52E2F9BBD2".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_MODELIMPORTEXPORT =
            new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("6E129723-FE08-46B0-ADD8-64A164139AAB".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_ERRORREPORTS =
            new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("6672A305-9E67-4433-AF76-86CC268B2973".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_STRUCTUREDDOCUMENTIMPORT =
            new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("C07E24C0-CED6-445B-9489-9FA1030CCB55".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_LINKEDDOCUMENTS =
            new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("402E5D10-4E6C-4951-9D46-49F13CC5761E".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_PROJECTIMPORTEXPORT =
           new ApplicationSetting<string>(
               new StringSettingDefinition(new Guid("3D42F507-18A6-4280-8502-47593BB6D667".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_DOCUMENTIMPORT =
           new ApplicationSetting<string>(
               new StringSettingDefinition(new Guid("98B5F91A-74AE-46A7-9CC2-84166FB2B9C2".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_DOCUMENTEXPORT =
           new ApplicationSetting<string>(
               new StringSettingDefinition(new Guid("C1A38BAB-49A9-4FDA-A86E-2EB6064F1D94".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_STOPLISTIMPORT =
           new ApplicationSetting<string>(
               new StringSettingDefinition(new Guid("6018EAA5-5322-4EC3-826C-75023DCE27D7".NlsNeutral())));
        /// <summary>
        /// These GUID strings include braces, which the Guid string constructor accepts just as it
        /// accepts the bare form.
        /// </summary>
        public static readonly ApplicationSetting<string> DOMAIN_TRANSCRIPTIMPORT =
            new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("{18A84B06-E892-4A03-877E-F176F71B7193}".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_MEMOEXPORT =
            new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("{D5C0F85A-A4D1-4D1F-B964-913736022BA2}".NlsNeutral())));
        public static readonly ApplicationSetting<string> DOMAIN_MCPEXPORT =
                    new ApplicationSetting<string>(
                new StringSettingDefinition(new Guid("{C0F808D7-4555-437C-B4DF-1371B33ED515}".NlsNeutral())));

        #endregion Setting Object Tag Domains

        #region Static methods

        /// <summary>
        /// Get the last used folder for the given domain or if not found the current documents path 
        /// or as fall back the user document folder. If none of these are available the return value is string.Empty.
        /// </summary>
        public static string GetLastUsedFolderByDomain(ApplicationSession session, ApplicationSetting<string> domainSetting, bool normalizePath = false)
        {
            // The domain's own folder is tried first and has already been normalized and checked
            // for existence.
            var folder = GetLastUsedFolder(session, domainSetting, normalizePath);

            if (!string.IsNullOrEmpty(folder))
                return folder;

            try
            {
                // If the documents path setting is absent, folder keeps the empty string returned
                // above.
                if (session.HasSetting(ApplicationUiSession.CurrentDocumentsPathSetting))
                    folder = session.GetSetting(ApplicationUiSession.CurrentDocumentsPathSetting);

                // When requested, the documents path is normalized in the same way as the domain
                // folder.
                if (normalizePath)
                    folder = FilePathValidationResult.GetNormalizedPath(folder, false);

                // A documents path that no longer exists is skipped in favour of the special
                // folder.
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    return folder;

                // The user documents folder is returned without an existence check.
                return FolderManager.Current.SpecialFolderUserDocuments();
            }
            catch
            {
                // Not possible since current documents path should be initialized, but just checking..., 
                // if it fails we fallback to root.
                return string.Empty;
            }
        }

        /// <summary>
        /// Get the last used folder for the given domain. If not found string.Empty is returned.
        /// </summary>
        public static string GetLastUsedFolder(ApplicationSession session, ApplicationSetting<string> domainSetting, bool normalizePath = false)
        {
            // Starting from an empty string means a domain with no stored value yields an empty
            // result.
            string folder = string.Empty;

            try
            {
                if (session.HasSetting(domainSetting))
                    folder = session.GetSetting(domainSetting);

                // Normalization happens before the existence check, so with normalizePath set the
                // normalized form is both tested and returned.
                if (normalizePath)
                    folder = FilePathValidationResult.GetNormalizedPath(folder, false);
                    
                // For example, if the saved folder was deleted after it was stored,
                // Directory.Exists fails and the empty result lets callers fall back to another
                // folder.
                if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
                    return folder;
            }
            catch
            {
                // ignore corrupted settings
            }

            // This is reached for a missing setting, a folder that no longer exists, or an
            // exception while reading.
            return string.Empty;
        }

        /// <summary>   Saves the last user folder for the given domain. </summary>
        public static void SaveLastUsedFolderByDomain(ApplicationSession session, ApplicationSetting<string> domainSetting, string folder)
        {
            try
            {
                // The folder is stored as given, with no existence check or normalization; the
                // read methods validate it later.
                session.SetSetting(domainSetting, folder);
            }
            catch
            {
                // ignore write errors
            }
        }

        #endregion // Static methods
    }    
}
