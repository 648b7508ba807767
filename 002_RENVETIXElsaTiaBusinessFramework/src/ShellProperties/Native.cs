/*
 * Imports PSGetPropertyDescription from propsys.dll. It returns a property's description as the
 * interface named by riid, together with an HRESULT.
 */
using System.Runtime.InteropServices;
using MediaFoundation;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

public static class Native
{
    [DllImport("propsys.dll")]
    public static extern int PSGetPropertyDescription(
        PropertyKey propkey,
        [In, MarshalAs(UnmanagedType.LPStruct)] 
            System.Guid riid,
        [MarshalAs(UnmanagedType.Interface)] out object ppv);
}
