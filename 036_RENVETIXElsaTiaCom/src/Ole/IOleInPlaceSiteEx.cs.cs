/*
 * Extends the in-place site with activation and deactivation calls that carry a no-redraw hint,
 * plus a request for UI activation. A ComImport interface carries only the methods it declares.
 * For that reason every IOleWindow and IOleInPlaceSite member is redeclared with new ahead of the
 * three extended members, keeping the native vtable order. Reordering or dropping any of these
 * lines shifts every later slot.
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
    [Guid("9C2CAD80-3424-11CF-B670-00AA004CD6D8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceSiteEx : IOleInPlaceSite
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

        /// <summary>
        /// The site reports through pfNoRedraw, marshalled as a Win32 BOOL, whether the object may
        /// skip redrawing. ACTIVATEFLAGS is passed as an unsigned 32-bit value.
        /// </summary>
        [PreserveSig]
        HRESULT OnInPlaceActivateEx([MarshalAs(UnmanagedType.Bool)] out bool pfNoRedraw, [In, MarshalAs(UnmanagedType.U4)] ACTIVATEFLAGS dwFlags);

        /// <summary>
        /// fNoRedraw crosses as a four-byte Win32 BOOL, not a one-byte bool.
        /// </summary>
        [PreserveSig]
        HRESULT OnInPlaceDeactivateEx([In, MarshalAs(UnmanagedType.Bool)] bool fNoRedraw);

        [PreserveSig]
        HRESULT RequestUIActivate();

        #endregion
    }
}
