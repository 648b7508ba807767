/*
 * Wraps a raw native page object pointer. The wrapper does not release it, so it is meaningful
 * only while its page stays loaded. One subclass per object type lets callers filter by type, as
 * GetImageObjects does, and the base class computes the bounding box.
 */
using System;
using System.Security.Permissions;
using System.Runtime.ConstrainedExecution;
using System.Security;
using Microsoft.Win32.SafeHandles;
using System.Windows;

namespace RENVETIX.ElsaTia.FoxitPdfCProvider
{
	public class FpdfPageObject
	{
		private readonly IntPtr Handle;

		protected FpdfPageObject(IntPtr handle)
		{
			Handle = handle;
		}

		public Rect GetBoundingBox()
		{
			double left, right, bottom, top;
			NativeMethods.FPDFPageObj_GetBBox(Handle, out left, out bottom, out right, out top);
			Rect retVal;
			if (top < bottom)
			{
				var temp = top;
				top = bottom;
				bottom = temp;
			}
			retVal = new Rect(left, top, right - left, top - bottom);
			return retVal;
		}
	}

	public class FpdfImageObject : FpdfPageObject
	{
		internal FpdfImageObject(IntPtr handle) : base(handle) { }
	}

	public class FpdfFormObject : FpdfPageObject
	{
		internal FpdfFormObject(IntPtr handle) : base(handle) { }
	}

	public class FpdfTextObject : FpdfPageObject
	{
		internal FpdfTextObject(IntPtr handle) : base(handle) { }
	}

	public class FpdfPathObject : FpdfPageObject
	{
		internal FpdfPathObject(IntPtr handle) : base(handle) { }
	}

	public class FpdfShadingObject : FpdfPageObject
	{
		internal FpdfShadingObject(IntPtr handle) : base(handle) { }
	}

}
