/*
 * Exception raised when an imported transfer bundle project cannot be processed, for example a
 * malformed query term.
 */
using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundle.Import.ModelProcessing
{
    public class TransferBundleProjectProcessorException : Exception
    {
        public TransferBundleProjectProcessorException() { }

        public TransferBundleProjectProcessorException(string message) : base(message) { }

        public TransferBundleProjectProcessorException(string message, Exception inner) : base(message, inner) { }
    }
}
