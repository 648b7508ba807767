using System;
using System.IO;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.MobileBundle
{
    /// <summary>
    /// A <see cref="MobileTransferProject"/> based on a model file and a separate documents folder beside it.
    /// </summary>
    public class FolderBasedMobileTransferProject : MobileTransferProject
    {
        #region Constructors
        /// <summary>
        /// Initializes a new <see cref="FolderBasedMobileTransferProject"/> based on <paramref name="file"/>.
        /// </summary>
        /// <param name="file">
        /// The file pointing to the underlying model file for this <see cref="MobileTransferProject"/>.
        /// </param>
        public FolderBasedMobileTransferProject(FileInfo file)
        {
            // The model file is required because its directory becomes the base for all documents.
            Contract.RequiresNotNull(file, nameof(file));

            ModelFile = file;
            BaseDirectory = file.Directory;
            var documentsDirectories = BaseDirectory.GetDirectories(DocumentsBaseEntryName);
            // The documents folder is used only when exactly one matching subdirectory exists;
            // otherwise no documents are read.
            DocumentsDirectory = documentsDirectories.Length == 1 ? documentsDirectories[0] : null;

            // The model is mapped before Initialize so it is already known when initialization
            // starts.
            MapModelEntry(file);

            Initialize();
        }
        #endregion Constructors

        #region MobileTransferProject overrides
        public override bool IsBasedOn(string projectFilePath)
        {
            if (string.IsNullOrEmpty(projectFilePath) || ModelFile == null)
                return false;

            return projectFilePath.Equals(ModelFile.FullName, StringComparison.InvariantCultureIgnoreCase);
        }

        protected override char PathSeparator { get { return DefaultPathSeparator; } }

        protected override void PostInitialize()
        {
            base.PostInitialize();

            // Documents are cached here, after base post-initialization, and validation runs only
            // once they are registered.
            CacheEntries();

            ValidateChildsAndAttachments();
        }
        #endregion MobileTransferProject overrides

        #region Destructor
        /// <nodoc />
        ~FolderBasedMobileTransferProject()
        {
            Dispose(false);
        }
        #endregion Destructor

        #region Internals
        private FileInfo ModelFile;
        /// <summary>
        /// The path separator used in the folder.
        /// </summary>
        public static char DefaultPathSeparator = '\\';

        private DirectoryInfo BaseDirectory;
        private DirectoryInfo DocumentsDirectory;

        private string BasePath => BaseDirectory?.FullName;

        protected override void CacheEntries()
        {
            if (DocumentsDirectory == null)
                return;

            // Refresh re-reads the folder state, since it may have been removed after
            // construction.
            DocumentsDirectory.Refresh();
            if (!DocumentsDirectory.Exists)
                return;

            // Only files directly in the documents folder are read; subfolders are ignored.
            foreach (var file in DocumentsDirectory.GetFiles())
            {
                var newEntry = MapDocumentEntry(file);
                if (newEntry != null)
                    RegisterContentEntry(newEntry);
            }
        }

        private ContentEntry AddNewMainContentEntry(string dataSourceLocation, FileInfo file)
        {
            var newEntry = ContentEntry.NewForMainContent(file, BasePath);

            MainContentEntries[dataSourceLocation] = newEntry;

            return newEntry;
        }

        private ContentEntry MapDocumentEntry(FileInfo file)
        {
            // The file name is the key, so a file with the same name replaces the earlier entry.
            var dataSourceLocation = file.Name;

            var newContentEntry = AddNewMainContentEntry(dataSourceLocation, file);

            return newContentEntry;
        }

        /// <summary>
        /// Splits an absolute path into its path components. Directories are split on '\'.
        /// </summary>
        /// <param name="entryPath">The path to split.</param>
        /// <returns>An array of components consisting of the directorie(s) and the file name.</returns>
        public static string[] SplitEntryPath(string entryPath)
        {
            return SplitEntryPath(DefaultPathSeparator, entryPath);
        }

        /// <summary>
        /// Combines two or more path components to one full path. Uses '\' as folder separator.
        /// </summary>
        /// <param name="pathComponents">The path components to combine.</param>
        /// <returns>One absolute path.</returns>
        public static string PathAppend(params string[] pathComponents)
        {
            return PathAppend(DefaultPathSeparator, pathComponents);
        }
        #endregion Internals

        private ContentEntry MapModelEntry(FileInfo file)
        {
            if (ModelEntry != null)
            {
                // A second model entry is reported, but it still replaces the first.
                SignalDuplicateModelEntry();
            }

            ModelEntry = ContentEntry.NewForModel(file, BasePath);

            return ModelEntry;
        }
    } // class FolderBasedMobileTransferProject
}
