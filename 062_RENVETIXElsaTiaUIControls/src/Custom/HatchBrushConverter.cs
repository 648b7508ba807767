/*
 * Multi-value converter that turns a hatch style and two WPF colors from a MultiBinding into a
 * hatch brush, working in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Drawing.Drawing2D;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

public class HatchBrushConverter : IMultiValueConverter
{
    /// <summary>
    /// Shared instance that can be reused, for example when referenced from XAML.
    /// </summary>
    public static readonly HatchBrushConverter Current = new HatchBrushConverter();

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values == null)
        {
            return null;
        }

        // Exactly three values are required, in the order HatchStyle, Color, Color; any other
        // count or type yields null instead of throwing.
        if (values.Length != 3)
        {
            return null;
        }

        if (values[0] is not HatchStyle)
        {
            return null;
        }

        if (values[1] is not Color)
        {
            return null;
        }

        if (values[2] is not Color)
        {
            return null;
        }

        return HatchBrushExtension.CreateHatchBrush((HatchStyle)values[0], (Color)values[1], (Color)values[2]);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        // Converting back is unsupported, so bindings that use this converter must be one-way.
        throw new NotSupportedException();
    }
}
