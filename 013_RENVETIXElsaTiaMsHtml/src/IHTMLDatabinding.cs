/*
 * Declares three read-write string properties for a data field, a data source and a data format,
 * each getter and setter marshalling its value as a BSTR through a COM-imported dual interface.
 */
#pragma warning disable 1591 // suppress warnings for undocumented interface methods
namespace RENVETIX.ElsaTia.MsHtml;

using System.Runtime.InteropServices;

[ComImport]
[Guid("3050F3F2-98B5-11CF-BB82-00AA00BDCE0B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
public interface IHTMLDatabinding
{
    /// <summary>
    /// The three dispatch ids are consecutive, one per property, in declaration order.
    /// </summary>
    [DispId(-2147417091)]
    string dataFld { [DispId(-2147417091)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147417091)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(-2147417090)]
    string dataSrc { [DispId(-2147417090)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147417090)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    [DispId(-2147417089)]
    string dataFormatAs { [DispId(-2147417089)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(-2147417089)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
}
