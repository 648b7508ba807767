namespace RENVETIX.CustomRichEdit.Native
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A font together with the character format that selects it in the rich edit control, and the
    /// Unicode ranges that the font has glyphs for (GetFontUnicodeRanges), read once.
    /// </summary>
    public class FontDescriptor
    {
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("gdi32.dll")]
        private static extern uint GetFontUnicodeRanges(IntPtr hdc, IntPtr lpgs);

        private readonly List<KeyValuePair<char, ushort>> Ranges = new List<KeyValuePair<char, ushort>>();

        public Font Font { get; private set; }
        public CHARFORMAT CharFormat { get; private set; }

        public FontDescriptor(Font font, CHARFORMAT charFormat)
        {
            Font = font;
            CharFormat = charFormat;
            ReadUnicodeRanges();
        }

        /// <summary>
        /// Whether the font has a glyph for the character. Control characters (tabs) are drawn by
        /// the control itself and count as supported by every font.
        /// </summary>
        public bool SupportsCharacter(char ch)
        {
            if (char.IsControl(ch)) return true;
            foreach (var range in Ranges)
            {
                if (ch >= range.Key && ch < range.Key + range.Value) return true;
            }
            return false;
        }

        /// <summary>
        /// GLYPHSET: cbThis, flAccel, cGlyphsSupported, cRanges (four DWORDs), then cRanges WCRANGE
        /// entries (WCHAR wcLow, USHORT cGlyphs).
        /// </summary>
        private void ReadUnicodeRanges()
        {
            var hdc = CreateCompatibleDC(IntPtr.Zero);
            var hfont = Font.ToHfont();
            var old = SelectObject(hdc, hfont);
            try
            {
                var size = GetFontUnicodeRanges(hdc, IntPtr.Zero);
                if (size == 0) return;
                var glyphSet = Marshal.AllocHGlobal((int)size);
                try
                {
                    GetFontUnicodeRanges(hdc, glyphSet);
                    var rangeCount = Marshal.ReadInt32(glyphSet, 12);
                    for (var i = 0; i < rangeCount; i++)
                    {
                        var low = (char)Marshal.ReadInt16(glyphSet, 16 + i * 4);
                        var count = (ushort)Marshal.ReadInt16(glyphSet, 18 + i * 4);
                        Ranges.Add(new KeyValuePair<char, ushort>(low, count));
                    }
                }
                finally { Marshal.FreeHGlobal(glyphSet); }
            }
            finally
            {
                SelectObject(hdc, old);
                DeleteObject(hfont);
                DeleteDC(hdc);
            }
        }
    }
}
