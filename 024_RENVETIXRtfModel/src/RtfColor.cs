/*
 * Holds either an RGB color or a default color without components, plus an optional theme name,
 * tint and shade.
 */
using RENVETIX.CustomRichEdit;
using RENVETIX.CustomRichEdit.TextObjectModel;

namespace RENVETIX.RtfModel
{
    public class RtfColor
    {
        public string ThemeName = null;
        public int? Tint = null;
        public int? Shade = null;
        private readonly int Red;
        private readonly int Green;
        private readonly int Blue;
        private readonly bool _IsDefault;

        public bool IsDefault
        {
            get { return _IsDefault; }
        }

        /// <summary>
        /// The RGB components stay zero, so callers must check IsDefault to tell this apart from
        /// black.
        /// </summary>
        public RtfColor()
        {
            _IsDefault = true;
        }

        public RtfColor(int red, int green, int blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        /// <summary>
        /// Always returns true; for a default color it reports 0, 0, 0.
        /// </summary>
        public bool GetColor(out int red, out int green, out int blue)
        {
            red = Red;
            green = Green;
            blue = Blue;
            return true;
        }
    }
}
