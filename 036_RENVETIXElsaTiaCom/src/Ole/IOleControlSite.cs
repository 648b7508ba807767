using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using RENVETIX.ElsaTia.Com.Com;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>Site interface for OLE containers that contain OLE controls.</summary>
[ComImport]
[Guid("B196B289-BAB4-101A-B69C-00AA00341D07")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleControlSite
{
  /// <summary>
  ///   Informs the container that some properties or the behavior of the control has
  ///   changed.
  /// </summary>
  /// <remarks>
  ///   After the control calls OnControlInfoChanged,
  ///   the container calls IOleControl::GetControlInfo.
  ///</remarks>
  [PreserveSig]
  HRESULT OnControlInfoChanged();

  /// <summary>Locks the control's in-place active state, or unlocks it.</summary>
  /// <param name="fLock">
  ///   If nonzero, this is a request
  ///   to keep the control in-place active. If zero, the control may be deactivated.
  /// </param>
  /// <remarks>
  ///   This method returns S_OK, S_FALSE, or an error.
  /// </remarks>
  [PreserveSig]
  HRESULT LockInPlaceActive(int fLock);


  /// <summary>Returns an IDispatch interface through which the control can access extended properties.</summary>
  /// <param name="ppDisp">
  ///   Out: Pointer to the <b>IDispatch</b> interface the container wants to expose.
  /// </param>
  /// <remarks>
  ///   This method
  ///   returns S_OK if successful and an error otherwise.
  ///</remarks>
  [PreserveSig]
  HRESULT GetExtendedControl(
    [MarshalAs(UnmanagedType.IDispatch)] out
    object ppDisp);

  /// <summary>
  ///   Transforms coordinates from one coordinate system to another.
  /// </summary>
  /// <param name="pPtlHimetric">
  ///   In/Out: Pointer to a POINTL that contains or receives
  ///   coordinates in HIMETRIC units.
  /// </param>
  /// <param name="pPtfContainer">
  ///   In/Out: Pointer to a POINTF that contains or receives
  ///   coordinates in container units.
  /// </param>
  /// <param name="dwFlags">
  ///   In: One or more XFORMCOORDS flags indicating the
  ///   conversion(s) to be made and the coordinate system to be used.
  /// </param>
  [PreserveSig]
  HRESULT TransformCoords(
    [In, Out]
    RefPOINT pPtlHimetric,
    [In, Out]
    RefPOINTF pPtfContainer,
    [In, MarshalAs(UnmanagedType.U4)]
    XFORMCOORDS dwFlags);

  /// <summary>
  ///   Passes a keystroke to the control site for processing.
  /// </summary>
  /// <param name="pMsg">In: Pointer to the message to test.</param>
  /// <param name="grfModifiers">In: Flags indicating the current state of the modifier keys.</param>
  [PreserveSig]
  HRESULT TranslateAccelerator(
    [In]
    ref MSG pMsg,
    [In, MarshalAs(UnmanagedType.U4)]
    KEYMODIFIERS grfModifiers);

  /// <summary>
  ///   Informs the container that the control has received
  ///   or lost the focus.
  /// </summary>
  /// <param name="fGotFocus">
  ///   In: <b>true</b> if the control is getting the focus, <b>false</b> if it is losing it.
  ///</param>
  [PreserveSig]
  HRESULT OnFocus(
    [In, MarshalAs(UnmanagedType.Bool)]
    bool fGotFocus);

  /// <summary>
  ///  Instructs the container to display a property sheet for the control.
  /// </summary>
  [PreserveSig]
  HRESULT ShowPropertyFrame();
}
