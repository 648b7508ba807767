using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace RENVETIX.ElsaTia.Com.Ole;

/// <summary>
/// Member order mirrors the native vtable and must not change. Every method returns its HRESULT
/// instead of throwing, so callers check it. FreezeEvents takes an int rather than bool, where
/// nonzero freezes and zero resumes, and OnAmbientPropertyChange likewise takes the raw dispatch
/// identifier.
/// </summary>
[ComImport]
[Guid("B196B288-BAB4-101A-B69C-00AA00341D07")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleControl
{
  /// <summary>Returns the accelerator and behavior information for the control.</summary>
  /// <param name="pCI">
  ///   Out: Pointer to the CONTROLINFO structure. (The <b>cb</b> member
  ///   specifies the size of the structure so it can be extended for future versions.) The container
  ///   allocates the structure but the control fills it in. The <b>cb</b> member must be set by
  ///   the caller before calling this method.
  /// </param>
  /// <remarks>
  ///   This method returns S_OK if successful and an error otherwise.
  /// </remarks>
  [PreserveSig]
  HRESULT GetControlInfo([Out] CONTROLINFO pCI);

  /// <summary>
  ///   Informs the control that one of its mnemonics has been pressed.
  /// </summary>
  /// <param name="pMsg">
  ///   In: Pointer to the message. The keyboard message is valid
  ///   only during the call.
  /// </param>
  /// <remarks>
  ///   When the control encounters such a message, it should
  ///   consume the mnemonic and return S_OK.
  ///</remarks>
  [PreserveSig]
  HRESULT OnMnemonic([In] ref MSG pMsg);

  /// <summary>
  ///   Informs the control that an ambient property has changed.
  /// </summary>
  /// <param name="dispID">
  ///   In: Dispatch identifier of ambient property that has
  ///   changed. If DISPID_UNKNOWN, multiple values have changed.
  ///</param>
  /// <remarks>
  ///   The control should treat
  ///   OnAmbientPropertyChange (DISPID_UNKNOWN) as if all its ambient properties
  ///   had changed. This method returns S_OK.
  ///</remarks>
  [PreserveSig]
  HRESULT OnAmbientPropertyChange(int dispID);

  /// <summary>
  ///   Tells the control whether the container is currently ignoring the control's events.
  /// </summary>
  /// <param name="bFreeze">
  ///   In: If <b>TRUE</b>, the container is freezing events. If <b>FALSE</b>, the container
  ///   is processing events again. Each time FreezeEvents is
  ///   called, the control should increment or decrement a counter.
  /// </param>
  [PreserveSig]
  HRESULT FreezeEvents(int bFreeze);
}
