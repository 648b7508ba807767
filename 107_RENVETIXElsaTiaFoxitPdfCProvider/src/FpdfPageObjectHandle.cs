/*
 * Wraps a page object handle whose release does nothing natively, so disposing it frees no engine
 * resource; zero and -1 count as invalid.
 */
using Microsoft.Win32.SafeHandles;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
	[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
	[SecurityPermission(SecurityAction.InheritanceDemand, UnmanagedCode = true)]
	internal class FpdfPageObjectHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		FpdfPageObjectHandle()
			: base(ownsHandle: true)
		{
		}

		/// <summary>
		/// Returns success without calling into the engine.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			return true;
		}
	}
}
