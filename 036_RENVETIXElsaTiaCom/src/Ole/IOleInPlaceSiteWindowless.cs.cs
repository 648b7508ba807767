/*
 * Extends the Ex site with the services a windowless object needs from its container: mouse
 * capture, keyboard focus, device contexts, invalidation, scrolling, rectangle adjustment and
 * default message handling. All IOleWindow, IOleInPlaceSite and IOleInPlaceSiteEx members are
 * redeclared with new first, in native order, because the ComImport vtable holds only the methods
 * listed here. The windowless members follow. With PreserveSig, status comes back as an HRESULT,
 * and GetCapture and GetFocus take no out parameter, so their answer is carried in that HRESULT.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Native;
using RECT = RENVETIX.ElsaTia.Native.RECT;

namespace RENVETIX.ElsaTia.Com.Ole
{
    [ComImport]
    [Guid("922EADA0-3424-11CF-B670-00AA004CD6D8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceSiteWindowless : IOleInPlaceSiteEx
    {
        #region IOleInPlaceSite

        [PreserveSig]
        new HRESULT GetWindow(out IntPtr hwnd);

        [PreserveSig]
        new HRESULT ContextSensitiveHelp([In, MarshalAs(UnmanagedType.Bool)] bool fEnterMode);


        [PreserveSig]
        new HRESULT CanInPlaceActivate();

        [PreserveSig]
        new HRESULT OnInPlaceActivate();

        [PreserveSig]
        new HRESULT OnUIActivate();

        [PreserveSig]
        new HRESULT GetWindowContext(
            [MarshalAs(UnmanagedType.Interface)] out IOleInPlaceFrame ppFrame,
            [MarshalAs(UnmanagedType.Interface)] out IOleInPlaceUIWindow ppDoc,
            [Out] COMRECT lprcPosRect,
            [Out] COMRECT lprcClipRect,
            [In, Out] OLEINPLACEFRAMEINFO lpFrameInfo);

        [PreserveSig]
        new HRESULT Scroll([In] RefSIZE scrollExtant);

        [PreserveSig]
        new HRESULT OnUIDeactivate([In, MarshalAs(UnmanagedType.Bool)] bool fUndoable);

        [PreserveSig]
        new HRESULT OnInPlaceDeactivate();

        [PreserveSig]
        new HRESULT DiscardUndoState();

        [PreserveSig]
        new HRESULT DeactivateAndUndo();

        [PreserveSig]
        new HRESULT OnPosRectChange([In] COMRECT lprcPosRect);

        #endregion

        #region IOleInPlaceSiteEx

        [PreserveSig]
        new HRESULT OnInPlaceActivateEx([MarshalAs(UnmanagedType.Bool)] out bool pfNoRedraw, [In, MarshalAs(UnmanagedType.U4)] ACTIVATEFLAGS dwFlags);

        [PreserveSig]
        new HRESULT OnInPlaceDeactivateEx([In, MarshalAs(UnmanagedType.Bool)] bool fNoRedraw);

        [PreserveSig]
        new HRESULT RequestUIActivate();

        #endregion

        [PreserveSig]
        HRESULT CanWindowlessActivate();
        [PreserveSig]
        HRESULT GetCapture();
        [PreserveSig]
        HRESULT SetCapture([In, MarshalAs(UnmanagedType.Bool)] bool fCapture);
        [PreserveSig]
        HRESULT GetFocus();
        [PreserveSig]
        HRESULT SetFocus([In, MarshalAs(UnmanagedType.Bool)] bool fFocus);
        /// <summary>
        /// The site hands back a device context in phDC, and it is given back through ReleaseDC
        /// below. grfFlags is marshalled as an unsigned 32-bit value and pRect by pointer.
        /// </summary>
        [PreserveSig]
        HRESULT GetDC([In, MarshalAs(UnmanagedType.LPStruct)] RECT pRect, [In, MarshalAs(UnmanagedType.U4)] int grfFlags, out IntPtr phDC);
        [PreserveSig]
        HRESULT ReleaseDC([In] IntPtr hDC);
        [PreserveSig]
        HRESULT InvalidateRect([In, MarshalAs(UnmanagedType.LPStruct)] RECT pRect, [In, MarshalAs(UnmanagedType.Bool)] bool fErase);
        [PreserveSig]
        HRESULT InvalidateRgn([In] IntPtr hRGN, [In, MarshalAs(UnmanagedType.Bool)] bool fErase);
        [PreserveSig]
        HRESULT ScrollRect([In] int dx, [In] int dy, [In, MarshalAs(UnmanagedType.LPStruct)] RECT pRectScroll, [In, MarshalAs(UnmanagedType.LPStruct)] RECT pRectClip);
        /// <summary>
        /// prc is passed by reference in both directions, so the site can adjust the rectangle in
        /// place.
        /// </summary>
        [PreserveSig]
        HRESULT AdjustRect([In, Out] ref RECT prc);
        /// <summary>
        /// Hands a message the object did not handle to the container's default processing, and the
        /// message result comes back in plResult.
        /// </summary>
        [PreserveSig]
        HRESULT OnDefWindowMessage([In] int msg, [In] IntPtr wParam, [In] IntPtr lParam, [MarshalAs(UnmanagedType.SysInt)] out IntPtr plResult);
    }
}
