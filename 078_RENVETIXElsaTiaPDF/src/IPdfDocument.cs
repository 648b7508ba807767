/*
 * Public contract for an opened PDF document: page lookup by number, the page count, all pages,
 * the bookmark tree, and closing.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.PDF {
    public interface IPdfDocument : IDisposable {
        IPdfPage GetPage(int pageNumber);
        int PageCount { get; }
        IReadOnlyList<IPdfPage> GetPages();
        IReadOnlyList<PdfBookmark> GetBookmarks();
        void Close();
    }
}
