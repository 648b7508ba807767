/*
 * Owns a native text page handle and closes it once when released; zero and -1 count as invalid
 * and are never closed.
 */
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
	[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
	[SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
	public class FpdfTextHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		/// <summary>
		/// Private, so only interop marshalling can create instances.
		/// </summary>
		FpdfTextHandle()
			: base(ownsHandle: true)
		{
		}

		protected override bool ReleaseHandle()
		{
			NativeMethods.FPDFText_ClosePage(handle);
			return true;
		}
	}
}
