/*
 * Owns a native bitmap handle and destroys it once when the handle is released; zero and -1 count
 * as invalid, so neither value is ever destroyed.
 */
using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
    [SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
    [SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
    internal class FpdfBitmapHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        /// <summary>
        /// Private and parameterless, so instances come from interop marshalling rather than from
        /// code.
        /// </summary>
        FpdfBitmapHandle()
            : base(ownsHandle: true)
        {
        }

        protected override bool ReleaseHandle()
        {
            NativeMethods.FPDFBitmap_Destroy(handle);
            return true;
        }
    }
}
