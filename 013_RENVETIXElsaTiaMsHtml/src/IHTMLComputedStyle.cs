#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Computed character formatting at a markup position (IDisplayServices.GetComputedStyle).
/// Callers only pass it on; no members are declared.
/// </summary>
[ComImport]
[Guid("3050F6C3-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IHTMLComputedStyle
{
}
