/*
 * Backend entry point: opens a document implementation from a file name and takes license strings.
 */
using System;

namespace RENVETIX.ElsaTia.PDF {
    public interface IPdfProviderImplementation : IDisposable {
        IPdfDocumentImplementation LoadDocument(string filename);
        void InitializeLicense(string[] licenseStrings);
    }
}
