#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

/// <summary>
/// Second view of an attribute node. Dual interface; only the leading members are declared
/// (name, value put/get, expando), in the vtable order of the Windows SDK, so the declared slots
/// match the native ones.
/// </summary>
[ComImport]
[Guid("3050F810-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDOMAttribute2
{
    [DispId(1003)]
    string name { [DispId(1003)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1004)]
    string value { [DispId(1004)][param: In, MarshalAs(UnmanagedType.BStr)] set; [DispId(1004)][return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1005)]
    bool expando { [DispId(1005)] get; }
}
