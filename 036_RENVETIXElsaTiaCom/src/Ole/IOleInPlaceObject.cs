using System;
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// Manages an in-place object's display and user interface (UI)
/// when the object is active in place.
/// </summary>
/// <remarks>The methods of this interface are used by an inplace
/// container to deactivate the inplace object, to undo its
/// activation and to move or clip it.</remarks>
[ComImport]
[Guid("00000113-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleInPlaceObject : IOleWindow
{
  /// <summary>
  /// Redeclared IOleWindow members keep the first two vtable slots; the methods after them must
  /// stay in native order.
  /// </summary>
  [PreserveSig]
  new HRESULT GetWindow(
    out IntPtr hwnd);

  [PreserveSig]
  new HRESULT ContextSensitiveHelp(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fEnterMode);

  [PreserveSig]
  HRESULT InPlaceDeactivate();

  [PreserveSig]
  HRESULT UIDeactivate();

  [PreserveSig]
  HRESULT SetObjectRects(
    [In]
    COMRECT lprcPosRect,
    [In]
    COMRECT lprcClipRect);

  [PreserveSig]
  HRESULT ReactivateAndUndo();
}
