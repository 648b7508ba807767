#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The caret of an editable document (editing services, mshtml.idl). IUnknown-based, members in
/// the vtable order of the Windows SDK. BOOL arguments and results are int.
/// </summary>
[ComImport]
[Guid("3050F604-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IHTMLCaret
{
    void MoveCaretToPointer([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointer, [In] int fScrollIntoView, [In] _CARET_DIRECTION eDir);

    void MoveCaretToPointerEx([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointer, [In] int fVisible, [In] int fScrollIntoView,
        [In] _CARET_DIRECTION eDir);

    void MoveMarkupPointerToCaret([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIMarkupPointer);

    void MoveDisplayPointerToCaret([In, MarshalAs(UnmanagedType.Interface)] IDisplayPointer pDispPointer);

    void IsVisible(out int pIsVisible);

    void Show([In] int fScrollIntoView);

    void Hide();

    void InsertText([In, MarshalAs(UnmanagedType.LPWStr)] string pText, [In] int lLen);

    void scrollIntoView();

    /// <summary>
    /// Caret position; fTranslate nonzero gives global (screen) coordinates.
    /// </summary>
    void GetLocation(out tagPOINT pPoint, [In] int fTranslate);

    void GetCaretDirection(out _CARET_DIRECTION peDir);

    void SetCaretDirection([In] _CARET_DIRECTION eDir);
}
