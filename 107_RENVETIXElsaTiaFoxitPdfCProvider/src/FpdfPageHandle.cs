using System.Security;
using System.Security.Permissions;
using Microsoft.Win32.SafeHandles;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
	[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
	[SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
	public class FpdfPageHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		FpdfPageHandle()
			: base(ownsHandle: true)
		{
		}

		protected override bool ReleaseHandle()
		{
			NativeMethods.FPDF_ClosePage(handle);
			return true;
		}
	}
}
