#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Creates and changes markup (editing services, mshtml.idl); the document object implements it.
/// IUnknown-based, members in the vtable order of the Windows SDK up to GetNameForTagID (the
/// later range/undo members are not declared).
/// </summary>
[ComImport]
[Guid("3050F4A0-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMarkupServices
{
    void CreateMarkupPointer([MarshalAs(UnmanagedType.Interface)] out IMarkupPointer ppPointer);

    void CreateMarkupContainer([MarshalAs(UnmanagedType.Interface)] out IMarkupContainer ppMarkupContainer);

    void createElement([In] _ELEMENT_TAG_ID tagID, [In, MarshalAs(UnmanagedType.LPWStr)] string pchAttributes,
        [MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElement);

    void CloneElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElemCloneThis,
        [MarshalAs(UnmanagedType.Interface)] out IHTMLElement ppElementTheClone);

    void InsertElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElementInsert,
        [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerFinish);

    void RemoveElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElementRemove);

    void Remove([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerFinish);

    void Copy([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerSourceStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerSourceFinish,
        [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerTarget);

    void Move([In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerSourceStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerSourceFinish,
        [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerTarget);

    void InsertText([In, MarshalAs(UnmanagedType.LPWStr)] string pchText, [In] int cch, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerTarget);

    void ParseString([In, MarshalAs(UnmanagedType.LPWStr)] string pchHTML, [In] uint dwFlags,
        [MarshalAs(UnmanagedType.Interface)] out IMarkupContainer ppContainerResult,
        [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer ppPointerStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer ppPointerFinish);

    void ParseGlobal([In] IntPtr hglobalHTML, [In] uint dwFlags,
        [MarshalAs(UnmanagedType.Interface)] out IMarkupContainer ppContainerResult,
        [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerStart, [In, MarshalAs(UnmanagedType.Interface)] IMarkupPointer pPointerFinish);

    void IsScopedElement([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElement, out int pfScoped);

    void GetElementTagId([In, MarshalAs(UnmanagedType.Interface)] IHTMLElement pElement, out _ELEMENT_TAG_ID ptagId);

    void GetTagIDForName([In, MarshalAs(UnmanagedType.BStr)] string bstrName, out _ELEMENT_TAG_ID ptagId);

    void GetNameForTagID([In] _ELEMENT_TAG_ID tagId, [MarshalAs(UnmanagedType.BStr)] out string pbstrName);
}
