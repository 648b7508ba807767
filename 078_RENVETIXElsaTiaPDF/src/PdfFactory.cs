/*
 * Wraps a pluggable PDF provider. The generic factory creates a T, forwards license setup and
 * document loading to it, and wraps each loaded document in a PdfDocument with the shared render
 * options. A static property holds one factory instance.
 */
using System;

namespace RENVETIX.ElsaTia.PDF
{
    public abstract class PdfFactory
    {
        public static PdfFactory Currrent { get; set; }
        public const double DpiScale = 1.3333333333333333;

        public abstract void InitializeLicense(string[] licenseStrings);
        public abstract IPdfDocument LoadDocument(string filename);

        public static PdfPageRenderOption RenderOptions => PdfPageRenderOption.Annotations;
    }

    /// <summary>
    /// The new() constraint lets the constructor create the provider itself, and this factory
    /// disposes that provider.
    /// </summary>
    public class PdfFactory<T> : PdfFactory, IDisposable where T : IPdfProviderImplementation, new()
    {
        private readonly T Implementation;

        private bool disposedValue;

        public PdfFactory()
        {
            Implementation = new T();
        }

        public override IPdfDocument LoadDocument(string filename)
        {
            var pdfDocument = Implementation.LoadDocument(filename);

            // Every document gets Annotations as its render option, because RenderOptions always
            // returns that fixed value.
            return new PdfDocument(pdfDocument, PdfFactory.RenderOptions);
        }

        public override void InitializeLicense(string[] licenseStrings)
        {
            Implementation.InitializeLicense(licenseStrings);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposedValue flag turns repeated Dispose calls into no-ops, so the provider is
            // disposed at most once.
            if (!disposedValue)
            {
                if (disposing)
                {
                    Implementation.Dispose();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
