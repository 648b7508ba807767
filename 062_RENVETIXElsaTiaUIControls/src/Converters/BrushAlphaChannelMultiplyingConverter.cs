/*
 * Scales a brush's Opacity by a numeric converter parameter, and ConvertBack divides the same
 * factor back out. Input that isn't a brush, a missing or unparsable parameter, or a failed clone
 * is passed through unchanged.
 */
namespace RENVETIX.ElsaTia.UI.Controls.Converters;

using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

public class BrushAlphaChannelMultiplyingConverter : IValueConverter
{
    #region IValueConverter Members

    public object? Convert(
        object? value,
        Type? targetType,
        object? parameter,
        CultureInfo? culture)
    {
        if (value is not Brush brush)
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

        // Works on a copy of the current value, so the source brush, which may be frozen or
        // shared, is left untouched.
        if (brush.CloneCurrentValue() is not Brush resultBrush)
        {
            return value;
        }

        // Clamped to 0..1: opacity 0.8 with scale 0.5 gives 0.4, and with scale 2 gives 1.6, which
        // is capped at 1.
        resultBrush.Opacity = Math.Max(Math.Min((resultBrush.Opacity * scale), 1), 0);

        // The clone is mutable, so it is refrozen to match the source's frozen state.
        if (brush.IsFrozen)
        {
            resultBrush.Freeze();
        }

        return resultBrush;
    }

    public object? ConvertBack(
        object? value,
        Type? targetType,
        object? parameter,
        CultureInfo? culture)
    {
        if (value is not Brush brush)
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

        // Zero would divide by zero below, so the brush is returned as it is.
        if (scale == 0)
        {
            return value;
        }

        if (brush.CloneCurrentValue() is not Brush resultBrush)
        {
            return value;
        }

        resultBrush.Opacity = Math.Max(Math.Min((resultBrush.Opacity * (1 / scale)), 1), 0);

        if (brush.IsFrozen)
        {
            resultBrush.Freeze();
        }

        return resultBrush;
    }

    #endregion
}
