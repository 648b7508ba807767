namespace RENVETIX.CustomRichEdit.Native
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Character formatting exchanged with a rich edit control through EM_GETCHARFORMAT and
    /// EM_SETCHARFORMAT (CHARFORMATW of richedit.h). A class, so that it is passed by reference; the
    /// control tells the Unicode layout by cbSize, which is set on construction.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class CHARFORMAT
    {
        private const uint CFM_BOLD = 0x00000001;
        private const uint CFM_ITALIC = 0x00000002;
        private const uint CFM_UNDERLINE = 0x00000004;
        private const uint CFM_STRIKEOUT = 0x00000008;
        private const uint CFM_SIZE = 0x80000000;
        private const uint CFM_FACE = 0x20000000;
        private const uint CFM_CHARSET = 0x08000000;
        private const uint CFE_BOLD = 0x0001;
        private const uint CFE_ITALIC = 0x0002;
        private const uint CFE_UNDERLINE = 0x0004;
        private const uint CFE_STRIKEOUT = 0x0008;

        public int cbSize = Marshal.SizeOf(typeof(CHARFORMAT));
        public uint dwMask;
        public uint dwEffects;
        /// <summary>
        /// Character height in twips (1/20 point).
        /// </summary>
        public int yHeight;
        public int yOffset;
        public int crTextColor;
        public byte bCharSet;
        public byte bPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szFaceName = "";

        /// <summary>
        /// The format of the font's face, style and character set at the given size in points.
        /// </summary>
        public static CHARFORMAT ForFont(Font font, int sizeInPoints)
        {
            var charFormat = new CHARFORMAT();
            charFormat.dwMask = CFM_FACE | CFM_SIZE | CFM_CHARSET | CFM_BOLD | CFM_ITALIC | CFM_UNDERLINE | CFM_STRIKEOUT;
            charFormat.szFaceName = font.Name;
            charFormat.yHeight = sizeInPoints * 20;
            charFormat.bCharSet = font.GdiCharSet;
            if (font.Bold) charFormat.dwEffects |= CFE_BOLD;
            if (font.Italic) charFormat.dwEffects |= CFE_ITALIC;
            if (font.Underline) charFormat.dwEffects |= CFE_UNDERLINE;
            if (font.Strikeout) charFormat.dwEffects |= CFE_STRIKEOUT;
            return charFormat;
        }

        /// <summary>
        /// The font that this format names: face, size, style and character set.
        /// </summary>
        public Font AsFont()
        {
            var style = FontStyle.Regular;
            if ((dwEffects & CFE_BOLD) != 0) style |= FontStyle.Bold;
            if ((dwEffects & CFE_ITALIC) != 0) style |= FontStyle.Italic;
            if ((dwEffects & CFE_UNDERLINE) != 0) style |= FontStyle.Underline;
            if ((dwEffects & CFE_STRIKEOUT) != 0) style |= FontStyle.Strikeout;
            var size = yHeight > 0 ? yHeight / 20f : SystemFonts.DefaultFont.SizeInPoints;
            return new Font(szFaceName, size, style, GraphicsUnit.Point, bCharSet);
        }
    }
}
