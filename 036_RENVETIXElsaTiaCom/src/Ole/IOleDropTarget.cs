/*
 * Declares the COM drop-target callbacks in the order a drag drives them. OleDragEnter comes
 * first, then repeated OleDragOver calls, and the sequence ends with OleDragLeave or OleDrop.
 */
using System.Runtime.InteropServices;

namespace RENVETIX.ElsaTia.Com.Ole;

[ComImport]
[Guid("00000122-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOleDropTarget
{
  /// <summary>
  /// The point travels as one 64-bit value holding the native x and y. pdwEffect comes in holding
  /// the source's allowed effects and is rewritten with the chosen one.
  /// </summary>
  [PreserveSig]
  HRESULT OleDragEnter(
    [In, MarshalAs(UnmanagedType.Interface)] object pDataObj,
    [In, MarshalAs(UnmanagedType.U4)] int grfKeyState,
    [In, MarshalAs(UnmanagedType.U8)] long pt,
    [In, Out] ref int pdwEffect);

  [PreserveSig]
  HRESULT OleDragOver(
    [In, MarshalAs(UnmanagedType.U4)] int grfKeyState,
    [In, MarshalAs(UnmanagedType.U8)] long pt,
    [In, Out] ref int pdwEffect);

  [PreserveSig]
  HRESULT OleDragLeave();

  [PreserveSig]
  HRESULT OleDrop(
    [In, MarshalAs(UnmanagedType.Interface)] object pDataObj,
    [In, MarshalAs(UnmanagedType.U4)] int grfKeyState,
    [In, MarshalAs(UnmanagedType.U8)] long pt,
    [In, Out] ref int pdwEffect);
}
