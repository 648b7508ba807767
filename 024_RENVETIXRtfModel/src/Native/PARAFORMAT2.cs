namespace RENVETIX.CustomRichEdit.Native {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Paragraph effects of the rich edit PARAFORMAT2 structure (PFE_* of richedit.h, the high word of the PFM_* mask bits).
    /// </summary>
    [Flags]
    public enum ParaFormatEffects : ushort {
        PFE_RTLPARA = 0x0001,
    }

    /// <summary>
    /// Paragraph formatting exchanged with a rich edit control through EM_GETPARAFORMAT and
    /// EM_SETPARAFORMAT (richedit.h). A class, so that it is passed by reference; the fields stand
    /// in native order and cbSize is set on construction.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class PARAFORMAT2 {
        public int cbSize = Marshal.SizeOf(typeof(PARAFORMAT2));
        public uint dwMask;
        public short wNumbering;
        public ParaFormatEffects wEffects;
        public int dxStartIndent;
        public int dxRightIndent;
        public int dxOffset;
        public short wAlignment;
        public short cTabCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public int[] rgxTabs = new int[32];
        public int dySpaceBefore;
        public int dySpaceAfter;
        public int dyLineSpacing;
        public short sStyle;
        public byte bLineSpacingRule;
        public byte bOutlineLevel;
        public short wShadingWeight;
        public short wShadingStyle;
        public short wNumberingStart;
        public short wNumberingStyle;
        public short wNumberingTab;
        public short wBorderSpace;
        public short wBorderWidth;
        public short wBorders;
    }
}
