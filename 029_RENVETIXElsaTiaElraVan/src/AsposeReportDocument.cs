using System;
using System.IO;
using NLog;

namespace RENVETIX.ElsaTia.ElraVan
{
    /// <summary>
    /// A finished report, as a generator hands it over.
    /// </summary>
    public abstract class AsposeReportDocument
    {
        protected AsposeReportDocument(bool deleteOriginalFilesWhenFinished)
        {
            DeleteOriginalFilesWhenFinished = deleteOriginalFilesWhenFinished;
        }

        /// <summary>
        /// Whether the files that the report was written to are deleted once it has been read.
        /// </summary>
        public bool DeleteOriginalFilesWhenFinished { get; }
    }

    /// <summary>
    /// A report as a Word document: built in memory, or read from the page that a generator wrote
    /// (the first time it is asked for).
    /// </summary>
    public class AsposeWordReportDocument : AsposeReportDocument
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly FileInfo OriginalFile;
        private Aspose.Words.Document _Document;

        public AsposeWordReportDocument(FileInfo originalFile, bool deleteOriginalFilesWhenFinished)
            : base(deleteOriginalFilesWhenFinished)
        {
            OriginalFile = originalFile;
        }

        public AsposeWordReportDocument(Aspose.Words.Document document, bool deleteOriginalFilesWhenFinished)
            : base(deleteOriginalFilesWhenFinished)
        {
            _Document = document;
        }

        /// <summary>
        /// The Word document. When it is read from the generator's page and the original files are
        /// to be deleted, the page's folder (the generator's own temporary folder) goes afterwards.
        /// </summary>
        public Aspose.Words.Document Document
        {
            get
            {
                if (_Document == null && OriginalFile != null)
                {
                    _Document = new Aspose.Words.Document(OriginalFile.FullName);
                    if (DeleteOriginalFilesWhenFinished)
                    {
                        try
                        {
                            OriginalFile.Directory?.Delete(true);
                        }
                        catch (Exception e)
                        {
                            Log.Warn(e, "Could not delete the report's files in {0}", OriginalFile.DirectoryName);
                        }
                    }
                }
                return _Document;
            }
        }
    }
}
