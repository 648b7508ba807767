using RENVETIX.ElsaTia.Common.Geometry;
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Common.Pdf;

public interface IPdfProviderDocument : IDisposable
{
    /// <summary>
    /// initialize controls extra setup on load.
    /// </summary>
    void LoadPage(IPdfProviderPage pageImplementation, bool initialize = false);

    void UnloadPage(IPdfProviderPage pageImplementation);

    List<PdfBookmark> ReadBookmarks();

    int PageCount { get; }

    void Close();

    /// <summary>
    /// Returns a Provider Page object that knows the page's measures
    /// </summary>
    IPdfProviderPage GetProviderPage(int pageNumber);

    bool IsDisposed { get; }
}
