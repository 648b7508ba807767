using System;

namespace RENVETIX.ElsaTia.ElraVan
{
    /// <summary>
    /// Base of the report generators: they write a report and hand it over as a report document.
    /// </summary>
    public abstract class AsposeReportGenerator : IDisposable
    {
        /// <summary>
        /// What the generator wrote so far, created with the generator.
        /// </summary>
        public AsposeReportStatistics ReportStatistics { get; } = new AsposeReportStatistics();

        /// <summary>
        /// Whether the files that the report was written to are deleted once the report document
        /// has been read from them.
        /// </summary>
        public bool DeleteOriginalFilesWhenFinished { get; protected set; } = true;

        /// <summary>
        /// True once <see cref="Finish"/> has run.
        /// </summary>
        protected bool Finished { get; private set; }

        /// <summary>
        /// Ends the report and returns its document.
        /// </summary>
        public abstract AsposeReportDocument FinalizeReport();

        /// <summary>
        /// Sets up the report document, from the file at the path where the generator wrote one.
        /// </summary>
        protected abstract void InitializeAsposeDocument(string path, bool deleteOriginalFilesWhenFinished = true);

        /// <summary>
        /// Ends the writing; a generator runs it once (it checks <see cref="Finished"/> first).
        /// </summary>
        protected virtual void Finish()
        {
            Finished = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The base holds nothing to release; generators release what they hold.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
