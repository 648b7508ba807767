#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// The markup of a document or of a parsed fragment (editing services, mshtml.idl).
/// IUnknown-based; its only member returns the owning document.
/// </summary>
[ComImport]
[Guid("3050F5F9-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMarkupContainer
{
    void OwningDoc([MarshalAs(UnmanagedType.Interface)] out IHTMLDocument2 ppDoc);
}
