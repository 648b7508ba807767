/*
 * Scales a color's alpha byte by a numeric converter parameter while keeping red, green and blue,
 * and ConvertBack divides the factor back out. Non-color input or an unusable parameter is
 * returned unchanged.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Converters;

using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

public class ColorAlphaChannelMultiplyingConverter : IValueConverter
{
    #region IValueConverter Members

    public object? Convert(
        object? value,
        Type? targetType,
        object? parameter,
        CultureInfo? culture)
    {
        if (value is not Color color)
        {
            return value;
        }

        if (parameter == null)
        {
            return value;
        }

        if (!ConvertExtensions.TryConvertDoubleInvariant(parameter, out var scale))
        {
            return value;
        }

        // Rounded and clamped to 0..255: alpha 200 with scale 0.5 gives 100, and with scale 2
        // gives 400, which is capped at 255.
        return Color.FromArgb((byte)Math.Max(Math.Min((Math.Round(color.A * scale)), 0xFF), 0), color.R, color.G, color.B);
    }

    public object? ConvertBack(
        object? value,
        Type? targetType,
        object? parameter,
        CultureInfo? culture)
    {
        if (value is not Color color)
        {
            return value;
        }

        if (parameter == null)
        {
            return value;
        }

        if (!double.TryParse(parameter.ToString(), out var scale))
        {
            return value;
        }

        if (scale == 0)
        {
            return value;
        }

        // Because of the clamp, a round trip isn't always exact: alpha 200 at scale 2 becomes 255,
        // which comes back as 128. A zero scale was rejected above.
        return Color.FromArgb((byte)Math.Max(Math.Min((Math.Round(color.A * (1 / scale))), 0xFF), 0), color.R, color.G, color.B);
    }

    #endregion
}
