/*
 * Plain data holder for one border's style, optional width in twips and color.
 */
namespace RENVETIX.RtfModel
{
    public class RtfBorder
    {
        public RtfBorderStyle Style;
        /// <summary>
        /// The constructor leaves Thickness at Default; only a direct assignment changes it.
        /// </summary>
        public RtfBorderThickness Thickness = RtfBorderThickness.Default;
        public int? TwipsWidth;
        public RtfColor Color;

        public RtfBorder(RtfBorderStyle style, int? twipsWidth, RtfColor color)
        {
            Style = style;
            TwipsWidth = twipsWidth;
            Color = color;
        }
    }
}
