using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.PDF;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;

namespace RENVETIX.ElsaTia.FoxitPdfNetProvider
{
    /// <summary>
    /// A document provided by Foxit.PDF.Net
    /// </summary>
    /// <seealso cref="RENVETIX.ElsaTia.PDF.IPdfDocumentImplementation" />
    internal class FoxitNetPdfDocumentImplementation : IPdfDocumentImplementation, IDisposable
    {
        /// <summary>
        /// Upper bound on pages kept loaded at once; nothing in this class reads it, so the
        /// LoadedPages list can grow past it.
        /// </summary>
        private const Int32 LoadedPagesMaximum = 10;

        [SuppressMessage("CodeQuality", "IDE0069:Disposable fields should be disposed", Justification = "<Pending>")]
        private readonly foxit.pdf.PDFDoc NativeDocument;
        /// <summary>
        /// Pages registered as loaded; UnloadPage removes from it, but LoadPage never adds to it.
        /// </summary>
        private readonly List<IPdfPageImplementation> LoadedPages;

        [SuppressMessage("CodeQuality", "IDE0069:Disposable fields should be disposed", Justification = "<Pending>")]
        private readonly FoxitPdfPageImplementation[] Pages;

        /// <summary>
        /// Initializes a new instance of the <see cref="FoxitNetPdfDocumentImplementation"/> class.
        /// </summary>
        private FoxitNetPdfDocumentImplementation() => LoadedPages = new List<IPdfPageImplementation>();

        /// <summary>
        /// Initializes a new instance of the <see cref="FoxitNetPdfDocumentImplementation"/> class.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <exception cref="ArgumentNullException">document</exception>
        internal FoxitNetPdfDocumentImplementation(foxit.pdf.PDFDoc document) : this()
        {
            // Must run before any field is set, because the page count and the page array both
            // come from the native document.
            Contract.RequiresNotNull(document, nameof(document));

            NativeDocument = document;

            // Stored once here; pages added or removed in the native document later do not change
            // the size of the Pages array.
            PageCount = NativeDocument.GetPageCount();

            Pages = new FoxitPdfPageImplementation[PageCount];

            // Every page wrapper is created up front, so GetPageImplementation can index the array
            // directly; wrappers hold native pages but are not parsed until LoadPage.
            CreateAllPages();
        }

        /// <summary>
        /// Page numbers here are 1-based; the native document and the array are 0-based, hence the
        /// "- 1" on each access.
        /// </summary>
        private void CreateAllPages()
        {
            for (var pageNumber = 1; pageNumber <= PageCount; ++pageNumber)
            {
                var info = GetPageInfo(pageNumber);

                Pages[pageNumber - 1] = new FoxitPdfPageImplementation(NativeDocument.GetPage(pageNumber - 1), pageNumber,
                    info.Size.Width, info.Size.Height, info.Rotation);
            }
        }

        /// <summary>
        /// Gets the page count.
        /// </summary>
        /// <value>The page count.</value>
        public Int32 PageCount { get; }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        [SuppressMessage("Design", "CA1024:Use properties where appropriate", Justification = "<Pending>")]
        public void Close() => Dispose();

        /// <summary>
        /// Unloads the page.
        /// </summary>
        /// <param name="page">The page.</param>
        public void UnloadPage(IPdfPageImplementation page)
        {
            // Unloading a page that is not loaded does nothing, so calling this twice is harmless.
            if (page.IsLoaded == false)
            {
                return;
            }

            _ = LoadedPages.Remove(page);
            page.Unload();
        }

        /// <summary>
        /// Loads the page.
        /// </summary>
        /// <param name="page">The page.</param>
        public void LoadPage(IPdfPageImplementation page)
        {
            // A page already parsed is not parsed again.
            if (page.IsLoaded)
            {
                return;
            }

            foxit.pdf.PDFPage nativePage = null;

            // Only Foxit pages can be loaded; any other implementation is ignored without an
            // error.
            if (page is FoxitPdfPageImplementation foxitPage)
            {
                foxitPage.Load();
            }
        }

        /// <summary>
        /// Reads the document's bookmarks; this provider reads none from the engine, so the list is
        /// empty.
        /// </summary>
        /// <returns>The bookmarks.</returns>
        public List<PdfBookmark> ReadBookmarks() => new List<PdfBookmark>();

        /// <summary>
        /// Gets the page.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <returns>IPdfPage.</returns>
        public IPdfPageImplementation GetPageImplementation(Int32 pageNumber) => Pages[pageNumber - 1];

        /// <summary>
        /// Gets the page information.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <returns>PdfPageInfo.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">pageNumber</exception>
        private PdfPageInfo GetPageInfo(Int32 pageNumber)
        {
            // pageNumber is 1-based, so the valid range is 1 to PageCount inclusive.
            if (pageNumber < 1 || pageNumber > PageCount)
            {
                throw new ArgumentOutOfRangeException(nameof(pageNumber));
            }

            var pageInfo = NativeDocument.GetPageBasicInfo(pageNumber - 1);

            // Any rotation value not listed falls back to no rotation, so an unknown native value
            // never throws.
            var rotation = pageInfo.rotation switch
            {
                foxit.common.Rotation.e_Rotation0 => PdfPageRotation.Rotate0,
                foxit.common.Rotation.e_Rotation90 => PdfPageRotation.Rotate90,
                foxit.common.Rotation.e_Rotation180 => PdfPageRotation.Rotate180,
                foxit.common.Rotation.e_Rotation270 => PdfPageRotation.Rotate270,
                _ => PdfPageRotation.Rotate0
            };

            return new PdfPageInfo(pageNumber, new Size(pageInfo.width, pageInfo.height), rotation);
        }

        #region IDisposable Support

        #region Boilerplate code

        private Boolean disposedValue = false; // To detect redundant calls

        ///<inheritdoc/>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Disposing each page releases its native page and text page before the native
                    // document that owns them is disposed.
                    foreach (var page in Pages)
                    {
                        page.Dispose();
                        LoadedPages.Clear();
                    }

                    // Must come after the pages are disposed, since the pages hold objects that
                    // belong to this document.
                    NativeDocument.Dispose();
                }

                disposedValue = true;
            }
        }

        ///<inheritdoc/>
        public void Dispose() => Dispose(true);


        #endregion Boilerplate code

        #endregion IDisposable Support

    }
}
