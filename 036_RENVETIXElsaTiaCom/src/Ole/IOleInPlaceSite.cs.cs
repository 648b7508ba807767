/*
 * Declares the container-side site that an in-place object calls back into while it activates,
 * deactivates and moves inside a host window. The two IOleWindow members are redeclared with new
 * at the top, so they take the first vtable slots after IUnknown. The remaining methods must keep
 * their native order. PreserveSig makes each call return its HRESULT rather than throw.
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
    [Guid("00000119-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceSite : IOleWindow
    {
        [PreserveSig]
        new HRESULT GetWindow(out IntPtr hwnd);

        [PreserveSig]
        new HRESULT ContextSensitiveHelp([In, MarshalAs(UnmanagedType.Bool)] bool fEnterMode);


        [PreserveSig]
        HRESULT CanInPlaceActivate();

        [PreserveSig]
        HRESULT OnInPlaceActivate();

        [PreserveSig]
        HRESULT OnUIActivate();

        /// <summary>
        /// Results flow outward. ppFrame and ppDoc are returned as interfaces, both COMRECT
        /// arguments are written through [Out], and lpFrameInfo is marshalled in both directions.
        /// </summary>
        [PreserveSig]
        HRESULT GetWindowContext(
            [MarshalAs(UnmanagedType.Interface)] out IOleInPlaceFrame ppFrame,
            [MarshalAs(UnmanagedType.Interface)] out IOleInPlaceUIWindow ppDoc,
            [Out] COMRECT lprcPosRect,
            [Out] COMRECT lprcClipRect,
            [In, Out] OLEINPLACEFRAMEINFO lpFrameInfo);

        [PreserveSig]
        HRESULT Scroll([In] RefSIZE scrollExtant);

        [PreserveSig]
        HRESULT OnUIDeactivate([In, MarshalAs(UnmanagedType.Bool)] bool fUndoable);

        [PreserveSig]
        HRESULT OnInPlaceDeactivate();

        [PreserveSig]
        HRESULT DiscardUndoState();

        [PreserveSig]
        HRESULT DeactivateAndUndo();

        [PreserveSig]
        HRESULT OnPosRectChange([In] COMRECT lprcPosRect);
    }
}
