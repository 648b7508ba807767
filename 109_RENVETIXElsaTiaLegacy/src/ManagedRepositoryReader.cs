using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using Debug = System.Diagnostics.Debug;  


namespace RENVETIX.ElsaTia.Legacy
{
    public class ManagedRepositoryReader
    {

        public Encoding CurrentEncoding {get; set;}
        private IniFile DataSourceIniFile;
        private IniFile RevisionIniFile;

        private string LibraryLocation;

        /// <summary>
        /// This constructor leaves CurrentEncoding null, which is then passed to ReadINIFile by the
        /// ReadAll methods.
        /// </summary>
        public ManagedRepositoryReader(IniFile dataSourceINI, IniFile revisionINI)
        {
            LibraryLocation = dataSourceINI.IniFileLocation;
            DataSourceIniFile = dataSourceINI;
            RevisionIniFile = revisionINI;
        }


        /// <summary>
        /// A null encoding falls back to Encoding.Default; the index file names are fixed inside
        /// the given folder.
        /// </summary>
        public ManagedRepositoryReader(string location, Encoding encoding =null )
        {
            LibraryLocation = location;
            DataSourceIniFile = new IniFile(Path.Combine(LibraryLocation, "DataSources.atlinfo".NlsNeutral()));
            RevisionIniFile = new IniFile(Path.Combine(LibraryLocation, "DataSourceRevisions.atlinfo".NlsNeutral()));
            CurrentEncoding = encoding ?? Encoding.Default;
        }

        public static ManagedRepositoryHeader ReadHeader(IniFile managedIniFile)
        {
            string[] wantedKeys = { "SpecialPath".NlsNeutral(), "Version".NlsNeutral(), "LibraryName".NlsNeutral(), "Path".NlsNeutral(), "CreationTime".NlsNeutral() };

            Dictionary<string, string> sectionData = managedIniFile.ReadINISection("RENVETIX-Repository-Settings".NlsNeutral(), wantedKeys);

            ManagedRepositoryHeader returnValue = new ManagedRepositoryHeader(sectionData);

            return returnValue;
        }

        /// <summary>
        /// the idea behind this function is to check that the libraryLocation passed points really to a managed library, so that in the reader later clicking on locators to open managed docs will work
        /// we first check the dataSource .atlinfo and .atlInfoRevision files in the root- IF they are not there, we need to go one level down as the origial connector code on windows may take care of the 
        /// ones one level down ---- maybe other code wrote them one level down as well.
        /// For the project libraries these are possible:
        /// 1) the project id on disk is different to the one the locator was made with --> we cannot have two project id's mapped to the same complete folder. The way we support different project assigned to the same managed folder is using the .atlinfo and .atlinfoRevision on disk
        /// </summary>
        /// <param name="libraryLocation"></param>
        /// <returns></returns>
        public static bool LocationContainsManagedLibrary(ref string libraryLocation, Guid? projectLibraryId = null, string projectLibraryName = null)
        {
            var managedRepositoryReaderToCheck = new ManagedRepositoryReader(libraryLocation);
            if(!managedRepositoryReaderToCheck.DataSourceIniFile.Exists()||
                !managedRepositoryReaderToCheck.RevisionIniFile.Exists())
            {
              //we need to check if the files are in one level lower
                string defaultManagedFolder = "Managed Files".NlsNeutral();
                // The fallback descends only one level, and never again when the folder is already
                // called "Managed Files".
                if (!new DirectoryInfo(libraryLocation).Name.Equals( defaultManagedFolder,StringComparison.InvariantCultureIgnoreCase))
                {
                    string subFolderLibraryPath = Path.Combine(libraryLocation, defaultManagedFolder);

                    managedRepositoryReaderToCheck = new ManagedRepositoryReader(subFolderLibraryPath);
                    if(!managedRepositoryReaderToCheck.DataSourceIniFile.Exists() ||
                       !managedRepositoryReaderToCheck.RevisionIniFile.Exists())
                        return false;

                    // The caller's path is rewritten to the subfolder so later lookups use the
                    // folder where the index files were found.
                    libraryLocation = subFolderLibraryPath;
                }
                else
                    return false;
            }

            // Without a project id, finding the two index files is enough.
            if (projectLibraryId == null)return true;

            var newManagedHeader = ReadHeader(managedRepositoryReaderToCheck.DataSourceIniFile);
            var newProjectID = newManagedHeader.ManagedType;
            var newProjectIDGuid = Guid.Empty;
            // The project id is stored under SpecialPath; a missing or non-GUID value never
            // matches.
            if (string.IsNullOrEmpty(newProjectID) || !Guid.TryParse(newProjectID, out newProjectIDGuid))
                return false;
            return newProjectIDGuid.Equals(projectLibraryId.Value);
        }

