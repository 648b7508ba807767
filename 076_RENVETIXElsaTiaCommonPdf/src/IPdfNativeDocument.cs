using RENVETIX.ElsaTia.Common.Geometry;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
/// Represents a PDF document.
/// </summary>
public interface IPdfNativeDocument : IDisposable
{
    /// <summary>
    /// Returns the specified Page.
    /// </summary>
    /// <param name="pageNumber">The number of the requested Page, zero based.</param>
    /// <returns>The specified <see cref="IPdfNativePage"/>.</returns>
    IPdfNativePage GetPage(int pageNumber);

    /// <summary>
    /// The total number of Pages in the document.
    /// </summary>
    int PageCount { get; }

    /// <summary>
    /// Returns the document's pages as a list.
    /// </summary>
    IReadOnlyList<IPdfNativePage> GetPages();
    IReadOnlyList<PdfBookmark> GetBookmarks();
    void Close();
    bool IsDisposed { get; }
}
