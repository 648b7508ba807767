/*
 * Declares two in-place activation interfaces. The container drives the active object with
 * keyboard, activation, border and modeless events. The object calls back to the frame to
 * negotiate border space, merge menus and show status text. Both derive from window interfaces and
 * first redeclare the inherited methods with new, because COM interop builds each vtable only from
 * an interface's own declarations, so slot order must match the native layout. Every method uses
 * PreserveSig and returns an HRESULT.
 */
using System;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Native;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// Provides a channel between an in-place object and the frame
/// and document windows of its container.
/// </summary>
/// <seealso cref="IOleInPlaceObject">IOleInPlaceObject</seealso>
[ComImport]
[Guid("00000117-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleInPlaceActiveObject : IOleWindow
{
  [PreserveSig]
  new HRESULT GetWindow(
    out IntPtr hwnd);

  [PreserveSig]
  new HRESULT ContextSensitiveHelp(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fEnterMode);

  /// <summary>
  /// The MSG is passed by reference so the native side receives a pointer to it.
  /// </summary>
  [PreserveSig]
  HRESULT TranslateAccelerator(
    [In]
    ref System.Windows.Interop.MSG lpmsg);

  [PreserveSig]
  HRESULT OnFrameWindowActivate(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fActivate);

  [PreserveSig]
  HRESULT OnDocWindowActivate(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fActivate);

  /// <summary>
  /// The RECT is passed by reference, as the native method takes a rectangle pointer.
  /// </summary>
  [PreserveSig]
  HRESULT ResizeBorder(
    [In]
    ref RECT prcBorder,
    [In]
    IOleInPlaceUIWindow pUIWindow,
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fFrameWindow);

  [PreserveSig]
  HRESULT EnableModeless(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fEnable);
}

[ComImport]
[Guid("00000116-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleInPlaceFrame : IOleInPlaceUIWindow
{
  [PreserveSig]
  new HRESULT GetWindow(
    out IntPtr hwnd);

  [PreserveSig]
  new HRESULT ContextSensitiveHelp(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fEnterMode);

  /// <summary>
  /// Out marks the COMRECT as filled in by the callee.
  /// </summary>
  [PreserveSig]
  new HRESULT GetBorder(
    [Out]
    COMRECT lprectBorder);

  [PreserveSig]
  new HRESULT RequestBorderSpace(
    [In]
    COMRECT pborderwidths);

  [PreserveSig]
  new HRESULT SetBorderSpace(
    [In]
    COMRECT pborderwidths);

  [PreserveSig]
  new HRESULT SetActiveObject(
    [In, MarshalAs(UnmanagedType.Interface)]
    IOleInPlaceActiveObject pActiveObject,
    [In, MarshalAs(UnmanagedType.LPWStr)]
    string pszObjName);

  /// <summary>
  /// InsertMenus is the frame's first own slot, so moving any declaration above it shifts every
  /// later vtable entry.
  /// </summary>
  [PreserveSig]
  HRESULT InsertMenus(
    [In]
    IntPtr hmenuShared,
    [In, Out]
    OLEMENUGROUPWIDTHS lpMenuWidths);

  [PreserveSig]
  HRESULT SetMenu(
    [In]
    IntPtr hmenuShared,
    [In]
    IntPtr holemenu,
    [In]
    IntPtr hwndActiveObject);

  [PreserveSig]
  HRESULT RemoveMenus(
    [In]
    IntPtr hmenuShared);

  [PreserveSig]
  HRESULT SetStatusText(
    [In, MarshalAs(UnmanagedType.LPWStr)]
    string pszStatusText);

  [PreserveSig]
  HRESULT EnableModeless(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fEnable);

  /// <summary>
  /// wID is marshaled as an unsigned 16-bit value.
  /// </summary>
  [PreserveSig]
  HRESULT TranslateAccelerator(
    [In]
    ref System.Windows.Interop.MSG lpmsg,
    [In, MarshalAs(UnmanagedType.U2)]
    short wID);
}