        /// <summary>
        /// method to read a wanted data source item based on its name
        /// </summary>
        /// <param name="dataSourceName">name of the data source</param>
        /// <returns>A data source item</returns>
        public DataSourceItem ReadDataSourceItem(string dataSourceName)
        {
            string[] wantedKeysDataSource = {"Creator".NlsNeutral(), 
                                              "CreationTime".NlsNeutral(),
                                              "LastModificationTime".NlsNeutral(),
                                              "OriginalPath".NlsNeutral(), 
                                              "OriginalSize".NlsNeutral(),
                                              "Extension".NlsNeutral(), 
                                              "MediaType".NlsNeutral(), 
                                              "Comment".NlsNeutral(),
                                              "InitialRevision".NlsNeutral(),
                                              "DataSourceFolder".NlsNeutral()};
            Dictionary<string, string> sectionData = DataSourceIniFile.ReadINISection(dataSourceName, "Type".NlsNeutral(), wantedKeysDataSource);
            if (sectionData == null)
            {
                return null;
            }

            return new DataSourceItem(dataSourceName, sectionData, this.LibraryLocation);
        }

        /// <summary>
        /// method to read a wanted data source revision item based on its key
        /// </summary>
        /// <param name="revisionKey">key of the revision</param>
        /// <returns>A data source revision item</returns>
        public DataSourceRevisionItem ReadDataRevisonSourceItem(string revisionKey)
        {
            string[] wantedKeysDataSource = {"Creator".NlsNeutral(),
                                              "CreationTime".NlsNeutral(),
                                              "LastModificationTime".NlsNeutral(),
                                              "Revision".NlsNeutral(),
                                              "File".NlsNeutral(),
                                              "MD5".NlsNeutral(),
                                              "Predecessor".NlsNeutral(),
                                              "DataSize".NlsNeutral(),
                                              "Status".NlsNeutral()};
            Dictionary<string, string> sectionData = RevisionIniFile.ReadINISection(revisionKey, "DataSource".NlsNeutral(), wantedKeysDataSource);
            if (sectionData == null)
            {
                return null;
            }

            return new DataSourceRevisionItem(revisionKey, sectionData, this.LibraryLocation);
        }




