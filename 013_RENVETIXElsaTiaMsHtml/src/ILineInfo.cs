#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Metrics of the line that a display pointer is on (editing services, mshtml.idl).
/// IUnknown-based; the read-only properties in the vtable order of the Windows SDK.
/// </summary>
[ComImport]
[Guid("3050F7E2-98B5-11CF-BB82-00AA00BDCE0B")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ILineInfo
{
    int x { get; }

    int baseLine { get; }

    int textDescent { get; }

    int textHeight { get; }

    int lineDirection { get; }
}
