/*
 * Reads how Windows registers a file extension under HKEY_CLASSES_ROOT: its default ProgID, its
 * content type and its open-with lists, each read through ClassesRootRegistryWrapper. Every
 * property reads the registry again on each access; nothing is cached. Each lookup checks Exists
 * first, so a missing extension key yields an empty string or an empty array instead of an error.
 * GetOpenApplications joins these lookups with ProgramAssociationInfo to collect the open command
 * line of the default ProgID and of every ProgID named under OpenWithProgids.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common
{
    public partial class FileAssociationInfo
    {
        private string _Extension;
        private ClassesRootRegistryWrapper Wrapper = new ClassesRootRegistryWrapper();

        /// <summary>
        /// The extension is used as the key name directly below HKEY_CLASSES_ROOT, so it must carry
        /// its dot, as in ".txt". No check is made here.
        /// </summary>
        public FileAssociationInfo(string extension)
        {
            Extension = extension;
        }

        public string ContentType
        {
            get
            {
                return GetContentType(this);
            }
        }

        public bool Exists
        {
            get
            {
                // Check whether the file extension exists
                RegistryKey extensionKey = Registry.ClassesRoot;
                // A null extension makes OpenSubKey throw, and so does a key that cannot be opened
                // for access reasons. Both cases land in the catch and count as not existing.
                try
                {
                    // The system cannot find the file specified
                    if (extensionKey.OpenSubKey(_Extension) == null)
                        return false;
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
        }

        public string Extension
        {
            get
            {
                return _Extension;
            }

            set
            {
                _Extension = value;
            }
        }

        public string[] OpenWithList
        {
            get
            {
                return GetOpenWithList(this);
            }
        }

        public string[] OpenWithProgIdList
        {
            get
            {
                return GetOpenWithProgIdList(this);
            }
        }

        public string ProgID
        {
            get
            {
                return GetProgID(this);
            }
        }

        public bool IsValid(string extension, string progId)
        {
            var info = new FileAssociationInfo(_Extension);

            if (info.Exists == false)
                return false;

            if (progId != info.ProgID)
                return false;

            return true;
        }

        /// <summary>
        /// Searches the registry for applications registered to open files with a specific file extension.
        /// </summary>
        /// <param name="fileExtension"></param>
        /// <returns></returns>
        public static string[] GetOpenApplications(string fileExtension)
        {
            var fai = new FileAssociationInfo(fileExtension);

            // An unregistered extension gives an empty array, never null.
            if (fai.Exists)
            {
                var paiList = new List<ProgramAssociationInfo>();

                // add the info about the registered application first.
                if (string.IsNullOrEmpty(fai.ProgID) == false)
                {
                    // The default ProgID goes first, so its command line leads the result. A
                    // ProgID also listed under OpenWithProgids adds its command a second time.
                    paiList.Add(new ProgramAssociationInfo(fai.ProgID));
                }

                foreach (string progId in fai.OpenWithProgIdList)
                {
                    paiList.Add(new ProgramAssociationInfo(progId));
                }

                // Populate the list:
                var paiPathList = new List<string>();
                foreach (var pai in paiList)
                {
                    // GetOpenCommand returns the default value of ProgID\shell\open\command, or an
                    // empty string when that key is missing. Empty results are dropped, so the
                    // array can be shorter than paiList.
                    var cmdLine = pai.GetOpenCommand();
                    if (string.IsNullOrEmpty(cmdLine) == false)
                    {
                        paiPathList.Add(cmdLine);
                    }
                }
                return paiPathList.ToArray();
            }
            return Array.Empty<string>();
        }

        protected string GetProgID(FileAssociationInfo file)
        {
            Contract.RequiresNotNull(file, "file");

            if (file.Exists)
            {
                // The empty value name selects the key's default value, which holds the ProgID. A
                // value that is not a string is turned into text by ToString.
                var key = Wrapper.Read(file.Extension, string.Empty);
                if (key == null)
                    return string.Empty;
                return key.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// The MIME type that the extension key names ("Content Type"), or an empty string.
        /// </summary>
        protected string GetContentType(FileAssociationInfo file)
        {
            Contract.RequiresNotNull(file, "file");

            if (file.Exists)
            {
                var key = Wrapper.Read(file.Extension, "Content Type");
                if (key == null)
                    return string.Empty;
                return key.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// The applications registered under the extension's OpenWithList key.
        /// </summary>
        protected string[] GetOpenWithList(FileAssociationInfo file)
        {
            Contract.RequiresNotNull(file, "file");

            // Exists guards the wrapper call, which would throw on a null extension. A missing
            // OpenWithList key also gives an empty array.
            return file.Exists ? Wrapper.ReadSubKeyNames(file.Extension, "OpenWithList") : Array.Empty<string>();
        }

        /// <summary>
        /// The ProgIDs registered as values of the extension's OpenWithProgids key.
        /// </summary>
        protected string[] GetOpenWithProgIdList(FileAssociationInfo file)
        {
            Contract.RequiresNotNull(file, "file");

            // Only the value names are returned; the data of those values is not read.
            return file.Exists ? Wrapper.ReadValueNames(file.Extension, "OpenWithProgids") : Array.Empty<string>();
        }
    }
}
