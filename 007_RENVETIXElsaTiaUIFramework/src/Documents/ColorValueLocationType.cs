/*
 * Says where a color value applies: the Foreground or the Background.
 */
namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
    public enum ColorValueLocationType
    {
        Foreground,
        Background
    }
}