        /// <summary>
        /// Reads all data sources from the current files loaded by this class
        /// these need to be revised with the revisions accoring to the mappings
        /// </summary>
        /// <returns></returns>
        public List<DataSourceItem> ReadAllDataSourceItems ()
        {

            List<DataSourceItem> result = new List<DataSourceItem>();

            var sectionTable = DataSourceIniFile.ReadINIFile(CurrentEncoding);
            foreach (var section in sectionTable)
            {
                // The settings section holds the repository header, not a data source, so it is
                // skipped.
                if(section.Key == "RENVETIX-Repository-Settings".NlsNeutral())
                    continue;
                
                DataSourceItem resultItem = new DataSourceItem(section.Key, section.Value, LibraryLocation);
                if (resultItem.IsValid())
                {
                    result.Add(resultItem);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads all datasource revisionconfigs from the current files loaded by this class
        /// </summary>
        /// <returns></returns>
        public List<DataSourceRevisionItem> ReadAllDataSourceRevisionItems()
        {

            List<DataSourceRevisionItem> result = new List<DataSourceRevisionItem>();

            var sectionTable = RevisionIniFile.ReadINIFile(CurrentEncoding);
            foreach (var section in sectionTable)
            {
                // The mapping and settings sections are not revision entries and would otherwise
                // be read as revisions.
                if (section.Key == "DataSourceRevision-FileName-Revision-Mapping".NlsNeutral() || 
                    section.Key == "RENVETIX-Repository-Settings".NlsNeutral())
                    continue;

                DataSourceRevisionItem resultItem = new DataSourceRevisionItem(section.Key, section.Value, LibraryLocation);
                if (resultItem.IsValid())
                {
                    result.Add(resultItem);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads all data sources from the current files loaded by this class
        /// these need to be revised with the revisions according to the mappings
        /// </summary>
        /// <returns></returns>
        public List<DataSourceItem> ReadContents()
        {
            //trying to read the DataSourceRevisions as well and their datasource mapping
            List<DataSourceItem> returnItems = ReadAllDataSourceItems();
            List <DataSourceRevisionItem> revisionItems = ReadAllDataSourceRevisionItems();

            var mappingDictionary = new Dictionary<string, DataSourceItem>();
            foreach (DataSourceItem dsItem in returnItems)
            {
                // When names repeat, revisions attach only to the first item; the duplicate still
                // stays in the returned list.
                if(!mappingDictionary.ContainsKey(dsItem.DataSourceName))
                {
                    mappingDictionary.Add(dsItem.DataSourceName, dsItem);
                }
            }

           
            foreach (DataSourceRevisionItem revItem in revisionItems)
            {
                DataSourceItem dsItem;
                // Revisions whose data source is missing or invalid are dropped from the returned
                // structure.
                if(mappingDictionary.TryGetValue(revItem.DataSourceName, out dsItem))
                {
                    dsItem.AddRevision(revItem);
                    revItem.DataSource = dsItem;
                }
            }
   
            return returnItems;
        }

        /// <summary>
        /// Modifies an existing revision to contain the current status value from the INI file
        /// </summary>
        /// <param name="revision"></param>
        /// <returns></returns>
        public bool ReadStatus(DataSourceRevisionItem revision)
        {
            string statusValue = this.RevisionIniFile.ReadINIValue(revision.RevisionKey, "Status".NlsNeutral());
            if (statusValue != null && statusValue.Length > 0)
            {
                revision.Status = statusValue;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads all revisions related to the given data source
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        public List<DataSourceRevisionItem> AllRevisionsForDataSource(DataSourceItem dataSource)
        {
            List<DataSourceRevisionItem> returnValue = new List<DataSourceRevisionItem>();
            List<string> revisionKeys = DetermineManagedDocumentRevisionKeys(dataSource);

            foreach (string   revisionKey in revisionKeys)
            {
                DataSourceRevisionItem revisionItem = ReadDataRevisonSourceItem(revisionKey);
                if (revisionItem != null)
                {
                    revisionItem.DataSource = dataSource;
                    returnValue.Add(revisionItem);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// determines the correct modification time from the repository ini files in case an existing library is deleted/renewed/save as other paths manually since the old implementation only checked the creation time
        /// </summary>
        /// <param name="initializationFile"></param>
        /// <returns></returns>
        public DateTime ReadModificationTime(IniFile initializationFile)
        {
            string lastModificationTimeString = initializationFile.ReadINIValue("RENVETIX-Repository-Settings".NlsNeutral(), "LastModificationTime".NlsNeutral());
            if (lastModificationTimeString == null)
            {
                lastModificationTimeString = initializationFile.ReadINIValue("RENVETIX-Repository-Settings".NlsNeutral(), "CreationTime".NlsNeutral());
            }

            if (lastModificationTimeString == null)
            {   // We cannot be sure the folder is a valid managed folder so we need to use the current time.
                return DateTime.Now;
            }

            // The "s" format is the sortable ISO pattern, e.g. 2014-08-13T07:49:18; other text
            // throws FormatException.
            return DateTime.ParseExact(lastModificationTimeString, "s".NlsNeutral(), null);
        }



        private string GetDictionaryItem(Dictionary<string, string> section, string key)
        {
            string result = string.Empty;
            if (!section.TryGetValue(key, out result))
                return null;
            return result;
        }


        private List<string> DetermineManagedDocumentRevisionKeys(DataSourceItem dataSource)
        {
            string iniFileLocation = DataSourceIniFile.IniFileLocation;
            string pathToDataSource = Path.Combine(iniFileLocation, dataSource.DataSourceFolderName);
            List <string> revisionKeys = new List<string>();

            if (Directory.Exists(pathToDataSource))
            {
                // Revision keys are taken from file names up to the first dot, so "abc.v1.atldoc"
                // yields "abc".
                IEnumerable<string> docs = Directory.EnumerateFiles(pathToDataSource, "*.atldoc".NlsNeutral());
                foreach (string fileName in docs)
                {
                    FileInfo fi = new FileInfo(fileName);
                    string fileNameComplete = fi.Name;
                    string[] nameTokens = fileNameComplete.Split('.');
                    revisionKeys.Add(nameTokens[0]);
                }
            }
            else
            {
                // Without the folder, every revision in the index is read and filtered by data
                // source name.
                List<DataSourceRevisionItem> revisions = ReadAllDataSourceRevisionItems();

                foreach (DataSourceRevisionItem rev in revisions)
                {
                    if (rev.DataSourceName == dataSource.DataSourceName)
                        revisionKeys.Add(rev.RevisionKey);

                }
            }
            return revisionKeys;
        }
    }
}
