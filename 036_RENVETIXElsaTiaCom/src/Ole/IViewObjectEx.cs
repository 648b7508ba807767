/*
 * Declares IViewObjectEx, the extended view interface that adds rectangle, view-status,
 * hit-testing and natural-extent queries on top of IViewObject2, along with the OleVerb and
 * VIEWSTATUS enums used with it. As with the base interfaces, each inherited method is redeclared
 * with new in base order so the added members land in the correct vtable slots.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.Native;

// ReSharper disable InconsistentNaming

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// Standard OLE verb numbers: 0 is the primary verb, and the predefined verbs are negative, running
/// down to -6.
/// </summary>
public enum OleVerb
{
    Primary = 0,
    Show = -1,
    Open = -2,
    Hide = -3,
    UiActivate = -4,
    InPlaceActivate = -5,
    DiscardUndoState = -6
}

/// <summary>
/// Each value is a distinct power of two, so GetViewStatus can report several at once, for example
/// 5 for opaque together with an opaque aspect.
/// </summary>
public enum VIEWSTATUS
{
	VIEWSTATUS_OPAQUE = 1,
	VIEWSTATUS_SOLIDBKGND = 2,
	VIEWSTATUS_DVASPECTOPAQUE = 4,
	VIEWSTATUS_DVASPECTTRANSPARENT = 8,
	VIEWSTATUS_SURFACE = 16,
	VIEWSTATUS_3DSURFACE = 32
}

[ComImport, Guid("3AF24292-0C96-11CE-A0CF-00AA00600AB8"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IViewObjectEx : IViewObject2
{
	#region IViewObject2 members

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

	[PreserveSig]
	new HRESULT GetExtent(
		[In, MarshalAs(UnmanagedType.U4)] DVASPECT2 dwDrawAspect,
		[In] int lindex,
		[In] DVTARGETDEVICE ptd,
		[Out] RefSIZE lpsizel
	);
	#endregion

	[PreserveSig]
	HRESULT GetRect(
		[In, MarshalAs(UnmanagedType.U4)] DVASPECT2 dwAspect,
		[In, Out] ref RECT pRect
	);

	[PreserveSig]
	HRESULT GetViewStatus(out VIEWSTATUS pdwStatus);
	
	/// <summary>
	/// QueryHitPoint and QueryHitRect take the bounds and location rectangles as in references, so
	/// the RECT is passed by pointer without being copied back, and lCloseHint gives the distance
	/// within which a hit counts as close.
	/// </summary>
	[PreserveSig]
	HRESULT QueryHitPoint(
		[In, MarshalAs(UnmanagedType.U4)] DVASPECT2 dwAspect,
		[In] in RECT pRectBounds,
		[In] RefPOINT ptlLoc,
		[In] int lCloseHint,
		[Out] out HITRESULT pHitResult
	);


	[PreserveSig]
	HRESULT QueryHitRect 
	(
		[In, MarshalAs(UnmanagedType.U4)] DVASPECT2 dwAspect,
		[In] in RECT pRectBounds,
		[In] in RECT pRectLoc,
		[In] int lCloseHint,
		[Out] out HITRESULT pHitResult
	);

	
	[PreserveSig]
	HRESULT GetNaturalExtent(
		[In, MarshalAs(UnmanagedType.U4)] DVASPECT dwAspect,
		[In] int lindex,
		[In, MarshalAs(UnmanagedType.LPStruct)] DVTARGETDEVICE ptd,
		[In] IntPtr hicTargetDev,
		[In] DVEXTENTINFO pExtentInfo,
		[Out] RefSIZE pSizel
	);
}
