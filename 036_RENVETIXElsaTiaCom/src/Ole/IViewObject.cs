/*
 * Declares the COM drawing interfaces that an embedded object exposes so a container can render it
 * into a device context, freeze and unfreeze its view, and register for view-change notifications,
 * with IViewObject2 adding GetExtent. Every method keeps PreserveSig, so a failure comes back as
 * the returned HRESULT rather than as an exception, and callers must check it. Both interfaces are
 * IUnknown-based, so their methods are bound by vtable position and must stay in declaration
 * order.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

// ReSharper disable InconsistentNaming

namespace RENVETIX.ElsaTia.Com.Ole;
	
	[ComImport, Guid("0000010d-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IViewObject
	{
		/// <summary>
		/// Draw takes the first slot after the IUnknown methods, so inserting or reordering any
		/// member here shifts every later slot.
		/// </summary>
		[PreserveSig]
			HRESULT Draw(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT2 dwDrawAspect,
			[In] int lindex,
			[In] IntPtr pvAspect,
			[In] DVTARGETDEVICE ptd,
			[In] IntPtr hdcTargetDev,
			[In] IntPtr hdcDraw,
			[In] COMRECT lprcBounds,
			[In] COMRECT lprcWBounds,
			[In] IntPtr pfnContinue,
			[In] int dwContinue
			);

		[PreserveSig]
			HRESULT GetColorSet(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT dwDrawAspect,
			[In] int lindex,
			[In] IntPtr pvAspect,
			[In] DVTARGETDEVICE ptd,
			[In] IntPtr hicTargetDev,
			[Out] LOGPALETTE ppColorSet
			);

		[PreserveSig]
			HRESULT Freeze(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT dwDrawAspect,
			[In] int lindex,
			[In] IntPtr pvAspect,
			[Out] IntPtr pdwFreeze
			);

		/// <summary>
		/// Unfreeze takes the cookie that Freeze wrote through pdwFreeze.
		/// </summary>
		[PreserveSig]
			HRESULT Unfreeze([In, MarshalAs(UnmanagedType.U4)] int dwFreeze);

		[PreserveSig]
			HRESULT SetAdvise(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT aspects,
			[In, MarshalAs(UnmanagedType.U4)] int advf,
			[In, MarshalAs(UnmanagedType.Interface)] IAdviseSink pAdvSink
			);

		[PreserveSig]
			HRESULT GetAdvise(
			[In, Out, MarshalAs(UnmanagedType.LPArray)] int[] paspects,
			[In, Out, MarshalAs(UnmanagedType.LPArray)] int[] advf,
			[In, Out, MarshalAs(UnmanagedType.LPArray)] IAdviseSink[] pAdvSink
			);
	}



	/// <summary>
	/// Every IViewObject member is redeclared with new, in the same order, because a ComImport
	/// interface only gets the vtable slots it declares itself, so GetExtent lands in the next
	/// slot.
	/// </summary>
	[ComImport, Guid("00000127-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IViewObject2 : IViewObject
	{
		#region IViewObject Members
		[PreserveSig]
			new HRESULT Draw(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT2 dwDrawAspect,
			[In] int lindex,
			[In] IntPtr pvAspect,
			[In] DVTARGETDEVICE ptd,
			[In] IntPtr hdcTargetDev,
			[In] IntPtr hdcDraw,
			[In] COMRECT lprcBounds,
			[In] COMRECT lprcWBounds,
			[In] IntPtr pfnContinue,
			[In] int dwContinue
			);

		[PreserveSig]
			new HRESULT GetColorSet(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT dwDrawAspect,
			[In] int lindex,
			[In] IntPtr pvAspect,
			[In] DVTARGETDEVICE ptd,
			[In] IntPtr hicTargetDev,
			[Out] LOGPALETTE ppColorSet
			);

		[PreserveSig]
			new HRESULT Freeze(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT dwDrawAspect,
			[In] int lindex,
			[In] IntPtr pvAspect,
			[Out] IntPtr pdwFreeze
			);

		[PreserveSig]
			new HRESULT Unfreeze([In, MarshalAs(UnmanagedType.U4)] int dwFreeze);

		[PreserveSig]
			new HRESULT SetAdvise(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT aspects,
			[In, MarshalAs(UnmanagedType.U4)] int advf,
			[In, MarshalAs(UnmanagedType.Interface)] IAdviseSink pAdvSink
			);

		[PreserveSig]
			new HRESULT GetAdvise(
			[In, Out, MarshalAs(UnmanagedType.LPArray)] int[] paspects,
			[In, Out, MarshalAs(UnmanagedType.LPArray)] int[] advf,
			[In, Out, MarshalAs(UnmanagedType.LPArray)] IAdviseSink[] pAdvSink
			);

		#endregion

		/// <summary>
		/// GetExtent is the only slot IViewObject2 adds, and it reports the object's size for the
		/// given aspect into lpsizel.
		/// </summary>
		[PreserveSig]
			HRESULT GetExtent(
			[In, MarshalAs(UnmanagedType.U4)] DVASPECT2 dwDrawAspect,
			[In] int lindex,
			[In] DVTARGETDEVICE ptd,
			[Out] RefSIZE lpsizel
			);
	}
