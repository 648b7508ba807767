/*
 * Two word cloud layout kinds: Typewriter, explicitly zero, and Spiral, one.
 */
namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Control;

public enum LayoutType
{
    Typewriter = 0,
    Spiral
}
