/*
 * Entry point to a PDF engine: LoadDocument opens a file and returns an IPdfProviderDocument. That
 * document's GetProviderPage yields the IPdfProviderPage objects that carry the page measures, and
 * the provider itself is disposed when done.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Provider;
using System;

namespace RENVETIX.ElsaTia.Common.Pdf;

/// <summary>
///                              Device
/// +---------+---------+---------+---------+---------+
/// |                                                 |
/// +   A     +   B     +   C     +   D     +    E    +
/// |                                                 |
/// +---------+---------+---------+---------+---------+
///                       ProviderPage
/// +---------+---------+---------+---------+---------+
///
///MediaBox
/// +---------+---------+---------+---------+---------+
/// |         |                     |                 |
/// |  .left  |                     |                 |
/// |         | +  CropBox          |                 |
/// |         |    .top _____       |                 |
/// +---------+   |     |     |     +---------+-------+
/// |  .right |   |     |     |     |         |       |
/// |         |   |     |     |     |         |       |
/// |         |   |_____|.bottom    |         |       |
/// |         |                     |         |       |
/// |         |                     |         |       |
/// +---------+---------+---------+-+---------+-------+
/// </summary>

public interface IPdfProvider : IDisposable
{
    /// <summary>
    /// Redeclares IDisposable.Dispose, so one public Dispose method in an implementing class
    /// satisfies both members.
    /// </summary>
    void Dispose();

    /// <summary>
    /// The returned document is IDisposable and has its own Close.
    /// </summary>
    IPdfProviderDocument LoadDocument(string filename);
}
