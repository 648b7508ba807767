/*
 * Wraps an opened native pdfium document: it reads the page count, builds one provider page per
 * page up front, reads the outline as a tree of PdfBookmark objects and closes everything on
 * dispose. Pages are addressed with 1-based numbers while native calls take 0-based indexes, so
 * the number is converted wherever the two meet. Loading and unloading of page content is
 * delegated to the page objects, and Dispose unloads every loaded page before closing the native
 * document.
 */
using System;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using System.Collections.Generic;
using System.Text;
using Size = RENVETIX.ElsaTia.Common.Geometry.Size;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider
{
    internal class PdfiumProviderDocument : IPdfProviderDocument, IDisposable
    {
        private readonly IntPtr NativeDocument;
        
        public int PageCount { get; }

        public IReadOnlyCollection<IPdfProviderPage> Pages => PagesValue;

        private readonly IPdfProviderPage[] PagesValue;

        private bool DisposedValue;

        /// <summary>
        /// Produces an empty document with no native handle; the handle constructor chains here
        /// first and then overwrites all three read-only members.
        /// </summary>
        public PdfiumProviderDocument()
        {
            NativeDocument = IntPtr.Zero;
            PageCount = 0;
            PagesValue = new IPdfProviderPage[PageCount];
        }

        public PdfiumProviderDocument(IntPtr nativeDocument)
            : this()
        {
            Contract.RequiresNotNull(nativeDocument, nameof(nativeDocument));
            NativeDocument = nativeDocument;
            // Pages are created right away, so PageCount and the array length agree for the whole
            // life of the object.
            PageCount = PdfiumDllImportWrapper.FPDF_GetPageCount(nativeDocument);
            PagesValue = new PdfiumProviderPage[PageCount];

            CreateAllPages();
        }
        
        private void CreateAllPages()
        {
            // Runs i over 1..PageCount because page objects take 1-based numbers; e.g. three pages
            // use native indexes 0, 1, 2 and numbers 1, 2, 3.
            for (var i = 1; i <= PageCount; i++)
            {
                // Reads each size without loading the page; a zero return means failure.
                if (PdfiumDllImportWrapper.FPDF_GetPageSizeByIndex(NativeDocument, i - 1, out var width, out var height) == 0)
                {
                    // Failure handled here => set dimensions to 0
                    width = 0;
                    height = 0;
                }

                PagesValue[i-1] = new PdfiumProviderPage(NativeDocument, i, width, height);
            }
        }

        private PdfPageInfo GetPageInfo(int pageNumber, IntPtr page)
        {
            // Accepts only 1..PageCount; with five pages, 0 or 6 throws.
            if (pageNumber < 1 || pageNumber > PageCount)
            {
                throw new ArgumentOutOfRangeException(nameof(pageNumber));
            }

            // page must be a loaded native page handle; the rotation is reported as Normal
            // whatever the page itself holds.
            var width = PdfiumDllImportWrapper.FPDF_GetPageWidth(page);
            var height = PdfiumDllImportWrapper.FPDF_GetPageHeight(page);

            return new PdfPageInfo(pageNumber, new Size(width, height), PdfPageRotation.Normal);
        }

        public void Close() => Dispose();

        public bool IsDisposed => DisposedValue;

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        protected virtual void  Dispose(bool disposing)
        {
            // The flag turns repeated Dispose or Close calls into no-ops.
            if (!DisposedValue)
            {
                if (disposing)
                {
                    // Pages are unloaded before the document handle closes, so no page keeps using
                    // a closed document; with disposing false no native resource is released and
                    // only the flag is set.
                    foreach (var page in Pages)
                    {
                        UnloadPage(page);
                    }

                    PdfiumDllImportWrapper.FPDF_CloseDocument(NativeDocument);
                }
                    
                DisposedValue = true;
            }
        }

        public void LoadPage(IPdfProviderPage providerPage, bool initialize = false) // page is of provider type - NOT of PDF
        {
            // A null or already loaded page is left as it is, so calling this twice loads the page
            // once.
            if (providerPage == null || providerPage.IsLoaded)
            {
                return;
            }

            providerPage.Load();
        }

        public void UnloadPage(IPdfProviderPage providerPage)
        {
            if (!providerPage.IsLoaded)
            {
                return;
            }

            providerPage.Unload();
        }

        /// <summary>
        /// Read the document's bookmarks 
        /// </summary>
        /// <returns>The root bookmarks in the document</returns>
        /// <remarks>Child bookmarks are reached through recursion.</remarks>
        public List<PdfBookmark> ReadBookmarks() 
        {
            var readBookmarks = new List<PdfBookmark>();

            // Retrieve the first child of the bookmark.
            IntPtr firstChild = PdfiumDllImportWrapper.FPDFBookmark_GetFirstChild(NativeDocument, 0);
            
            // a null firstChild might be an indicator of a bookmark that has no children.
            while (firstChild != IntPtr.Zero)
            {
                // An entry with an empty title comes back null, so it and its whole subtree are
                // left out of the list.
                var child = ReadChildBookmarks(NativeDocument, firstChild);
                if (child != null)
                {
                    readBookmarks.Add(child);
                }

                // Call this method with the next sibling of the current bookmark.
                firstChild = PdfiumDllImportWrapper.FPDFBookmark_GetNextSibling(NativeDocument, firstChild);
            }
            return readBookmarks;
        }

        private PdfBookmark ProcessBookmark(IntPtr bookmark)
        {
            PdfBookmark result = null;
            // The first call, with no buffer, only queries the title size; zero or less means no
            // title, and the method returns null.
            int titleSize = PdfiumDllImportWrapper.FPDFBookmark_GetTitle(bookmark, null, 0);

            if (titleSize > 0)
            {
                StringBuilder sb = new StringBuilder(titleSize);
                PdfiumDllImportWrapper.FPDFBookmark_GetTitle(bookmark, sb, titleSize);
                
                var bookmarkTitle = sb.ToString();
                var destination = PdfiumDllImportWrapper.FPDFBookmark_GetDest(NativeDocument, bookmark);
                // The value is stored unchanged, so it is the native zero-based index, or -1 when
                // the destination does not resolve.
                var pageNumber = PdfiumDllImportWrapper.FPDFDest_GetDestPageIndex(NativeDocument, destination);
                result = new PdfBookmark(bookmarkTitle, pageNumber);
            }

            return result;
        }

        private PdfBookmark ReadChildBookmarks(IntPtr document, IntPtr bookmark)
        {
            // A zero handle for either argument ends the recursion with null.
            if (bookmark == IntPtr.Zero || document == IntPtr.Zero)
            {
                return null;
            }

            var newBookmark = ProcessBookmark(bookmark);

            var childBookmark = PdfiumDllImportWrapper.FPDFBookmark_GetFirstChild(document, bookmark);
            // Walks the tree depth-first: each child's own subtree is read in full before moving
            // on to its next sibling.
            while (childBookmark != IntPtr.Zero)
            {
                var childOfChild = ReadChildBookmarks(document, childBookmark);
                if (childOfChild != null)
                {
                    // When this bookmark has no title, newBookmark is null, so its children are
                    // read but dropped.
                    newBookmark?.AddChild(childOfChild);
                }

                // Call this method for other child Bookmarks (siblings)
                childBookmark = PdfiumDllImportWrapper.FPDFBookmark_GetNextSibling(document, childBookmark);
            }

            return newBookmark;
        }


        IPdfProviderPage IPdfProviderDocument.GetProviderPage(int pageNumber)
        {
            // Converts the 1-based number to an array index; a number outside 1..PageCount throws
            // IndexOutOfRangeException from the array access.
            return PagesValue[pageNumber - 1];
        }
    }
}
