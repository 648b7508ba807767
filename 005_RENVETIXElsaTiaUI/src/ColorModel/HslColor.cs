/*
 * Holds a colour as alpha, hue, saturation and lightness, each kept in 0 to 1 by its setter, with
 * hue as a fraction of the full circle. Conversion to and from WPF Color goes through RgbColor,
 * and equality compares the four floats exactly.
 */
using System;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.ColorModel
{
  /// <summary>
  /// Represents a Color in the HSL color model
  /// </summary>
  public struct HslColor : IEquatable<HslColor>
  {
    private float _Alpha;
    /// <summary> Gets or sets Transparency </summary>
    public float Alpha
    {
      get { return _Alpha; }
      set { _Alpha = MathExtensions.Clamp(value, 0, 1); }
    }

    private float _Hue;
    /// <summary> Gets or sets Hue</summary>
    public float Hue
    {
      get { return _Hue; }
      set { _Hue = MathExtensions.Clamp(value, 0, 1); }
    }

    private float _Lightness;
    /// <summary> Gets or sets Lightness</summary>
    public float Lightness
    {
      get { return _Lightness; }
      set { _Lightness = MathExtensions.Clamp(value, 0, 1); }
    }

    private float _Saturation;
    /// <summary> Gets or sets Saturation</summary>
    public float Saturation
    {
      get { return _Saturation; }
      set { _Saturation = MathExtensions.Clamp(value, 0, 1); }
    }

    /// <summary>
    /// Chaining to this() zero-initialises the fields, which a struct needs before it may call
    /// property setters; each setter then clamps, so new HslColor(1, 1.5f, 0.3f, -0.2f) stores hue
    /// 1 and lightness 0.
    /// </summary>
    public HslColor(float alpha, float hue, float saturation, float lightness)
      : this()
    {
      this.Alpha = alpha;
      this.Hue = hue;
      this.Lightness = lightness;
      this.Saturation = saturation;
    }

    public override int GetHashCode()
    {
      return this.Alpha.GetHashCode() ^ this.Hue.GetHashCode() ^ this.Saturation.GetHashCode() ^ this.Lightness.GetHashCode();
    }

    public override bool Equals(object obj)
    {
      return ((obj is HslColor) && this.Equals((HslColor)obj));
    }

    public bool Equals(HslColor other)
    {
      // Exact float comparison: colours that differ only by rounding in one component are unequal.
      return this.Alpha == other.Alpha && this.Hue == other.Hue && this.Saturation == other.Saturation && this.Lightness == other.Lightness;
    }

    public static bool operator ==(HslColor left, HslColor right)
    {
      return left.Equals(right);
    }

    public static bool operator !=(HslColor left, HslColor right)
    {
      return !left.Equals(right);
    }

    public static implicit operator Color(HslColor color)
    {
      return (RgbColor)color;
    }

    public static implicit operator HslColor(Color color)
    {
      // The byte channels first become 0 to 1 floats in RgbColor, which then computes hue,
      // saturation and lightness.
      return (HslColor)(RgbColor)color;
    }
  }
}
