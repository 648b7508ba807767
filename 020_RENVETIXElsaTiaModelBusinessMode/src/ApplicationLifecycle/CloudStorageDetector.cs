/*
 * Decides whether one file or directory lies under the sync folder of a desktop cloud storage
 * client, and records which client in CloudType. IsPathLocatedInCloud first requires that the path
 * and the local application data folder both exist. It then asks the client probes in a fixed
 * order, and the first probe that answers true wins. Each probe reads its client's own
 * configuration (a JSON file, registry values, a known folder lookup, INI files or a SQLite
 * database) to find a sync root. Every probe ends in IsLocatedInCloud, a prefix test of the stored
 * path against that root, and each instance is bound to one path by its constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Data.Sqlite;

namespace RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle
{
    public class CloudStorageDetector
    {
        /// <summary>
        /// Only IsPathLocatedInCloud changes this value, and only right before it returns true; a
        /// false result leaves the value as it was.
        /// </summary>
        public CloudType CloudType { get; private set; }

        /// <summary>
        /// The path under test, fixed at construction; IsLocatedInCloud compares it against each
        /// client's sync root.
        /// </summary>
        private string FileOrDirectotyPath;

        /// <summary>
        /// Shell call that resolves a known folder id to its current path. The callee allocates the
        /// returned string, and the caller must release it with CoTaskMemFree, as
        /// GetKnownFolderPath does.
        /// </summary>
        [DllImport("shell32.dll")]
        static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out IntPtr pszPath);

        public CloudStorageDetector(string path)
        {
            CloudType = CloudType.None;
            FileOrDirectotyPath = path; //string format is e.g.: @"c:\windows\foo.txt";
        }

        public bool IsPathLocatedInCloud()
        {

            // A path that does not exist is never reported as cloud located, so no client
            // configuration is read for it.
            if (!File.Exists(FileOrDirectotyPath) && !Directory.Exists(FileOrDirectotyPath))
            {
                return false;
            }

            string appDataLocal = FolderManager.Current.SpecialFolderLocalAppData();

            // Most probes look inside this folder. Without it the whole check gives false,
            // including the Amazon probe, which reads the roaming folder instead.
            if (!Directory.Exists(appDataLocal))
            {
                return false;
            }


            // The order of the probes below decides CloudType when the path sits under more than
            // one client's root. For example, a Dropbox root placed inside a OneDrive root reports
            // DropBox.
            if (IsPathLocatedInDropbox(appDataLocal))
            {
                CloudType = CloudType.DropBox;
                return true;
            }

            if (IsPathLocatedInGoogleDrive(appDataLocal))
            {
                CloudType = CloudType.GoogleDrive;
                return true;
            }
            if (IsPathLocatedInOneDrive(appDataLocal))
            {
                CloudType = CloudType.OneDrive;
                return true;
            }

            if (IsPathLocatedInBoxSync(appDataLocal))
            {
                CloudType = CloudType.BoxSync;
                return true;
            }
           
            if (IsPathLocatedInAmazonCloudDrive())
            {
                CloudType = CloudType.Amazon;
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Reads Dropbox\info.json under local app data and takes the string at personal.path as
        /// the sync root; a missing folder, file, key or non-string value gives false.
        /// </summary>
        private bool IsPathLocatedInDropbox(string appDataLocal)
        {
            string directory = Path.Combine(appDataLocal, StringExtensions.NlsNeutral("Dropbox"));
            if (!Directory.Exists(directory))
            {
                return false;
            
            }

            string filePath = Path.Combine(directory, StringExtensions.NlsNeutral("info.json"));
            if (!File.Exists(filePath))
            {
                return false;
            }

            // When the target is Dictionary<string, object>, Newtonsoft turns nested JSON objects
            // into JObject values, which is why the personal entry is tested with as JObject.
            Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(FileHelper.ReadAllText(filePath));
            if (result.ContainsKey(StringExtensions.NlsNeutral("personal")))
            {
                JObject parsedSubJson = result[StringExtensions.NlsNeutral("personal")] as JObject;
                if (parsedSubJson != null)
                {
                    // The nested object is written back to text and parsed again to get a plain
                    // dictionary for the path lookup.
                    var subopt = JsonConvert.DeserializeObject<Dictionary<string, object>>(parsedSubJson.ToString());
                    if (subopt != null && subopt.ContainsKey(StringExtensions.NlsNeutral("path")))
                    {
                        var path = subopt[StringExtensions.NlsNeutral("path")] as string;
                        if (path != null)
                        {
                            return IsLocatedInCloud(path);
                        }
                    }
                }
            }

            return false;
            
        }

        /// <summary>
        /// Tries the registry, the known folder lookup and the settings INI files, in that order,
        /// and stops at the first source whose folder contains the path.
        /// </summary>
        private bool IsPathLocatedInOneDrive(string appDataLocal)
        {
            

            if (IsPathLocatedInOneDriveInRegistry())
            {
                return true;
            }
            if (IsPathLocatedInOneDriveFromEnvironment())
            {
                return true;
            }

            if (IsPathLocatedInOneDriveFromIni(appDataLocal))
            {
                return true;
            }
        
            return false;

        }
        private bool IsPathLocatedInOneDriveInRegistry()
        {

            // Registry.GetValue returns the empty default when the value name is missing and null
            // when the key is missing. IsNullOrEmpty sends both cases on to the second key.
            string oneDriveFolder = (string)Microsoft.Win32.Registry.GetValue(StringExtensions.NlsNeutral("HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\SkyDrive"), StringExtensions.NlsNeutral("UserFolder"), string.Empty);
            if (string.IsNullOrEmpty(oneDriveFolder))
            {
              
                oneDriveFolder = (string)Microsoft.Win32.Registry.GetValue(StringExtensions.NlsNeutral("HKEY_CURRENT_USER\\Software\\Microsoft\\OneDrive"),StringExtensions.NlsNeutral("UserFolder"), string.Empty);

               
            }

            if (string.IsNullOrEmpty(oneDriveFolder))
            {
                return false;
            }
           
            return IsLocatedInCloud(oneDriveFolder);
        }

        /// <summary>
        /// Walks Microsoft\OneDrive, or Microsoft\SkyDrive when that is absent, under local app
        /// data to settings\global.ini, falling back to settings\Personal\global.ini. The cid value
        /// there names a second INI file in the same folder, whose library line holds the quoted
        /// sync root.
        /// </summary>
        private bool IsPathLocatedInOneDriveFromIni(string appDataLocal)
        {

            string directory = Path.Combine(appDataLocal, StringExtensions.NlsNeutral("Microsoft"));

            if (!Directory.Exists(directory))
            {
                return false;

            }

            string oneDriveDirectory = Path.Combine(directory, StringExtensions.NlsNeutral("OneDrive"));

            if (!Directory.Exists(oneDriveDirectory))
            {
                oneDriveDirectory = Path.Combine(directory, StringExtensions.NlsNeutral("SkyDrive"));
            }


            if (!Directory.Exists(oneDriveDirectory))
            {
                return false;
            }

            var settingsDirectory = Path.Combine(oneDriveDirectory, StringExtensions.NlsNeutral("settings"));

            if (!Directory.Exists(settingsDirectory))
            {
                return false;
            }

            var settingsFile = Path.Combine(settingsDirectory, StringExtensions.NlsNeutral("global.ini"));
            if (!File.Exists(settingsFile))
            {
                // settingsDirectory is replaced here so that the cid file below is looked up next
                // to whichever global.ini was found.
                settingsDirectory = Path.Combine(settingsDirectory, StringExtensions.NlsNeutral("Personal"));
                if (!Directory.Exists(settingsDirectory))
                {
                    return false;
                }
                
                settingsFile = Path.Combine(settingsDirectory, StringExtensions.NlsNeutral("global.ini"));
                if (!File.Exists(settingsFile))
                {
                    return false;
                }
            }

            string cidkey = INIValue(settingsFile, StringExtensions.NlsNeutral("cid"));
            if (String.IsNullOrEmpty(cidkey))
            {
                return false;
            }

            // For example, a cid value of abc selects abc.ini in the folder that held global.ini.
            cidkey = cidkey + StringExtensions.NlsNeutral(".ini");

            settingsFile = Path.Combine(settingsDirectory, cidkey);
            if (!File.Exists(settingsFile))
            {
                return false;
            }

            // The path is cut from the library value between two double quotes that follow the
            // SkyDrive marker.
            var libraryValue = INIValue(settingsFile, StringExtensions.NlsNeutral("library"));

            var start = libraryValue.IndexOf(StringExtensions.NlsNeutral("SkyDrive"));
            if (start < 0)
            {
                return false;
            }

            // Worked example: if SkyDrive is found at index 4, start becomes 14 and the opening
            // quote is searched from there; pathStart is the index just after that quote.
            start = start + 10;

            
            var pathStart = libraryValue.IndexOf(StringExtensions.NlsNeutral("\""), start) + 1;


            // start only sets where the closing quote search begins; the path itself is cut from
            // pathStart.
            start = pathStart + 2;

            var end = libraryValue.IndexOf(StringExtensions.NlsNeutral("\""), start) ;


            // A missing closing quote makes end -1, which is caught here.
            if (end <= pathStart)
            {
                return false;
            }

            // Continuing the example, an opening quote at 20 gives pathStart 21, and a closing
            // quote at 30 yields the 9 characters at 21 through 29.
            string cloudLocation= libraryValue.Substring(pathStart, end - pathStart);

            return IsLocatedInCloud(cloudLocation);
        }

        /// <summary>
        /// Resolves the path registered for the fixed known folder id through the shell call; an
        /// empty result means the lookup failed or gave nothing.
        /// </summary>
        private bool IsPathLocatedInOneDriveFromEnvironment()
        {
            Guid folderId = new Guid(StringExtensions.NlsNeutral("{A52BBA46-E9E1-435f-B3D9-28DAA648C0F6}"));
            string oneDrivePath = GetKnownFolderPath(folderId);
            if (string.IsNullOrEmpty(oneDrivePath))
            {
                return false;
            }

            return IsLocatedInCloud(oneDrivePath);
        }


        /// <summary>
        /// Returns the trimmed text after the last '=' of the first line that begins with key, or
        /// an empty string when no line does. The file is read as UTF-16 (Encoding.Unicode).
        /// Example: the line "cid = abc" with key cid gives abc.
        /// </summary>
        private string INIValue(string filename, string key)
        {
            var lines = FileHelper.ReadAllLines(filename, System.Text.Encoding.Unicode);
            foreach (var line in lines)
            {
                if (line.StartsWith(key))
                {
                    return line.Split('=').Last().Trim();
                }
            }
            return string.Empty;
        }

        private string GetKnownFolderPath(Guid knownFolderId)
        {
            IntPtr pszPath = IntPtr.Zero;
            try
            {
                int hr = SHGetKnownFolderPath(knownFolderId, 0, IntPtr.Zero, out pszPath);
                // The call reports success with a non-negative HRESULT. On failure the empty
                // string makes the caller return false.
                if (hr >= 0)
                {
                    return Marshal.PtrToStringAuto(pszPath);
                }
                return string.Empty;
            }
            finally
            {
                // The finally block frees the shell-allocated buffer whether the call succeeded,
                // failed or the conversion threw.
                if (pszPath != IntPtr.Zero)
                {
                    Marshal.FreeCoTaskMem(pszPath);
                }
            }
        }

        /// <summary>
        /// Looks for sync_config.db in Google\Drive under local app data, or in its user_default
        /// subfolder, and reads data_value of the local_sync_root_path entry as the sync root.
        /// </summary>
        private bool IsPathLocatedInGoogleDrive(string appDataLocal)
        {

            string directory = Path.Combine(appDataLocal, StringExtensions.NlsNeutral("Google"));

            if (!Directory.Exists(directory))
            {
                return false;

            }
            directory = Path.Combine(directory, StringExtensions.NlsNeutral("Drive"));

            if (!Directory.Exists(directory))
            {
                return false;

            }

            string databaseFile =Path.Combine( directory, StringExtensions.NlsNeutral("sync_config.db"));

            if (!File.Exists(databaseFile))
            {
                directory = Path.Combine(directory, StringExtensions.NlsNeutral("user_default"));

                if (!Directory.Exists(directory))
                {
                    return false;

                }
                databaseFile = Path.Combine(directory, StringExtensions.NlsNeutral("sync_config.db"));

                if (!File.Exists(databaseFile))
                {
                    return false;

                }
            }
            


            bool result = false;

            string database = StringExtensions.NlsNeutral("Data Source=") + databaseFile + StringExtensions.NlsNeutral(";Version=3;New=False;Compress=True;");
           NameValueCollection databaseResult =  SimpleSQLiteQueryReader.ExecuteQuery(StringExtensions.NlsNeutral("select * from data where entry_key='local_sync_root_path'"), database);

           // No matching row leaves the collection empty. GetValues below returns null when the
           // data_value column is absent.
           if (databaseResult.Count == 0)
           {
               return false;
           }

           string[] databaseDataValues = databaseResult.GetValues(StringExtensions.NlsNeutral("data_value"));

           if (databaseDataValues == null || databaseDataValues.Length == 0)
           {
               return false; ;
           }

           string dbPath = databaseDataValues[0];
           if (!string.IsNullOrWhiteSpace(dbPath))
           {
               // The extended-length prefix is stripped so the root compares against a path
               // written without it; for example, \\?\C:\Drive becomes C:\Drive.
               if (dbPath.StartsWith(StringExtensions.NlsNeutral(@"\\?\")))
               {
                   dbPath = dbPath.Substring(StringExtensions.NlsNeutral(@"\\?\").Length);

               }

               if (IsLocatedInCloud(dbPath))
               {
                   result = true;
               }
        
           }
           return result;
        }


        /// <summary>
        /// Reads the sync_root_sys_path row of item_status_configuration from Box
        /// Sync\item_status.db under local app data; its value column is the sync root.
        /// </summary>
        private bool IsPathLocatedInBoxSync(string appDataLocal)
        {

            string directory = Path.Combine(appDataLocal, StringExtensions.NlsNeutral("Box Sync"));

            if (!Directory.Exists(directory))
            {
                return false;

            }

            // From here on, directory holds the database file path, not a folder.
            directory = Path.Combine(directory, StringExtensions.NlsNeutral("item_status.db"));


            if (!File.Exists(directory))
            {
                return false;

            }

            string database = StringExtensions.NlsNeutral("Data Source=") + directory + StringExtensions.NlsNeutral(";Version=3;New=False;Compress=True;");
            NameValueCollection databaseResult = SimpleSQLiteQueryReader.ExecuteQuery(StringExtensions.NlsNeutral("select * from item_status_configuration where name='sync_root_sys_path'"), database);

            if (databaseResult.Count == 0)
            {
                return false;
            }

            string[] databaseDataValues = databaseResult.GetValues(StringExtensions.NlsNeutral("value"));

            if (databaseDataValues == null || databaseDataValues.Length == 0)
            {
                return false;
            }

            string dbPath = databaseDataValues[0];
            if (string.IsNullOrWhiteSpace(dbPath))
            {
                return false;
            }

            return IsLocatedInCloud(dbPath);
       
        }
  
        /// <summary>
        /// Scans the *.json files in Amazon Cloud Drive under roaming app data. The first file with
        /// a top-level SyncPath key decides the answer, and later files are not read.
        /// </summary>
        private bool IsPathLocatedInAmazonCloudDrive()
        {

            string directory = Path.Combine(FolderManager.Current.SpecialFolderRoamingAppData(), StringExtensions.NlsNeutral("Amazon Cloud Drive"));

            if (!Directory.Exists(directory))
            {
                return false;

            }

            foreach (var fileName in Directory.EnumerateFiles (directory, StringExtensions.NlsNeutral("*.json")))
            {
                Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(FileHelper.ReadAllText(Path.Combine(directory, fileName)));

                if (result.ContainsKey(StringExtensions.NlsNeutral("SyncPath")))
                {
                    JObject parsedSubJson = result[StringExtensions.NlsNeutral("SyncPath")] as JObject;
                    if (parsedSubJson != null)
                    {
                        var subopt = JsonConvert.DeserializeObject<Dictionary<string, object>>(parsedSubJson.ToString());
                        if (subopt != null && subopt.ContainsKey(StringExtensions.NlsNeutral("SyncPath")))
                        {
                            var path = subopt[StringExtensions.NlsNeutral("SyncPath")] as string;

                            if (path != null)
                            {
                                return IsLocatedInCloud(path);
                            }
                        }
                    }
                    // Reached when SyncPath is not an object carrying a nested string SyncPath;
                    // the top-level value itself is then used as the root.
                    string cloudPath = (string)result[StringExtensions.NlsNeutral("SyncPath")];
                    return IsLocatedInCloud(cloudPath);
                }
            }
            return false;
        }

        /// <summary>
        /// True when the tested path begins with the root text, using String.StartsWith's default
        /// case-sensitive, culture-sensitive comparison; for example, C:\Sync\a.txt lies inside
        /// root C:\Sync.
        /// </summary>
        private bool IsLocatedInCloud(string cloudLocation)
        {
            return FileOrDirectotyPath.StartsWith(cloudLocation);
        }

    }
}
