using System;
using System.Runtime.InteropServices;

using RENVETIX.ElsaTia.Com;
using RENVETIX.ElsaTia.Com.Com;
using RENVETIX.ElsaTia.Com.Ole;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html {
    /// <summary>
    /// Lets the host show the document's message boxes and help. The GUID and the method order
    /// must match the native interface.
    /// </summary>
    [ComImport, Guid("C4D244B0-D43E-11CF-893B-00AA00BDCE1A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocHostShowUI {
        [PreserveSig]
        HRESULT ShowMessage(IntPtr hwnd, [MarshalAs(UnmanagedType.LPWStr)] string lpstrText, [MarshalAs(UnmanagedType.LPWStr)] string lpstrCaption,
            int dwType, [MarshalAs(UnmanagedType.LPWStr)] string lpstrHelpFile, int dwHelpContext, out int plResult);

        [PreserveSig]
        HRESULT ShowHelp(IntPtr hwnd, [MarshalAs(UnmanagedType.LPWStr)] string pszHelpFile, int uCommand, int dwData,
            RefPOINT ptMouse, [MarshalAs(UnmanagedType.IDispatch)] out IDispatch pDispatchObjectHit);
    }
}
