namespace RENVETIX.ElsaTia.Common {
    /// <summary>
    /// The program's predefined colours, from which a new project's colour definitions and the
    /// palettes are made. The values are the palette that the MCP tools name (name to hex).
    /// </summary>
    public sealed class AtlasColor {
        public static readonly AtlasColor Black = new AtlasColor(0x000000);
        public static readonly AtlasColor Red = new AtlasColor(0xDC0000);
        public static readonly AtlasColor Orange = new AtlasColor(0xFF7800);
        public static readonly AtlasColor Yellow = new AtlasColor(0xFFBE00);
        public static readonly AtlasColor LightGreen = new AtlasColor(0x46AA00);
        public static readonly AtlasColor DarkGreen = new AtlasColor(0x008250);
        public static readonly AtlasColor Turquoise = new AtlasColor(0x008C96);
        public static readonly AtlasColor LightBlue = new AtlasColor(0x006EFF);
        public static readonly AtlasColor DarkBlue = new AtlasColor(0x463CC8);
        public static readonly AtlasColor Purple = new AtlasColor(0x8C32A0);
        public static readonly AtlasColor Pink = new AtlasColor(0xF00082);
        public static readonly AtlasColor Brown = new AtlasColor(0x966450);
        public static readonly AtlasColor Gray = new AtlasColor(0x6E6E6E);

        private AtlasColor(int foreground) {
            Foreground = RgbColorValue.FromRgb(foreground);
        }

        /// <summary>
        /// The colour itself.
        /// </summary>
        public RgbColorValue Foreground { get; }

        /// <summary>
        /// The background that goes with the colour; the predefined colours have none.
        /// </summary>
        public RgbColorValue? Background => null;
    }
}
