/*
 * Parses the text terms that HU data uses to point at managed documents. ManagedLocator takes an
 * '@'-prefixed term and splits it into type, original path, library location, data source key and
 * a revision part. Revision parses that part into a date, an MD5 hash and a StorageState, which in
 * turn parses the comma-separated storage fields. Each class reports completeness through IsValid,
 * and ManagedLocator exposes its hash and size only once the whole chain is valid.
 */
using System;
using System.IO;
using System.Globalization;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Legacy.Common;


namespace RENVETIX.ElsaTia.Legacy
{
    public class StorageState
    {
        /*
         * 0                    'Not StorageFile 0 or 1
         * 13/08/2014 7:49:18   'StorageFileModified
         * 32256                'StorageFileSize
         * 1                    'StorageFileCompressed 0 or 1 OBSOLETTE ---> using USerDefinied Flag in OLE File to mark compressed or not
         * 4096004              'StorageFileCRC32
         * 
         * 16                   'VB_Binary
         * 000000000            'Reserved
         * 4096005              'AfterLoad
         *      ---- since 2.103
         * 4096006              'Hardware Fingerprint
         *      ---- AtlasTi 5.2.0
         * 4096007              'Compressed Internally 0 or 1, 'StorageFileCompressedInternally; works together with Base64 in HU Project file for backward compatibillity
         *      ---- since 2.249.1
         *  V2.259.1 StorageFileValidation: Exists OrElse StorageFileSizeTimeCRC32
         *  V3.0.0 SFVE_Ignore = 0, SFVE_OldVersion, SFVE_ApprovedVersion, SFVE_ModifiedVersion
         */

        public bool IsStructuredStorage;
        public DateTime ModificationTime;
        public long FileSize = 0;
        public string Version;


        public StorageState(string storageStareFromHUProlog)
        {

            using (var stateReader = new StringReader(storageStareFromHUProlog))
            {

                string isStructured = stateReader.UpTo(',').Trim();
                // Any first field other than "0", including an empty one, marks the item as
                // structured storage.
                IsStructuredStorage = (isStructured != "0".NlsNeutral());

                string modificationTimeInDotNet = stateReader.UpTo(',').Trim();

                // An empty modification field leaves ModificationTime at default(DateTime), which
                // HasModificationTime then reports as absent.
                if (modificationTimeInDotNet.Length > 0)
                    ModificationTime = new StringReader(modificationTimeInDotNet).NextDateTimeListEntry();

                FileSize = stateReader.NextLongNumber();

                //next chunk - Version no of AZ
                stateReader.Read(); //skip the comma
                string versionNo = stateReader.ReadToEnd();
                // An empty remainder leaves Version null.
                if (versionNo != null && versionNo.Length > 0)
                    Version = versionNo;

            }
        }

        /// <summary>
        /// A file size of zero, whether parsed or never set, marks the state as unusable.
        /// </summary>
        public bool IsValid()
        {
            return FileSize != 0;
        }

        public bool HasModificationTime()
        {
            return ModificationTime != default(DateTime);
        }
    }


    public class Revision
    {

        public DateTime RevisionDate;
        public string MD5Hash;
        public StorageState State;

        public Revision(string revisionFromHUProlog)
        {

            using (StringReader revisionReader = new StringReader(revisionFromHUProlog))
            {
                // Fields are read in a fixed order: revision date, MD5 hash, then the remaining
                // chunk as storage state. An empty date field leaves RevisionDate at
                // default(DateTime).
                string revisionAsString = revisionReader.UpTo(',').Trim();
                if (revisionAsString.Length > 0)
                    RevisionDate = new StringReader(revisionAsString).NextDateTimeListEntry();

                string hash = revisionReader.UpTo(',');
                if (hash != null && hash.Length > 0)
                {
                    // A hash made only of whitespace stays null, which makes the revision invalid.
                    hash = hash.Trim();
                    if (hash.Length > 0)
                        MD5Hash = hash;
                }

                string stateString = revisionReader.NextTrimmedChunk();
                if (stateString != null && stateString.Length > 0)
                    State = new StorageState(stateString);
            }

        }

        /// <summary>
        /// A revision is valid only with a hash, a state, and a nonzero file size in that state.
        /// </summary>
        public bool IsValid()
        {
            if (MD5Hash != null && State != null)
                return State.IsValid();
            return false;
        }

        public long FileSize
        {
            get
            {
                if (State != null)
                    return State.FileSize;
                return 0L;
            }
        }

