using System;
using System.Runtime.InteropServices;
using STGMEDIUM = System.Runtime.InteropServices.ComTypes.STGMEDIUM;

namespace RENVETIX.ElsaTia.BusinessFramework.HtmlControls.Internals.Html
{
    /// <summary>
    /// How a bind operation is to be done (urlmon BINDF bits), as passed to IInternetBindInfo.GetBindInfo.
    /// </summary>
    [Flags]
    public enum BINDF : int
    {
    }

    /// <summary>
    /// Which string IInternetBindInfo.GetBindString asks for (urlmon BINDSTRING values).
    /// </summary>
    public enum BINDSTRING : int
    {
    }

    /// <summary>
    /// The progress code of IInternetProtocolSink.ReportProgress (urlmon BINDSTATUS values).
    /// </summary>
    public enum BINDSTATUS : int
    {
    }

    /// <summary>
    /// The kind of data notification of IInternetProtocolSink.ReportData (urlmon BSCF bits).
    /// </summary>
    [Flags]
    public enum BSCF : int
    {
    }

    /// <summary>
    /// The options of IInternetProtocolRoot.Start (urlmon PI_FLAGS bits).
    /// </summary>
    [Flags]
    public enum PI_FLAGS : int
    {
    }

    /// <summary>
    /// The information of a bind operation that IInternetBindInfo.GetBindInfo fills in. The
    /// fields are marshalled in declaration order, as urlmon lays them out.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BINDINFO
    {
        public int cbSize;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szExtraInfo;
        public STGMEDIUM stgmedData;
        public int grfBindInfoF;
        public int dwBindVerb;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string szCustomVerb;
        public int cbstgmedData;
        public int dwOptions;
        public int dwOptionsFlags;
        public int dwCodePage;
        public int nLength;
        public IntPtr lpSecurityDescriptor;
        public int bInheritHandle;
        public Guid iid;
        public IntPtr pUnk;
        public int dwReserved;
    }
}
