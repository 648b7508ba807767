#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Extended markup services. Callers use only inherited members, which are reached through
/// <see cref="IMarkupServices"/>; the own members (ParseGlobalEx, ...) are not declared.
/// </summary>
[ComImport]
[Guid("3050F682-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IMarkupServices2 : IMarkupServices
{
}
