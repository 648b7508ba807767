#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A position in the markup of a document (editing services, mshtml.idl). IUnknown-based: member
/// order sets the vtable slots and follows the Windows SDK. BOOL results come back as int
/// (nonzero = true).
/// </summary>
[ComImport]
[Guid("3050F49F-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMarkupPointer
{
    void OwningDoc([MarshalAs(UnmanagedType.Interface)] out IHTMLDocument2 ppDoc);

    void Gravity(out _POINTER_GRAVITY pGravity);

    void SetGravity([In] _POINTER_GRAVITY Gravity);

    void Cling(out int pfCling);

    void SetCling([In] int fCLing);

    void Unposition();

    void IsPositioned(out int pfPositioned);

    void GetContainer([MarshalAs(UnmanagedType.Interface)] out IMarkupContainer ppContainer);

    void MoveAdjacentToElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElement, [In] _ELEMENT_ADJACENCY eAdj);

    void MoveToPointer([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointer);

    void MoveToContainer([In, MarshalAs(UnmanagedType.Interface)] IMarkupContainer pContainer, [In] int fAtStart);

    /// <summary>
    /// Looks at (fMove = 0) or moves over (fMove = 1) what lies to the left: its context type, the
    /// element entered or left, and in pcch at most that many characters of text (-1: no limit),
    /// copied to pchText when a buffer is given.
    /// </summary>
    void left([In] int fMove, out _MARKUP_CONTEXT_TYPE pContext, [MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElement,
        [In, Out] ref int pcch, [Out, MarshalAs(UnmanagedType.LPArray)] char[] pchText);

    /// <summary>
    /// As <see cref="left"/>, to the right.
    /// </summary>
    void right([In] int fMove, out _MARKUP_CONTEXT_TYPE pContext, [MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElement,
        [In, Out] ref int pcch, [Out, MarshalAs(UnmanagedType.LPArray)] char[] pchText);

    void CurrentScope([MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElemCurrent);

    void IsLeftOf([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    void IsLeftOfOrEqualTo([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    void IsRightOf([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    void IsRightOfOrEqualTo([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    void IsEqualTo([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfAreEqual);

    void MoveUnit([In] _MOVEUNIT_ACTION muAction);

    void findText([In, MarshalAs(UnmanagedType.LPWStr)] string pchFindText, [In] uint dwFlags,
        [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIEndMatch, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIEndSearch);
}
