/*
 * Maps a float location to a color, a text inversion flag, or both as one value.
 */
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps
{
    public interface IColorMap
    {
        Color GetColor(float location);
        bool GetTextInverted(float location);

        ColorMapValue GetColorMapValue(float location);
    }
}
