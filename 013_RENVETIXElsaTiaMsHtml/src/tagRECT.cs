namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Win32 RECT as the MSHTML type library names it: left, top, right, bottom.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
