/*
 * Declares the COM view of an in-place object that has no window of its own. The runtime calls the
 * native object through its vtable. A ComImport interface holds only the methods it lists itself,
 * so the IOleWindow and IOleInPlaceObject methods are repeated first, in their native order, and
 * the windowless additions follow. PreserveSig makes callers receive the raw HRESULT instead of an
 * exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Native;
using RECT = RENVETIX.ElsaTia.Native.RECT;

namespace RENVETIX.ElsaTia.Com.Ole
{
    [ComImport]
    [Guid("1C2056CC-5EF4-101B-8BC8-00AA003E3B29")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceObjectWindowless : IOleInPlaceObject
    {
        #region IOleWindow

        [PreserveSig]
        HRESULT GetWindow(out IntPtr hwnd);
        [PreserveSig]
        HRESULT ContextSensitiveHelp([In, MarshalAs(UnmanagedType.Bool)] bool fEnterMode);

        #endregion

        #region IOleInPlaceObject

        [PreserveSig]
        HRESULT InPlaceDeactivate();
        [PreserveSig]
        HRESULT UIDeactivate();
        [PreserveSig]
        HRESULT SetObjectRects([In] COMRECT lprcPosRect, [In] COMRECT lprcClipRect);
        [PreserveSig]
        HRESULT ReactivateAndUndo();

        #endregion

        /// <summary>
        /// The object has no window, so the host forwards messages to it here, and the message
        /// result comes back through plResult.
        /// </summary>
        [PreserveSig]
        HRESULT OnWindowMessage(
            [In, MarshalAs(UnmanagedType.U4)] int msg,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr wParam,
            [In, MarshalAs(UnmanagedType.SysUInt)] IntPtr lParam,
            [MarshalAs(UnmanagedType.SysInt)] out IntPtr plResult);

        [PreserveSig]
        HRESULT GetDropTarget(
            [MarshalAs(UnmanagedType.Interface)] out Object ppDropTarget);

    }
}
