/*
 * Backend contract that PdfDocument wraps. It reports the page count, hands out one page
 * implementation per page number, loads and unloads pages, reads bookmarks and closes.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.PDF {
    public interface IPdfDocumentImplementation : IDisposable {
        void LoadPage(IPdfPageImplementation pageImplementation);
        void UnloadPage(IPdfPageImplementation pageImplementation);
        List<PdfBookmark> ReadBookmarks();
        int PageCount { get; }
        void Close();

        /// <summary>
        /// PdfDocument calls this once for each number from 1 through PageCount while it builds its
        /// pages.
        /// </summary>
        IPdfPageImplementation GetPageImplementation(int pageNumber);
    }
}
