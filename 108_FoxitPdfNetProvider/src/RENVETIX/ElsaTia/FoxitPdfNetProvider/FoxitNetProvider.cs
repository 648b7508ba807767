/*
 * Connects the Foxit PDF SDK to the provider interface. InitializeLicense hands license strings to
 * the library, and LoadDocument opens a file and wraps the resulting Foxit document in a document
 * implementation.
 */
using foxit.common;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.PDF;
using System;

namespace RENVETIX.ElsaTia.FoxitPdfNetProvider
{
    public class FoxitNetProvider : IPdfProviderImplementation, IDisposable
    {
        #region IPdfProviderImplementation

        /// <summary>
        /// Any code other than success becomes an ApplicationException with the code in its
        /// message, so callers can treat a normal return as success.
        /// </summary>
        internal static void AssertLastError(foxit.common.ErrorCode code)
        {
            if (code == ErrorCode.e_ErrSuccess)
            {
                return;
            }

            throw new ApplicationException(String.Format("Foxit Error # {0}".NlsNeutral(), code));
        }

        public void InitializeLicense(string[] licenseStrings)
        {
            // Only the first two entries are read, so an array with fewer than two throws
            // IndexOutOfRangeException.
            var err =  Library.Initialize(licenseStrings[0], licenseStrings[1]);
            if (err != ErrorCode.e_ErrSuccess)
            {
                throw new ApplicationException(String.Format("Foxit PDF Error # {0}".NlsNeutral(), err));
            }
        }

        public IPdfDocumentImplementation LoadDocument(string filename)
        {
            var fNet = new foxit.pdf.PDFDoc(filename);
            // Loads with an empty password, and a failed load throws before any wrapper is
            // created.
            AssertLastError(fNet.LoadW(String.Empty));
            return new FoxitNetPdfDocumentImplementation(fNet);
        }


        #endregion

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Frees no resources and only sets the flag, so repeated Dispose calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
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
}
