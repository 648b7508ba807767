namespace RENVETIX.CustomRichEdit.TextObjectModel {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A native OLE VARIANT as laid out in memory (type tag, three reserved words, then the value),
    /// for text object model calls that fill a VARIANT in place, such as ITextRange.Copy.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct OleVariant {
        public ushort vt;
        public ushort wReserved1;
        public ushort wReserved2;
        public ushort wReserved3;
        public IntPtr data1;
        public IntPtr data2;
    }
}
