/*
 * Declares the document or frame window interface through which an in-place object negotiates
 * border space and reports the active object. The IOleWindow members are redeclared with new first
 * so the native vtable order holds. PreserveSig returns HRESULTs instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Native;
using RECT = RENVETIX.ElsaTia.Native.RECT;

namespace RENVETIX.ElsaTia.Com.Ole
{
    [ComImport]
    [Guid("00000115-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IOleInPlaceUIWindow : IOleWindow
    {
        [PreserveSig]
        new HRESULT GetWindow(out IntPtr hwnd);

        [PreserveSig]
        new HRESULT ContextSensitiveHelp([In, MarshalAs(UnmanagedType.Bool)] bool fEnterMode);


        [PreserveSig]
        HRESULT GetBorder([Out] COMRECT lprectBorder);

        [PreserveSig]
        HRESULT RequestBorderSpace([In] COMRECT pborderwidths);

        [PreserveSig]
        HRESULT SetBorderSpace([In] COMRECT pborderwidths);

        [PreserveSig]
        HRESULT SetActiveObject(
            [In, MarshalAs(UnmanagedType.Interface)] IOleInPlaceActiveObject pActiveObject,
            [In, MarshalAs(UnmanagedType.LPWStr)] string pszObjName);
    }
}
