/*
 * Binds the native PDF library to the provider interface. The static InitializeLibrary starts the
 * library, unlocks it and sets its module path to this assembly's folder. LoadDocument opens a
 * file and wraps the native handle in an FpdfDocumentImplementation. After a native call,
 * CheckLastError reads the library's last error code and ThrowException turns it into one of the
 * Fpdf exception types. Initialisation is static but teardown happens in instance Dispose, so the
 * library must be initialised before any load and destroyed only after all work is done.
 */
using RENVETIX.ElsaTia.PDF;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Common;
using System.IO;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
    /// <summary>
    /// Implementation of the PDF API with Foxit SDK 3.0.
    /// </summary>
    public class FoxitSdk3Provider : IPdfProviderImplementation, IDisposable
    {
        /// <summary>
        /// Pixel layouts that are handed to native bitmap calls as their int value;
        /// FpdfBitmap.Create casts this enum directly.
        /// </summary>
        public enum FpdfDIBFormat : int
        {
            None = 0,
            Gray = 0x1,
            BGR = 0x2,
            BGRx = 0x3,
            BGRA = 0x4
        }

        public static void CheckLastError()
        {
            // Must run straight after the native call it checks, because it reads the library's
            // last error code rather than a result returned by that call.
            var err = (ErrorCode) NativeMethods.FPDF_GetLastError();
            if (err != ErrorCode.FPDF_ERR_SUCCESS)
                ThrowException(err);
        }

        private static void ThrowException(ErrorCode error)
        {
            // Codes not listed here, and success itself, leave the switch and return without
            // throwing.
            switch (error)
            {
                case ErrorCode.FPDF_ERR_SUCCESS:
                    break;
                    
                case ErrorCode.FPDF_ERR_UNKNOWN:
                    throw new Exceptions.FpdfUnknownException();

                case ErrorCode.FPDF_ERR_FILE:
                    throw new Exceptions.FpdfFileException();

                case ErrorCode.FPDF_ERR_FORMAT:
                    throw new Exceptions.FpdfFormatException();

                case ErrorCode.FPDF_ERR_PASSWORD:
                    throw new Exceptions.FpdfPasswordException();

                case ErrorCode.FPDF_ERR_SECURITY:
                    throw new Exceptions.FpdfSecurityException();

                case ErrorCode.FPDF_ERR_PAGE:
                    throw new Exceptions.FpdfPageException();
            }
        }

        /// <summary>
        /// Initialize the PDF library.
        /// </summary>
        public static void InitializeLibrary(string license, string unlockCode)
        {

            // set module path
            var executable = typeof(FoxitSdk3Provider).Assembly;
            // FPDF_InitLibrary receives the HINSTANCE of this assembly's first module, and this
            // happens before the unlock and the module path are set.
            var modules = executable.GetModules();
            var hinst = Marshal.GetHINSTANCE(modules[0]);
            NativeMethods.FPDF_InitLibrary(hinst);
            
            NativeMethods.FPDF_UnlockDLL( license, unlockCode );

            // The module path becomes the directory of this assembly's file, resolved to a full
            // path first.
            var modpath = Path.GetDirectoryName(Path.GetFullPath(executable.Location));
            NativeMethods.FPDF_SetModulePath(null, modpath);
        }

        public void InitializeLicense(string[] licenseStrings)
        {
            // Anything other than exactly two strings returns silently and leaves the library
            // uninitialised; index 0 is the license and index 1 the unlock code.
            if (licenseStrings == null || licenseStrings.Length != 2)
            {
                return;
            }

            InitializeLibrary(licenseStrings[0], licenseStrings[1]);
        }

        /// <summary>
        /// Load a document from file.
        /// </summary>
        /// <param name="filename">Path of the PDF file.</param>
        /// <returns>PDF document if the method succeeds, throws on error.</returns>
        public IPdfDocumentImplementation LoadDocument( string filename )
        {
            Contract.RequiresNotNull( filename, "filename" );

            // No password is supplied. If the library then reports FPDF_ERR_PASSWORD,
            // CheckLastError throws FpdfPasswordException and no wrapper is built.
            var doc = NativeMethods.FPDF_LoadDocument( filename, string.Empty );
            CheckLastError();

            return new FpdfDocumentImplementation( doc );
        }

        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Nothing managed is released here; the native teardown below runs whatever the
                // value of disposing.
                if (disposing)
                {
                }

                // unload Foxit DLL
                NativeMethods.FPDF_DestroyLibrary();

                // The flag makes repeated Dispose calls skip FPDF_DestroyLibrary.
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
