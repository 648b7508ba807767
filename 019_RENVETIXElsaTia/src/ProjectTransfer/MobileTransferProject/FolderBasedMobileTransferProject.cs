using System;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject
{
    /// <summary>
    /// Representa a TransferProject as unpacked folder structure within a directory.
    /// </summary>
    /// <seealso cref="RENVETIX.ElsaTia.ProjectTransfer.MobileTransferProject.MobileTransferProject" />
    public class FolderBasedMobileTransferProject : MobileTransferProject
    {
        /// <summary>
        /// The default separator for path components.
        /// </summary>
        public static char DefaultPathSeparator = '\\';

        /// <summary>
        /// The model file to open
        /// </summary>
        private FileInfo ModelFile;

        /// <summary>
        /// The base directory in which the project is contained.
        /// </summary>
        private DirectoryInfo BaseDirectory;

        /// <summary>
        /// The Documents directory containing all main content entries as direct files in a column. 
        /// </summary>
        private DirectoryInfo DocumentsDirectory;

        /// <summary>
        /// When overridden, gets the path separator used to combine multiple path components into one single string path.
        /// </summary>
        protected override char PathSeparator => DefaultPathSeparator;

        /// <summary>
        /// Gets the full path of the BaseDirectory as string or <c>null</c> if there is no BaseDirectory member.
        /// </summary>
        private string BasePath => BaseDirectory?.FullName;

        #region Constructors and destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FolderBasedMobileTransferProject" /> class.
        /// </summary>
        /// <param name="file">The model file of the project to open.</param>
        public FolderBasedMobileTransferProject(FileInfo file)
        {
            // The model file is required because its directory serves as the project base.
            Contract.RequiresNotNull(file, nameof(file));
            
            ModelFile = file;

            // The base directory is the model file's folder, so the model file must sit at the
            // project root.
            BaseDirectory = file.Directory;
            // The documents folder must be a direct child of the base directory.
            var documentsDirectories = BaseDirectory.GetDirectories(DocumentsBaseEntryName);
            // With no documents folder, or an ambiguous match, the project has no document entries
            // at all.
            DocumentsDirectory = documentsDirectories.Length == 1 ? documentsDirectories[0] : null;

            //Put model entry into dictionary
            MapModelEntry(file);

            // The model entry is mapped before Initialize, so initialization already sees it.
            Initialize();
        }

        #endregion //Constructors and destructors

        //Inherited documentation
        public override bool IsBasedOn(string projectFilePath)
        {
            // Without a model file no path can match, so an empty query or a missing file both
            // answer false.
            if (String.IsNullOrEmpty(projectFilePath) || ModelFile == null)
            {
                return false;
            }

            // Paths are compared case-insensitively against the model file, not the folder.
            return projectFilePath.Equals(ModelFile.FullName, StringComparison.InvariantCultureIgnoreCase);
        }

        protected override void PostInitialize()
        {
            base.PostInitialize();
            // Entries are cached after base initialization and before validation, so validation
            // sees every document.
            CacheEntries();
            
            //Validate entries
            ValidateChildsAndAttachments();
        }

        #region Deconstructor

        /// <summary>
        /// Releases unmanaged resources and performs other cleanup operations before the
        /// current instance is reclaimed by garbage collection.
        /// </summary>
        ~FolderBasedMobileTransferProject()
        {
            //Before the GC reclaims us, ensure that all NativeResources will be freed
            Dispose(false);
        }

        #endregion //Deconstructor

        #region Private supporting methods

        //Inherited documentation
        protected override void CacheEntries()
        {
            if (DocumentsDirectory == null)
            {
                return;
            }

            //Ensure that we get the most recent snapshot of the directory
            DocumentsDirectory.Refresh();
            // The folder may have been removed since construction; a missing folder yields no
            // document entries.
            if (!DocumentsDirectory.Exists)
            {
                return;
            }

            //Handle main content entries
            foreach (var sibling in DocumentsDirectory.GetFiles())
            {
                // Only top-level files are taken; subfolders of the documents folder are ignored.
                var contentEntry = MapDocumentEntry(sibling);
                if (contentEntry != null)
                {
                    RegisterContentEntry(contentEntry);
                }
            }
        }

        private ContentEntry AddNewMainContentEntry(string dataSourceLocation, FileInfo file)
        {
            var result = ContentEntry.NewForMainContent(file, BasePath);
            MainContentEntries[dataSourceLocation] = result;
            return result;
        }

        private ContentEntry MapDocumentEntry(FileInfo file)
        {
            // The file name alone is the location, matching the second path component used for zip
            // entries.
            string dataSourceLocation = file.Name;
            return AddNewMainContentEntry(dataSourceLocation, file);
        }

        public static string[] SplitEntryPath(string entryPath) => SplitEntryPath(DefaultPathSeparator, entryPath);

        #endregion //Private supporting methods

        //Inherited documentation
        public static string PathAppend(params string[] pathComponents) => PathAppend(DefaultPathSeparator, pathComponents);

        private ContentEntry MapModelEntry(FileInfo file)
        {
            // A duplicate model entry is signalled; unless that throws, the later one replaces the
            // earlier.
            if (ModelEntry != null)
            {
                SignalDuplicateModelEntry();
            }

            ModelEntry = ContentEntry.NewForModel(file, BasePath);

            return ModelEntry;
        }
    }
}
