/*
 * Owns the pdfium library lifetime and opens PDF files as provider documents: the constructor
 * initialises the native library, Dispose tears it down once, and LoadDocument wraps each opened
 * native document in a PdfiumProviderDocument.
 */
using System;
using System.Text;

namespace RENVETIX.ElsaTia.Common.Pdf.Provider
{
    public class PdfiumProvider : IPdfProvider, IDisposable
    {
        /// <summary>
        /// Static, so document loads from all provider instances are serialised on one lock.
        /// </summary>
        private static readonly object LockObject = new object();

        private bool _disposed;

        public PdfiumProvider()
        {
            var config = new FPDF_LIBRARY_CONFIG
            {
                Version = 2,
                PUserFontPaths = IntPtr.Zero, // no custom font path
                PIsolate = IntPtr.Zero,       // no special isolate
                V8EmbedderSlot = 0            // no V8 Engine active
            };

            PdfiumDllImportWrapper.FPDF_InitLibraryWithConfig(ref config);
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            Destroy();
            _disposed = true;
        }

        private void Destroy() => PdfiumDllImportWrapper.FPDF_DestroyLibrary();

        public IPdfProviderDocument LoadDocument(string filename)
        {
            lock (LockObject)
            {
                // The trailing NUL turns the UTF-8 bytes into a C string that the native loader
                // can read.
                var passwordUtf8EncodedBytes = Encoding.UTF8.GetBytes(filename + "\0");
                var nativeDocument = IntPtr.Zero;
                // The one-byte zeroed array goes in as the password argument, a C string of length
                // zero.
                nativeDocument = PdfiumDllImportWrapper.FPDF_LoadDocument(passwordUtf8EncodedBytes, new byte[1]);
                // A failed open yields null rather than an exception, so callers must check the
                // result.
                return nativeDocument != IntPtr.Zero ? new PdfiumProviderDocument(nativeDocument) : null;
            }
        }
    }
}
