/*
 * Holds a color together with a flag saying whether text drawn on that color should be inverted,
 * and compares entries by value.
 */
using System.Windows.Media;
using System;


namespace RENVETIX.ElsaTia.ApplicationModules.Common.ColorMaps;

public struct ColorMapValue : IEquatable<ColorMapValue>
{
    public ColorMapValue(Color color, bool textInverted)
    {
        Color = color;
        TextInverted = textInverted;
    }

    public Color Color { get; }

    public bool TextInverted { get; }

    #region IEquatable<ColorMapValue> Implementation

    public bool Equals(ColorMapValue other)
    {
        if (!other.Color.Equals(Color))
        {
            return false;
        }

        if (!other.TextInverted.Equals(TextInverted))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Equal values always give equal hashes, which keeps this consistent with Equals; XOR folds
    /// the flag's hash into the color's hash.
    /// </summary>
    public override int GetHashCode()
    {
        return Color.GetHashCode() ^ TextInverted.GetHashCode();
    }

    #endregion
}
