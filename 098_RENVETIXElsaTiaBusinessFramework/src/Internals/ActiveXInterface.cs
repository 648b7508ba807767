/*
 * Answers COM QueryInterface calls for derived objects by asking GetInterfaceType which managed
 * interface an IID maps to, then returning a COM pointer for that type. Both the lookup and a miss
 * are logged through the inherited Trace helpers with the interface name.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Diagnostics;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals
{
	public abstract class ActiveXInterface : ActiveXTracedObject, ICustomQueryInterface
	{
		/// <summary>
		/// Derived classes return the managed interface type for an IID, or null when it isn't
		/// exposed; null yields NotHandled.
		/// </summary>
		protected abstract Type GetInterfaceType(Guid iid);
		
		internal ActiveXInterface(ActiveXTraceCoordinator traceCoordinator)
		: 
		base(traceCoordinator)
		{
		}
		
		#region ICustomQueryInterface Members
		
		CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid riid, out IntPtr ppv)
		{
			// riid is a ref parameter, which anonymous methods cannot capture, so it is copied to
			// a local.
			Guid iid = riid;
			ppv = IntPtr.Zero;
			CustomQueryInterfaceResult result = Trace<IntPtr, CustomQueryInterfaceResult>(Diagnostics.Interface.ICustomQueryInterface, "GetInterface", delegate()
			{return string.Format("iid: {0}".NlsNeutral(), Diagnostic.GetInterfaceName(iid));
				}
			, out ppv, delegate(out IntPtr pInterface)
			{
				pInterface = IntPtr.Zero;
				Type traceType = GetInterfaceType(iid);
				if (traceType != null)
				{
					try
					{
						// Ignore mode keeps the runtime from calling back into this GetInterface,
						// which would recurse.
						pInterface = Marshal.GetComInterfaceForObject(this, traceType, CustomQueryInterfaceMode.Ignore);
						Debug.Assert(pInterface != IntPtr.Zero, ("Expected Marshal.GetComInterfaceForObject to either cast an " + "InvalidCastException or return a valid interface pointer").NlsNeutral());
						return CustomQueryInterfaceResult.Handled;
					}
					catch (InvalidCastException)
					{
					}
				}
				return CustomQueryInterfaceResult.NotHandled;
			}
			);
			// NotHandled lets the runtime fall back to its default interface lookup.
			if (result != CustomQueryInterfaceResult.NotHandled)
			{
				return result;
			}
			else
			{
				return Trace<CustomQueryInterfaceResult>(Diagnostics.Interface.ICustomQueryInterface, "GetInterfaceMissing".NlsNeutral(), delegate()
					{
						return string.Format("iid: {0}".NlsNeutral(), Diagnostic.GetInterfaceName(iid));
					}, delegate()
					{
						return CustomQueryInterfaceResult.NotHandled;
					});
			}
		}
		#endregion
	}
}
