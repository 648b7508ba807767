#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Extended markup container. Callers only reach it by casting; its own members (change logs,
/// dirty ranges, version number) are not declared, and the inherited member is reached through
/// <see cref="IMarkupContainer"/>.
/// </summary>
[ComImport]
[Guid("3050F648-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMarkupContainer2 : IMarkupContainer
{
}
