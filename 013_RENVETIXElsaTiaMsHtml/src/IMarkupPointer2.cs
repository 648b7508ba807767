#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Extended markup pointer. Derives from <see cref="IMarkupPointer"/>; the base members are declared
/// again (new) first, because a ComImport interface must list every vtable slot in order.
/// </summary>
[ComImport]
[Guid("3050F675-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMarkupPointer2 : IMarkupPointer
{
    new void OwningDoc([MarshalAs(UnmanagedType.Interface)] out IHTMLDocument2 ppDoc);

    new void Gravity(out _POINTER_GRAVITY pGravity);

    new void SetGravity([In] _POINTER_GRAVITY Gravity);

    new void Cling(out int pfCling);

    new void SetCling([In] int fCLing);

    new void Unposition();

    new void IsPositioned(out int pfPositioned);

    new void GetContainer([MarshalAs(UnmanagedType.Interface)] out IMarkupContainer ppContainer);

    new void MoveAdjacentToElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElement, [In] _ELEMENT_ADJACENCY eAdj);

    new void MoveToPointer([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointer);

    new void MoveToContainer([In, MarshalAs(UnmanagedType.Interface)] IMarkupContainer pContainer, [In] int fAtStart);

    /// <summary>
    /// Looks at (fMove = 0) or moves over (fMove = 1) what lies to the left: its context type, the
    /// element entered or left, and in pcch at most that many characters of text (-1: no limit),
    /// copied to pchText when a buffer is given.
    /// </summary>
    new void left([In] int fMove, out _MARKUP_CONTEXT_TYPE pContext, [MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElement,
        [In, Out] ref int pcch, [Out, MarshalAs(UnmanagedType.LPArray)] char[] pchText);

    /// <summary>
    /// As <see cref="IMarkupPointer.left"/>, to the right.
    /// </summary>
    new void right([In] int fMove, out _MARKUP_CONTEXT_TYPE pContext, [MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElement,
        [In, Out] ref int pcch, [Out, MarshalAs(UnmanagedType.LPArray)] char[] pchText);

    new void CurrentScope([MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElemCurrent);

    new void IsLeftOf([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    new void IsLeftOfOrEqualTo([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    new void IsRightOf([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    new void IsRightOfOrEqualTo([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfResult);

    new void IsEqualTo([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerThat, out int pfAreEqual);

    new void MoveUnit([In] _MOVEUNIT_ACTION muAction);

    new void findText([In, MarshalAs(UnmanagedType.LPWStr)] string pchFindText, [In] uint dwFlags,
        [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIEndMatch, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIEndSearch);

    void IsAtWordBreak(out int pfAtBreak);

    void GetMarkupPosition(out int plMP);

    void MoveToMarkupPosition([In, MarshalAs(UnmanagedType.Interface)] IMarkupContainer pContainer, [In] int lMP);

    void MoveUnitBounded([In] _MOVEUNIT_ACTION muAction, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pIBoundary);

    void IsInsideURL([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pRight, out int pfResult);

    void MoveToContent([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pIElement, [In] int fAtStart);
}
