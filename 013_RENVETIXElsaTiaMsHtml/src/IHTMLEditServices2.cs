#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Extended editing services. Callers use only inherited members, which are reached through
/// <see cref="IHTMLEditServices"/>; the own members are not declared.
/// </summary>
[ComImport]
[Guid("3050F812-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IHTMLEditServices2 : IHTMLEditServices
{
}
