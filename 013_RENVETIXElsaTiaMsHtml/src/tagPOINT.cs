namespace RENVETIX.ElsaTia.MsHtml
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Win32 POINT as the MSHTML type library names it: x, y.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct tagPOINT
    {
        public int x;
        public int y;
    }
}
