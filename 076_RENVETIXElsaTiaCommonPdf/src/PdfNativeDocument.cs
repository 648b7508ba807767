using RENVETIX.ElsaTia.Common.Pdf.Provider;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
/// Owns the provider document and one wrapper per page, created eagerly at construction.
/// </summary>
class PdfNativeDocument : IPdfNativeDocument, IDisposable
{
    private readonly PdfNativePage[] Pages;
    private List<PdfBookmark> Bookmarks;
    private IPdfProviderDocument ProviderDocument = new PdfiumProviderDocument();

    public PdfPageRenderOption RenderOptions { get; }
    public int PageCount { get; }

    internal PdfNativeDocument(IPdfProviderDocument nativeDocument, PdfPageRenderOption options)
    {
        Contract.RequiresNotNull(nativeDocument, nameof(nativeDocument));

        // The fallback to an empty provider document only applies if RequiresNotNull does not
        // throw on null.
        ProviderDocument = nativeDocument ?? new PdfiumProviderDocument();
        RenderOptions = options;
        PageCount = ProviderDocument == null ? 0 : ProviderDocument.PageCount;
        // Page numbers are 1-based while this array is 0-based, so page n sits at index n - 1.
        Pages = new PdfNativePage[PageCount];

        // Bookmarks are read before page wrappers are created.
        ReadBookmarks();
        InitializePages();
    }
    void InitializePages()
    {
        for (int i = 1; i <= Pages.Length; i++)
        {
            var providerpage = ProviderDocument.GetProviderPage(i);
            Pages[i - 1] = new PdfNativePage(providerpage, this);
        }
    }
    void ReadBookmarks()
    {
        Bookmarks = ProviderDocument.ReadBookmarks();
    }

    public void Close()
    {
        // Close all native pages first before closing the document itself.
        foreach (var page in Pages)
        {
            // Pages must be released before the document handle they belong to.
            UnloadPage(page);
        }
        ProviderDocument.Close();
    }

    /// <summary>
    /// Loads a page for drawing.
    /// </summary>
    /// <param name="page">Page to load.</param>
    internal void LoadPage(PdfNativePage page)
    {
        Contract.RequiresNotNull(page, nameof(page));

        // We don't need to load already loaded pages, so just return
        if (page.IsLoaded)
        {
            return;
        }

        // Form fields are never requested when loading pages here.
        ProviderDocument.LoadPage(page.ProviderPage, initialize: false);
    }

    /// <summary>
    /// Unload a page for further processing.
    /// </summary>
    /// <param name="page">Page to unload.</param>
    internal void UnloadPage(PdfNativePage page)
    {
        Contract.RequiresNotNull(page, nameof(page));

        // We don't need to unload not loaded pages, so just return
        if (!page.IsLoaded)
        {
            return;
        }
        ProviderDocument.UnloadPage(page.ProviderPage);
    }

    public IPdfNativePage GetPage(int pageNumber)
    {

        // Out-of-range page numbers, including 0, return null instead of throwing.
        return (pageNumber < 1 || pageNumber > PageCount) ? null : Pages[pageNumber - 1];
    }

    public IReadOnlyList<IPdfNativePage> GetPages()
    {
        return Pages;
    }

    public IReadOnlyList<PdfBookmark> GetBookmarks()
    {
        return Bookmarks;
    }

    #region IDisposable Support
    private bool DisposedValue; // To detect redundant calls

    /// <summary>
    /// Reports disposed only when both this wrapper and the provider document have been disposed.
    /// </summary>
    public bool IsDisposed => DisposedValue && ProviderDocument.IsDisposed;

    protected virtual void Dispose(bool disposing)
    {
        if (!DisposedValue)
        {
            if (disposing)
            {
                // Disposing closes the document and unloads all loaded pages.
                Close();
            }

            DisposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
    }

    #endregion

}
