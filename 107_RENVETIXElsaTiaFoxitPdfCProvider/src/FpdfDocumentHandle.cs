/*
 * Owns an open native PDF document and closes it when released, at most once; zero and -1 count as
 * invalid and are never closed.
 */
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    internal class FpdfDocumentHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        /// <summary>
        /// Only interop marshalling can create this handle, because the constructor is private.
        /// </summary>
        FpdfDocumentHandle()
            : base(ownsHandle: true)
        {
        }

        protected override bool ReleaseHandle()
        {
            NativeMethods.FPDF_CloseDocument(handle);
            return true;
        }
    }
}
