using System;
using System.Runtime.InteropServices;

namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// A range of character positions in a rich edit control (CHARRANGE of richedit.h). A class,
    /// because the callback methods receive it by pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CHARRANGE
    {
        public int cpMin;
        public int cpMax;
    }
}
