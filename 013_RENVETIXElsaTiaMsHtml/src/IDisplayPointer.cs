#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A position in the rendered (display) tree (editing services, mshtml.idl). IUnknown-based:
/// member order sets the vtable slots and follows the Windows SDK. BOOL results come back as int.
/// </summary>
[ComImport]
[Guid("3050F69E-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDisplayPointer
{
    void moveToPoint([In] tagPOINT ptPoint, [In] _COORD_SYSTEM eCoordSystem, [In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElementContext,
        [In] uint dwHitTestOptions, out uint pdwHitTestResults);

    void MoveUnit([In] _DISPLAY_MOVEUNIT eMoveUnit, [In] int lXPos);

    void PositionMarkupPointer([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pMarkupPointer);

    void MoveToPointer([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointer);

    void SetPointerGravity([In] _POINTER_GRAVITY eGravity);

    void GetPointerGravity(out _POINTER_GRAVITY peGravity);

    void SetDisplayGravity([In] _DISPLAY_GRAVITY eGravity);

    void GetDisplayGravity(out _DISPLAY_GRAVITY peGravity);

    void IsPositioned(out int pfPositioned);

    void Unposition();

    void IsEqualTo([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointer, out int pfIsEqual);

    void IsLeftOf([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointer, out int pfIsLeftOf);

    void IsRightOf([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointer, out int pfIsRightOf);

    void IsAtBOL(out int pfBOL);

    /// <summary>
    /// Places the display pointer at the markup pointer; pDispLineContext (may be null) picks the
    /// line when the position is ambiguous.
    /// </summary>
    void MoveToMarkupPointer([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointer,
        [In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispLineContext);

    void scrollIntoView();

    void GetLineInfo([MarshalAs(UnmanagedType.Interface)] out ILineInfo ppLineInfo);

    void GetFlowElement([MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppLayoutElement);

    void QueryBreaks(out uint pdwBreaks);
}
