/*
 * Creates native PDF documents. The abstract base holds a settable static Current instance and
 * fixed annotation render options. PdfFactory<T> creates provider T through its parameterless
 * constructor, wraps each loaded provider document in a PdfNativeDocument, and disposes the
 * provider.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using System;

namespace RENVETIX.ElsaTia.Common.Pdf;

public abstract class PdfFactory
{
    public const double DpiScale = 72.0 / 54.0;

    public abstract IPdfNativeDocument LoadDocument(string filename);

    public static PdfFactory Current { get; set; }

    public static PdfPageRenderOption RenderOptions => PdfPageRenderOption.Annotations;

    protected PdfFactory() { }
}

public class PdfFactory<T> : PdfFactory, IDisposable where T : IPdfProvider, new()
{
    private readonly T Implementation;

    public PdfFactory()
    {
        Implementation = new T();
    }

    public override IPdfNativeDocument LoadDocument(string filename)
    {
        var doc = Implementation.LoadDocument(filename);
        // A provider failure comes back as null rather than an exception; every wrapped document
        // gets the shared RenderOptions.
        return doc == null ? null : new PdfNativeDocument(doc, RenderOptions);
    }

    #region IDisposable Support

    private bool disposedValue; // To detect redundant calls

    protected virtual void Dispose(bool disposing)
    {
        // The flag makes repeated Dispose calls release the provider only once.
        if (!disposedValue)
        {
            if (disposing)
            {
                Implementation?.Dispose();
            }

            disposedValue = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
    }

    #endregion
}