        public bool HasRevision()
        {
            return RevisionDate != default(DateTime);
        }



    }



    public class ManagedLocator
    {

        /// <summary>
        /// @<dataRevisionDescription.type>:<originalPath>/<dataRevisionDescription.libraryLocation>@<dataKey>[@dataEmbeddedKey]/<dataModDesc.lastModified>/<dataModDesc.size>/<dataModDesc.cRC32>/<dataModDesc.version>
        /// (write down the value as a single line and remove newline characters)
        /// </summary>
        public string  LocatorType;
        public string OriginalPath;
        public string LibraryLocation;
        public string DataSourceKey;
        public Revision Revision;
        public string MineType;

        public ManagedLocator(
            string locatorTermFromHU)
        {
            using (StringReader locatorReader = new StringReader(locatorTermFromHU))
            {
                // Only a term starting with '@' is parsed; anything else leaves every field null.
                if (Convert.ToChar(locatorReader.Peek()) == '@')
                {
                    locatorReader.Read();//we know it is @ since we checked above
                    LocatorType = locatorReader.UpTo(':');
                    // Only the "MF" and "MD" types fill the remaining fields. Any other type keeps
                    // just LocatorType, so IsValid returns false.
                    if (LocatorType == "MF".NlsNeutral() || LocatorType == "MD".NlsNeutral() )
                    {
                        string path = locatorReader.NextTrimmedChunk();
                        if (path != null && path.Length > 0)
                            OriginalPath = path;

                        string library = locatorReader.NextTrimmedChunk();
                        if (library != null && library.Length > 0)
                            LibraryLocation = library;

                        string dataSourceKey = locatorReader.NextTrimmedChunk();
                        if (dataSourceKey != null && dataSourceKey.Length > 0)
                            DataSourceKey = dataSourceKey;

                        string revision = locatorReader.NextTrimmedChunk();
                        if (revision != null && revision.Length > 0)
                            Revision = new Revision(revision);
                    }
                }
            }
        }


        public string MimeType { get; set; }
        /// <summary>
        /// Requires all four location parts plus a valid revision; without them MD5Hash returns
        /// null and FileSize returns 0.
        /// </summary>
        public bool IsValid()
        {
            if (OriginalPath != null && LibraryLocation != null && DataSourceKey != null && Revision != null)
                return Revision.IsValid();
                   
            return false;
        }

        public bool IsMyLibrary()
        {
            // The location is lowercased before comparing, so "LocalManaged" also matches.
            return LibraryLocation != null && LibraryLocation.ToLower() == "localmanaged".NlsNeutral();
        }
        
        public bool IsTeamLibrary()
        {
            return LibraryLocation != null && LibraryLocation.ToLower() == "sharedmanaged".NlsNeutral();
        }
        
        /// <summary>
        /// Any non-null location that matches neither the local nor the shared managed name counts
        /// as a project library.
        /// </summary>
        public bool IsProjectLibrary()
        {
            return LibraryLocation != null &&  !IsMyLibrary() && !IsTeamLibrary();
        }
 
        /// <summary>
        /// Converts the hex hash two characters at a time, so "0aff" gives the bytes 0x0A and 0xFF.
        /// An odd trailing character is dropped by the integer halving, and a non-hex pair makes
        /// byte.Parse throw FormatException. Returns null when the locator is invalid.
        /// </summary>
        public byte[] MD5HashBytes()
        {
            string hashString = MD5Hash();
            if(hashString != null)
            {
                byte[] returnValue = new byte[ hashString.Length/2];
                for (int i = 0; i < returnValue.Length; i++)
                {
                    string hexSubString = hashString.Substring(i*2, 2) ;
                    returnValue[i] =  byte.Parse(hexSubString, NumberStyles.HexNumber, CultureInfo.InvariantCulture);    
                }
                return returnValue;  
            }
            else
            {
                return null;
            }
            
        }

        /// <summary>
        /// the md5 hash of this revison if available
        /// </summary>
        /// <returns></returns>
        public string MD5Hash()
        {
            // Returns null unless IsValid holds, so callers never get a hash from a partly parsed
            // locator.
            if (IsValid())
                return Revision.MD5Hash;
            return null;
        }

        public long FileSize()
        {
            // Returns 0 for an invalid locator. A valid one always has a nonzero size, so 0
            // reliably means unusable.
            if (IsValid())
                return Revision.State.FileSize;
            return 0;
        }
    }


}
