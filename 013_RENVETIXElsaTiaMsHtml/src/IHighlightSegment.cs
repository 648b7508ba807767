#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// A highlighted segment added through IHighlightRenderingServices. It has no members of its own;
/// the inherited one is reached through <see cref="ISegment"/>.
/// </summary>
[ComImport]
[Guid("3050F690-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IHighlightSegment : ISegment
{
}
